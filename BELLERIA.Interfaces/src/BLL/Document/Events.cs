using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using System.ComponentModel;

namespace BELLERIA.BLL.Document
{
	/// <summary>
	/// Класс описывает все события, пригодные для работы 
	/// с документами.
	/// Событие подразделяются на следующие классы:
	/// Event	- событие не поддатающееся блокировке
	/// CancelEvent - событие поддающееся блокировке
	/// 
	/// Типы событий
	/// Row - события строк
	///		-RowCell - события строковых контролов
	///		-Field - события строчных полей
	///		-RowCollcetion - события коллекции строк
	/// Document - события документов
	///		-DocumentCell - события контролов документов
	///		-DocumentStatus - события статуса документа
	/// </summary>
	namespace Events
	{
		/// <summary>
		/// Base for all cancellable arguments: handlers set Cancel to block the action, and can
		/// give a Reason and a Changed flag for the caller.
		/// </summary>
		public class FDCancelEvetnArgs : CancelEventArgs
		{
			private string reason_;
			private bool value_changed_;
			public string Reason
			{
				get { return reason_; }
				set { reason_ = value; }
			}
			public bool Changed
			{
				get { return value_changed_; }
				set { value_changed_ = value; }
			}
			/// <summary>
			/// Базовый Инициализатор
			/// </summary>
			public FDCancelEvetnArgs()
			{
				value_changed_ = false;
				reason_ = string.Empty;
			}

			public FDCancelEvetnArgs(string reason, bool changed)
			{
				value_changed_ = changed;
				reason_ = reason;
			}
		}

		/// <summary>
		/// Информационное событие обработчика
		/// </summary>
		public class InfoEventArg : EventArgs
		{
			/// <summary>
			/// Severity of an informational message sent by a handler or an action.
			/// </summary>
			public enum InfoEventType
			{
				info,
				warning,
				error
			}

			private string info_;
			private int code_;
			private int counter_;
			private InfoEventType type_;

			public InfoEventArg(string info,int code, InfoEventType type, int counter)
			{
				info_ = info;
				code_ = code;
				type_ = type;
				counter_ = counter;
			}
			public InfoEventArg(string info, int code, InfoEventType type) 
			{
				info_ = info;
				code_ = code;
				type_ = type;
				counter_ = 0;
			}
			public InfoEventArg(string info, InfoEventType type) 
			{
				info_ = info;
				code_ = 0;
				counter_ = 0;
				type_ = type;
			}

			/// <summary>
			/// Если число, 
			/// присвоенное при выполнении 
			/// действия больше 0,
			/// то действие является циклом и
			/// возвращает событие каждые counter итераций
			/// </summary>
			public int Counter
			{
				get { return counter_; }
			}

			public string Information
			{
				get { return info_; }
			}
			public int Code
			{
				get { return code_; }
			}
			public InfoEventType InfoType
			{
				get { return type_; }
			}
		}

		/// <summary>
		/// Делегат информационного события обработчика
		/// </summary>
		public delegate void InfoEvent(object sender, InfoEventArg e);

		/// <summary>
		/// Same as InfoEventArg, but carries the document the manager reports on; the counter is
		/// always 0.
		/// </summary>
		public class InfoEventManagerArg : InfoEventArg
		{
			
			private IDocument document_;
			public InfoEventManagerArg(string info,int code, InfoEventType type,IDocument document) : base (info, code, type)
			{
				document_ = document;
			}
			public IDocument Document
			{
				get { return document_; }
			}
		}

		/// <summary>
		/// Делегат информационного события менеджера документов
		/// </summary>
		public delegate void InfoEventManager(object sender, InfoEventManagerArg e);

		/// <summary>
		/// Делегат события связанного с фильтром (IFDFilter)
		/// </summary>
		public delegate void FieldFilterEvent(object sender, FieldFilterArgs e);

		


		/// <summary>
		/// Делегат для обработки события связанного со строковым полем (IField)
		/// </summary>
		public delegate void FieldEvent(object sender, FieldArgs e);

		/// <summary>
		/// Аргументы события связанного с фильтром (IFDFilter)
		/// </summary>
		public class FilterArgs : EventArgs
		{
			/// <summary>
			/// Stays null until Filter is set; the AddFilterGroup overloads that return a group
			/// give null while it is null.
			/// </summary>
			protected IFDFilter filter_ = null;

			public IFDFilter Filter
			{
				get { return filter_; }
				set { filter_ = value; }
			}

			public FilterArgs()
			{ }

			//С левой операнд первого уровня (5=5)
			public IFDFilterGroup AddFilterGroup(FDFilterGroup_operand operand, int sequence,
				string comment, string left_value, FDFilter_operand item_operand, object right_value)
			{
				if (filter_ == null) return null;
				IFDFilterGroup filter = filter_.AddFilterGroup(operand, sequence, comment,
					left_value, item_operand, right_value);
				return filter;
			}

			//Добавляет комплексный фильтр (т.е. с вложенными фильтрами)
			public IFDFilterGroup AddFilterGroup(FDFilterGroup_operand operand, int sequence,
				string comment, List<IFDFilterItem> filters)
			{
				if (filter_ == null) return null;
				IFDFilterGroup filter = filter_.AddFilterGroup(operand, sequence, comment, filters);
				return filter;
			}

			// Добавляет группу фильтра из вне
			public void AddFilterGroup(IFDFilterGroup group)
			{
				// Unlike the other overloads, this one does not check for a null filter and throws
				// when no filter is set.
				filter_.AddFilterGroup(group);
			}
			
			/// <summary>
			/// Returns the first child group with the same ID and operand, or adds a new empty
			/// group with sequence 0; create is ignored, so a group is always added when none
			/// matches.
			/// </summary>
			public IFDFilterGroup GetGroup(string ID, FDFilterGroup_operand operand, bool create)
			{
				bool found = false;
				foreach(IFDFilterGroup group in filter_.ChildGroups)
				{
					
					if (group.ID == ID && operand == group.Operand)
					{
						found = true;
						return group;
					}
				}

				//ID не найден - создаем новую группу

				if (!found)
				{
					return filter_.AddFilterGroup(operand, 0, "", ID);		
				}

				return null;
			}
		}

		/// <summary>
		/// Аргументы для события связанного с фильтром полей
		/// </summary>
		public class FieldFilterArgs : FilterArgs
		{
			/// <summary>
			/// The field is stored but has no accessor, so handlers cannot read it from these
			/// arguments.
			/// </summary>
			private IField field_;
			public FieldFilterArgs(IField field)
			{
				field_ = field;
			}
		}


		/// <summary>
		/// Аргументы для события связанного со строковым полем
		/// </summary>
		public class FieldArgs : EventArgs
		{
			private IRow row_ = null;
			private IField field_ = null;
			/// <summary>
			/// Строка, к которой относится событие
			/// </summary>
			public IRow Row
			{
				get { return row_; }
				set { row_ = value; }
			}

			/// <summary>
			/// Строковое поле, к которому относится событие
			/// </summary>
			public IField Field
			{
				get { return field_; }
			}

			public FieldArgs(IRow row, IField field)
			{
				row_ = row;
				field_ = field;
			}
		}

		/// <summary>
		/// Делегат для обработки события связанного со значением строкового поля (IField)
		/// </summary>
		public delegate void FieldValueEvent(object sender, FieldValueArgs e);


		/// <summary>
		/// Аргументы для события  связанного с изменением значения строкового поля  (IField)
		/// </summary>
		public class FieldValueArgs : EventArgs
		{
			private IRow row_ = null;
			private IField field_ = null;
			/// <summary>
			/// NewValue has a setter, so a handler can replace the value that is about to be
			/// applied.
			/// </summary>
			private object newValue_ = null;
			/// <summary>
			/// Строка, к которой относится событие
			/// </summary>
			public IRow Row
			{
				get { return row_; }
				set { row_ = value; }
			}

			/// <summary>
			/// Строковое поле, к которому относится событие
			/// </summary>
			public IField Field
			{
				get { return field_; }
			}

			/// <summary>
			/// Новое значение строкового поля
			/// </summary>
			public object NewValue
			{
				get { return newValue_; }
				set { newValue_ = value; }
			}

			public FieldValueArgs(IRow row, IField field, object newvalue)
			{
				row_ = row;
				field_ = field;
				newValue_ = newvalue;
			}
		}


		/// <summary>
		/// Делегат для обработки события связанного со строкой (IRow)
		/// </summary>
		public delegate void RowEvent(object sender, RowArgs e);

		/// <summary>
		/// Аргументы для события связанного со строкой (IRow)
		/// </summary>
		public class RowArgs : EventArgs
		{
			private IRow row = null;
			/// <summary>
			/// Строка, к которой относится событие
			/// </summary>
			public IRow Row
			{
				get { return row; }
			}
			public RowArgs(IRow row)
			{
				this.row = row;
			}
		}


		/// <summary>
		/// Делегат для обработки события уровня IRowInfo
		/// </summary>
		public delegate void RowInfoEvent(object sender, RowInfoArgs e);

		/// <summary>
		/// Аргументы для события уровня  IRowInfo
		/// </summary>
		public class RowInfoArgs : EventArgs
		{
			private IRowInfo row = null;
			private IRowCollection rowcollection_ = null;
			/// <summary>
			/// Строка, к которой относится событие
			/// </summary>
			public IRowInfo Row
			{
				get { return row; }
			}
			public IRowCollection RowCollection
			{
				get { return rowcollection_; }
			}

			public RowInfoArgs(IRowInfo row, IRowCollection rowcollection)
			{
				this.row = row;
				rowcollection_ = rowcollection;
			}
		}


		/// <summary>
		/// Делегат для обработки события связанного с коллекцией строк (IRowCollection)
		/// </summary>
		public delegate void RowCollectionEvent(object sender, RowCollectionArgs e);
		/// <summary>
		/// Аргументы для события  связанного с коллекцией строк (IRowCollection)
		/// </summary>
		public class RowCollectionArgs : EventArgs
		{
			private IRowCollection rowcoll = null;
			/// <summary>
			/// Коллекция строк, к которой относится событие
			/// </summary>
			public IRowCollection RowCollection
			{
				get { return rowcoll; }
			}

			public RowCollectionArgs(IRowCollection rowCollection)
			{
				rowcoll = rowCollection;
			}
		}


		/// <summary>
		/// Делегат для обработки события связанного с документом (IDocument)
		/// </summary>
		public delegate void DocumentEvent(object sender, DocumentArgs e);
		/// <summary>
		/// Аргументы для события  связанного с документом (IDocument)
		/// </summary>
		public class DocumentArgs : EventArgs
		{
			private IDocument document_ = null;
			/// <summary>
			/// Документ, к которому относится событие
			/// </summary>
			public IDocument Document
			{
				get { return document_; }
			}

			public DocumentArgs(IDocument document)
			{
				document_ = document;
			}
		}

		/// <summary>
		/// Делегат для обработки события связанного с якорем  документа  (IDocumentInfo)
		/// </summary>
		public delegate void DocumentInfoEvent(object sender, DocumentInfoArgs e);
		/// <summary>
		/// Аргументы для события связанного с якорем документа (IDocumentInfo)
		/// </summary>
		public class DocumentInfoArgs : EventArgs
		{
			private IDocumentInfo document_ = null;
			/// <summary>
			/// Якорь документа, к которому относится событие.
			/// </summary>
			public IDocumentInfo Document
			{
				get { return document_; }
			}

			public DocumentInfoArgs(IDocumentInfo document)
			{
				document_ = document;
			}
		}

		/// <summary>
		/// Делегат для обработки события смены статуса документа (IDocument)
		/// </summary>
		public delegate void DocumentStatusEvent(object sender, DocumentStatusArgs e);
		/// <summary>
		/// Аргументы для события смены статуса  документа  (IDocument)
		/// </summary>
		public class DocumentStatusArgs : EventArgs
		{
			/// <summary>
			/// Set once at construction; only Reason can be changed by handlers.
			/// </summary>
			private IDocument document_ = null;
			private IStatusItem status_ = null;
			private string reason = string.Empty;
			/// <summary>
			/// Причина изменения статуса
			/// </summary>
			public string Reason
			{
				get { return reason; }
				set { reason = value; }
			}

			/// <summary>
			/// Новый статус документа
			/// </summary>
			public IStatusItem Status
			{
				get { return status_; }
			}

			/// <summary>
			/// Документ, чей статус изменен
			/// </summary>
			public IDocument Document
			{
				get { return document_; }
			}

			/// <summary>
			/// The parameter is named status_was, but the Status summary calls it the new status;
			/// check with the callers which one is passed.
			/// </summary>
			public DocumentStatusArgs(IDocument document, IStatusItem status_was)
			{
				document_ = document;
				status_ = status_was;
			}
		}


		/// <summary>
		/// Делегат для обработки цепочки события уровня документа (Document) и  строки (Row). 
		/// С возможностью блокировки. События связанные со строковыми полями
		/// </summary>
		public delegate void FieldCancelEvent(object sender, FieldCancelArgs e);
		/// <summary>
		/// Аргументы для события уровня документа (Document)  и строки (Row).
		/// С возможностью блокировки. События связанные со строковыми полями
		/// </summary>
		public class FieldCancelArgs : FDCancelEvetnArgs
		{
			private IRow row_ = null;
			private IField field_ = null;
			/// <summary>
			/// Строка, к которой относится событие
			/// </summary>
			public IRow Row
			{
				get { return row_; }
				set { row_ = value; }
			}

			/// <summary>
			/// Строковое поле, к которому относится событие
			/// </summary>
			public IField Field
			{
				get { return field_; }
			}
			public FieldCancelArgs(IRow row, IField field)
			{
				row_ = row;
				field_ = field;
			}
		}


		/// <summary>
		/// Делегат для обработки цепочки события уровня строки (Row).
		/// С возможностью блокировки. События связанные со строковыми полями (Field)
		/// </summary>
		public delegate void FieldValueCancelEvent(object sender, FieldValueCancelArgs e);
		/// <summary>
		/// Аргументы для события уровня строки (Row).
		/// С возможностью блокировки. События связанные со строковыми полями (Field)
		/// </summary>
		public class FieldValueCancelArgs : FDCancelEvetnArgs
		{
			private IRow row_ = null;
			private IField field_ = null;
			/// <summary>
			/// Handlers can cancel the change through Cancel, or replace the value through
			/// NewValue.
			/// </summary>
			private object newValue_ = null;
			/// <summary>
			/// Строка, к которой относится событие
			/// </summary>
			public IRow Row
			{
				get { return row_; }
				set { row_ = value; }
			}

			/// <summary>
			/// Строковое поле, к которому относится событие
			/// </summary>
			public IField Field
			{
				get { return field_; }
			}

			/// <summary>
			/// Новое значение строкового поля, устанавливаемое событием
			/// </summary>
			public object NewValue
			{
				get { return newValue_; }
				set { newValue_ = value; }
			}

			public FieldValueCancelArgs(IRow row, IField field, object newvalue)
			{
				row_ = row;
				field_ = field;
				newValue_ = newvalue;
			}
		}

		/// <summary>
		/// Делегат для обработки цепочки события связанного со строкой (IRow)
		/// с возможностью блокировки. 
		/// </summary>
		public delegate void RowCancelEvent(object sender, RowCancelArgs e);
		/// <summary>
		/// Аргументы для события связанного со строкой. 
		/// Если параметр Cancel устанавливается в true, то действие по
		/// модификации строки отменяется.
		/// </summary>
		public class RowCancelArgs : FDCancelEvetnArgs
		{
			private IRow row = null;
			/// <summary>
			/// Строка, к которой относится событие
			/// </summary>
			public IRow Row
			{
				get { return row; }
			}
			public RowCancelArgs(IRow row)
			{
				this.row = row;
			}

		}


		/// <summary>
		/// Делегат для обработки цепочки события уровня документа (IDocument)
		/// </summary>
		public delegate void DocumentCancelEvent(object sender, DocumentCancelArgs e);
		/// <summary>
		/// Аргументы для события уровня документа (IDocument). Если параметр Cancel
		/// устанавливается в true, то действие по открытию/модификации документа отменяется.
		/// </summary>
		public class DocumentCancelArgs : FDCancelEvetnArgs
		{
			private IDocument document_ = null;
			/// <summary>
			/// Документ, к которому относится событие
			/// </summary>
			public IDocument Document
			{
				get { return document_; }
			}

			public DocumentCancelArgs(IDocument document)
			{
				document_ = document;
			}
		}


		/// <summary>
		/// Делегат для обработки цепочки события связанного с якорем документа (IDocumentInfo)
		/// </summary>
		public delegate void DocumentInfoCancelEvent(object sender, DocumentInfoCancelArgs e);
		/// <summary>
		/// Аргументы для события связанного с якорем документа (IDocumentInfo). Если параметр Cancel
		/// устанавливается в true, то действие по открытию/модификации документа отменяется.
		/// </summary>
		public class DocumentInfoCancelArgs : FDCancelEvetnArgs
		{
			private IDocumentInfo document_ = null;
			/// <summary>
			/// Якорь документа, к которому относится событие
			/// </summary>
			public IDocumentInfo Document
			{
				get { return document_; }
			}

			public DocumentInfoCancelArgs(IDocumentInfo document)
			{
				document_ = document;
			}
		}


		/// <summary>
		/// Делегат для обработки цепочки события смены статуса документа (IDocument)
		/// </summary>
		public delegate void DocumentStatusCancelEvent(object sender, DocumentStatusCancelArgs e);
		/// <summary>
		/// Аргументы для события смены статуса документа (IDocument)
		/// </summary>
		public class DocumentStatusCancelArgs : FDCancelEvetnArgs
		{
			private IDocument document_ = null;
			private IStatusItem status_ = null;
			/// <summary>
			/// Defaults to true, so the document action is closed on a status change unless a
			/// handler clears this flag.
			/// </summary>
			private bool close_ = true;

			/// <summary>
			/// Если при переходе в новый статус
			/// происходит смена действия документа
			/// то надо закрывать действие документа
			/// Иначе действие зависнит в документе
			/// и его придется закрывать принудительно
			/// </summary>
			public bool Close
			{
				get { return close_; }
				set { close_ = value; }
			}

			/// <summary>
			/// Новый статус документа
			/// </summary>
			public IStatusItem Status
			{
				get { return status_; }
			}

			/// <summary>
			/// Документ, чей статус смениться.
			/// <seealso cref="DocumentStatusArgs"/> 
			/// </summary>
			public IDocument Document
			{
				get { return document_; }
			}

			/// <summary>
			/// Cancel, Reason and Changed start from the base defaults: false, empty and false.
			/// </summary>
			public DocumentStatusCancelArgs(IDocument document, IStatusItem new_status)
			{
				document_ = document;
				status_ = new_status;
			}
		}
	}

}
