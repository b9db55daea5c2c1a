using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	/// <summary>
	/// Класс для строки типа PartMethods.
	/// </summary>
	public class PartMethods : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Класс шаблона строки.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;
		/// <summary>
		/// Имя поля Caption для доступа через индексатор строки вида row["Caption"];
		/// </summary>
		public const string F_N_Caption = "Caption";
		/// <summary>
		/// Поле Caption строки.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Caption
		{
			get { return Caption_; }
		}
		/// <summary>
		/// Строковое представление значение поля Caption строки ("итоговое" значение, представление).
		/// </summary>
		public string Caption_Summary
		{
			get { return FIELD_Caption.ViewValue == null ? String.Empty : FIELD_Caption.ViewValue.ToString(); }
		}
		/// <summary>
		/// Значение поля Caption строки.
		/// </summary>
		public string Caption
		{
			get { return Caption_.Value; }
			set
			{
				// Values are kept whole, because the localized field has no length limit.
				Caption_.Value = value;
			}
		}
		/// <summary>
		/// Имя поля Code для доступа через индексатор строки вида row["Code"];
		/// </summary>
		public const string F_N_Code = "Code";
		/// <summary>
		/// Поле Code строки.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Code
		{
			get { return Code_; }
		}
		/// <summary>
		/// Строковое представление значение поля Code строки ("итоговое" значение, представление).
		/// </summary>
		public string Code_Summary
		{
			get { return FIELD_Code.ViewValue == null ? String.Empty : FIELD_Code.ViewValue.ToString(); }
		}
		/// <summary>
		/// Значение поля Code строки.
		/// </summary>
		public string Code
		{
			get { return Code_.Value; }
			set
			{
				// Null, empty or whitespace values are stored unchanged. Non-blank values are cut
				// to their first 250 characters, so 260 characters become 250.
				if (String.IsNullOrWhiteSpace(value))
					Code_.Value = value;
				else
					Code_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
			}
		}
		/// <summary>
		/// Поле Caption строки.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldStringLocalized Caption_ = null;
		/// <summary>
		/// Поле Code строки.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString Code_ = null;

		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="IDnew">ID строки.</param>
		public PartMethods(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
		 : base(parent, parentRow)
		{
			// The hook runs before the type names are set, so BeforeConstructor_ManualCode sees
			// the base values.
			BeforeConstructor_ManualCode();
			typeName_ = "PartMethods";
			documentTypeName_ = "FDTypeList";
			// Only the Guid constructor marks the row as new. The other constructors serve
			// loading, templates and copies.
			isNew = true;
			initRow(parent, parentRow);
			// onload is raised around the ID assignment so that setting a new identifier counts as
			// loading, not as a user edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		public PartMethods(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		 : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		public PartMethods(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
		 : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="document">Документ, которому принадлежит строка.</param>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		public PartMethods(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
		 : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="document">Документ, которому принадлежит строка.</param>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		public PartMethods(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
		 : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="manager">Менеджер документов. Предоставляет доступ к объектам подсистемы документов (получение типизированных таблиц, параметров, хранимых процедур).</param>
		/// <param name="document">Документ, которому принадлежит строка.</param>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="parentTreeRow">Строка-идентификатор дерева "родителей", в которой находится строка.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		/// <param name="typeName">Наименование типа-наследника FD.BLL.Document.Row.</param>
		public PartMethods(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,  BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
		 : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="manager">Менеджер документов. Предоставляет доступ к объектам подсистемы документов (получение типизированных таблиц, параметров, хранимых процедур).</param>
		/// <param name="document">Документ, которому принадлежит строка.</param>
		/// <param name="parent">Коллекция строк, которой принадлежит данная строка.</param>
		/// <param name="parentRow">Строка-родитель.</param>
		/// <param name="template">Признак того, что стр = шаблон. Для шаблонов документ не нужен, т.к. они используются для получения их типа.</param>
		/// <param name="typeName">Наименование типа-наследника FD.BLL.Document.Row.</param>
		public PartMethods(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
		 : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "PartMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Shared body of all constructors. It builds the Caption and Code fields and subscribes
		/// the row to document events while onload is true. Unlike PartListField, this row type has
		/// no nested collection.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{

			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
			// Template rows and rows without a document skip the row template lookup, so
			// rowtemplate stays null for them.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("PartMethods");
			onload = true;
			summary_template_ = "";
			Caption_ = new FieldStringLocalized(F_N_Caption, String.Empty);
			Caption_.MaxLength = 0;
			Caption_.CodeName = "MultiLanguageString";
			Caption_.AllowDBNull = true;
			Caption_.Caption = SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);
			Code_ = new FieldString(F_N_Code, String.Empty);
			// This 250 matches the cut in the Code setter, so a value that passes the setter never
			// exceeds the field length.
			Code_.MaxLength = 250;
			Code_.CodeName = "String";
			// Code is required in storage, while Caption accepts DB null.
			Code_.AllowDBNull = false;
			Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC00LU=");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);

			// ParentTreeRowID is filled only when the base row defines it, with Guid.Empty when
			// there is no tree row.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// подписка на события объекта
			if  (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}
		/// <summary>
		/// Сохраняет логику строки в БД.
		/// </summary>
		public override bool Save(bool recursive)
		{
			// A template row is never saved. Save reports true for it, and both hooks still run.
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			// The after-save hook receives the recursive flag, not the save result.
			AfterSave_ManualCode(recursive);
			return result;
		}
		/// <summary>
		/// Сохраняет логику строки в БД.
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}
		/// <summary>
		/// Получить внутреннюю коллекцию строк по ключу.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (String.IsNullOrWhiteSpace(Key)) return null;
			// This row type has no nested collections, so every key returns null.
			return null;
		}
		#region Методы
		/// <summary>
		/// "Итоговое" строковое представление значение поля Row.
		/// </summary>
		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}
		public override string Summary
		{
			get
			{
				// A template's summary is the type name, "PartMethods".
				if (isTemplate_) return TypeName;
				string result=string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// A non-empty caption wins, with a trailing space. For example, "Open" gives "Open
				// ".
				result = (Caption_.IsEmpty ? string.Empty : Caption_Summary + " ") +  String.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{//Собираем итоговое значение из поля Name.
						// The fallback looks up a field literally named "Name", and the result
						// depends on FieldByName when that name is absent. If no usable field
						// comes back, the caption branch below is tried, and it can yield at most
						// 511 characters.
						BELLERIA.BLL.Document.IField _field = FieldByName("Name");
						if (_field != null && _field.FieldValue!=null)
						{
							result=_field.FieldValue.ToString();
						}
						else
						{
							if (Caption_Summary != null)
								if (Caption_Summary.Length < 512)
									result = Caption_Summary;
								else
									result = Caption_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		/// <summary>
		/// Копирует строку.
		/// </summary>
		/// <returns>Скопированная строка.</returns>
		public override IRow Copy()
		{
			// The copy is built as a non-template row with the same context, so initRow gives it
			// fresh fields before CopyTo fills them.
			IRow result = new PartMethods(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PartMethods)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}
		/// <summary>
		/// Копирует содержимое строки в строку приемник.
		/// </summary>
		/// <param name="row">Строка получатель.</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		/// <summary>
		/// Находит поля созданные автоматически и присоединяет их к соответствующим пользовательским полям.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// After the base class recreates fields, Caption_ and Code_ are rebound to the new
			// objects. The casts throw if a stored field has a different type.
			Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
			Code_ = (FieldString)fieldcollection[F_N_Code];
			base.loadFieldsBack();
		}
		/// <summary>
		/// Находит вложенные коллекции, созданные автоматически и присоединяет их к ссылкам в строке, если они там указаны, как коллекции, которые нужно создать.
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		/// <summary>
		/// Содержит ли строка данные на разных языках (признак, что строка имеет локализуемые поля).
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				// Always true, because Caption is a localized field.
				return true;
			}
		}
		#region логирование
		/// <summary>
		/// Признак модели журналирования/аудита. Поддерживает ли строка журналирование.
		/// </summary>
		public override bool IsLoggable
		{
			// Rows of this type never take part in journaling or audit.
			get { return false; }
		}
		#endregion
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		#endregion
		#region ManualCode
		/// <summary>
		/// Вставляет код, срабатывающий в начале конструктора.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Вставляет код, срабатывающий в конце конструктора.
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Возвращает "итоговое" строковое представление значение поля Row.
		/// </summary>
		/// <param name="result">результат, в который внесены автоматические изменения.</param>
		protected string GetSummary_ManualCode(string result)
		{
			// Hook point for customising the summary. It currently returns the value unchanged.
			return result;
		}
		/// <summary>
		///  Вставляет код, срабатывающий перед сохранением в БД.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}
		/// <summary>
		///  Вставляет код, срабатывающий после сохранением в БД.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion
	}
}
