using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;


using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	/// <summary>
	/// Коллекция Методы
	/// </summary>
	public class TypeMethodsCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards against subscribing the same collection to the document twice.
		/// </summary>
		private bool registered = false;

		#region Конструкторы

		/// <summary>
		/// Создание коллекции "Методы"
		/// </summary>
		/// <param name="document">Документ содержащий коллекцию "Методы"</param>
		/// <param name="parentRow">Родительская строка для коллекции "Методы"</param>
		/// <param name="name">Имя коллекции в документе</param>
		public TypeMethodsCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow) 
		{
			initRowCollection();
		}

		/// <summary>
		/// Создание коллекции "Методы"
		/// </summary>
		/// <param name="document">Документ содержащий коллекцию "Методы"</param>
		/// <param name="parentRow">Родительская строка для коллекции "Методы"</param>
		/// <param name="parentTreeRow">Родительская строка дерева для коллекции "Методы"</param>
		/// <param name="name">Имя коллекции в документе</param>
		public TypeMethodsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Создание коллекции "Методы"
		/// </summary>
		/// <param name="row">Строка документа содержащая коллекцию "Методы"</param>
		/// <param name="parentRow">Родительская строка для коллекции "Методы"</param>
		/// <param name="name">Имя коллекции в строке документа</param>
		public TypeMethodsCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow) 
		{
			initRowCollection();
		}

		/// <summary>
		/// Создание коллекции "Методы"
		/// </summary>
		/// <param name="row">Строка документа содержащая коллекцию "Методы"</param>
		/// <param name="parentRow">Родительская строка для коллекции "Методы"</param>
		/// <param name="parentTreeRow">Родительская строка дерева для коллекции "Методы"</param>
		/// <param name="name">Имя коллекции в строке документа</param>
		public TypeMethodsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Создание коллекции "Методы"
		/// </summary>
		/// <param name="document">Документ содержащий коллекцию "Методы"</param>
		/// <param name="parentRow">Родительская строка для коллекции "Методы"</param>
		/// <param name="name">Имя коллекции в документе</param>
		/// <param name="template">Признак, является ли коллекция "Методы" шаблонной</param>
		public TypeMethodsCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template) 
		{
			initRowCollection();
		}

		/// <summary>
		/// Создание коллекции "Методы"
		/// </summary>
		/// <param name="document">Документ содержащий коллекцию "Методы"</param>
		/// <param name="parentRow">Родительская строка для коллекции "Методы"</param>
		/// <param name="parentTreeRow">Родительская строка дерева для коллекции "Методы"</param>
		/// <param name="name">Имя коллекции в документе</param>
		/// <param name="template">Признак, является ли коллекция "Методы" шаблонной</param>
		public TypeMethodsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Создание коллекции "Методы"
		/// </summary>
		/// <param name="row">Строка документа содержащая коллекцию "Методы"</param>
		/// <param name="parentRow">Родительская строка для коллекции "Методы"</param>
		/// <param name="name">Имя коллекции в строке документа</param>
		/// <param name="template">Признак, является ли коллекция "Методы" шаблонной</param>
		public TypeMethodsCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template) 
		{
			initRowCollection();
		}

		/// <summary>
		/// Создание коллекции "Методы"
		/// </summary>
		/// <param name="row">Строка документа содержащая коллекцию "Методы"</param>
		/// <param name="parentRow">Родительская строка для коллекции "Методы"</param>
		/// <param name="parentTreeRow">Родительская строка дерева для коллекции "Методы"</param>
		/// <param name="name">Имя коллекции в строке документа</param>
		/// <param name="template">Признак, является ли коллекция "Методы" шаблонной</param>
		public TypeMethodsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		private void initRowCollection()
		{
			registerRowCollection();

		}

		private void registerRowCollection()
		{
			// Subscription to the document happens at most once per instance, whichever
			// constructor ran.
			if (registered) return;
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}
		#endregion Конструкторы

		#region Методы
		
		/// <summary>
		/// Версия коллекции.
		/// </summary>
		public override int Version
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Название объекта (скопировано для DataCore)
		/// </summary>
		/// <returns></returns>
		protected override string getTypeNameCaption()
		{
			// Must match the caption string set in TypeMethods.initRow.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
		}

		
		public override bool Remove(IRow row)
		{
			// Virtual collections, collections without a document and read-only documents refuse
			// removal and return false instead of throwing.
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			return base.Remove(row);
		}


		/// <summary>
		/// Создание новой строки "Методы"
		/// </summary>
		/// <returns>Возвращает созданную строку "Методы"</returns>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		
		/// <summary>
		/// Создание новой строки "Методы"
		/// </summary>
		/// <param name="rowID">Идентификатор строки</param>
		/// <returns>Возвращает созданную строку "Методы"</returns>
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		
		/// <summary>
		/// Создание новой строки "Методы"
		/// </summary>
		/// <returns>Возвращает созданную строку "Методы"</returns>
		public new TypeMethods NewRow()
		{
			// Each new row gets a fresh random ID.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Создание новой строки "Методы"
		/// </summary>
		/// <param name="rowID">Идентификатор строки</param>
		/// <returns>Возвращает созданную строку "Методы"</returns>
		public new TypeMethods NewRow(Guid rowID)
		{

			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;

			// Loading bypasses the read-only check, so rows can be added to a read-only
			// document while it loads.
			if ((document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly)
			{
				return null;
			}

			bool restrictions = true;

			// While loading no before/after new-row events are raised, so handlers cannot cancel
			// or react.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				restrictions = false;
			}

			// The row is constructed before the cancel event so handlers can inspect it; on cancel
			// it is disposed and never added.
			TypeMethods row = new TypeMethods(this, ParentRow, rowID);

			if (restrictions)
			{
				RowCancelArgs args = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, args);
				if (args.Cancel)
				{
					// The cancel reason is reported as a warning and null is returned instead of
					// an exception.
					Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}

			// IsNew is set before Add so the collection receives the row already marked new.
			row.IsNew = true;
            Add(row);

			if (restrictions)
			{
				// Collection-level event fires before the row-level one, and both only after the
				// row is in the collection.
				this.Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs((IRow)row));
			}

			return row;
		}

		/// <summary>
		/// Шаблонная строка для коллекции
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				// Every access builds a new row instance; results are not cached.
				TypeMethods row = new TypeMethods(this, ParentRow, ParentTreeRow);
				return row;
			}
		}
		
		/// <summary>
		/// Обращение к строкам по первичному ключу, без учета фильтра
		/// </summary>
		/// <param name="id">Первичный ключ</param>
		/// <returns>Возвращает искомую строку либо пустое значение</returns>
		public new TypeMethods this[Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (TypeMethods)base[id];
			}
		}
		
		/// <summary>
		/// Обращение к строкам по первичному ключу, без учета фильтра
		/// </summary>
		/// <param name="id">Первичный ключ</param>
		/// <param name="unfiltered">Флаг указывающий когда строка ищется без применения фильтра</param>
		/// <returns>Возвращает искомую строку либо пустое значение</returns>
		public new TypeMethods this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (TypeMethods)base[id, unfiltered];
			}
		}
		
		/// <summary>
		/// Обращение к строкам документа, с учетом фильтра Контекст строки основной документ
		/// </summary>
		/// <param name="index">Номер строки в уже отфильтрованном наборе</param>
		/// <returns>Возвращает искомую строку либо пустое значение</returns>
		public new TypeMethods this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (TypeMethods)base[index];
			}
		}

		/// <summary>
		/// Обращение к строкам документа, с учетом фильтра Контекст строки основной документ
		/// </summary>
		/// <param name="index">Номер строки в уже отфильтрованном наборе</param>
		/// <param name="unfiltered">Флаг указывающий когда строка ищется без применения фильтра</param>
		/// <returns>Возвращает искомую строку либо пустое значение</returns>
		public new TypeMethods this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (TypeMethods)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Обращение к строкам по строковому ключу, указанному в методе PieceByKey
		/// </summary>
		/// <param name="key">Строковый ключ для условий поиска строки в коллекции</param>
		/// <returns>Возвращает искомую строку либо пустое значение</returns>
		public new TypeMethods this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (TypeMethods)base[key];
			}
		}

		/// <summary>
		/// Коллекция допускает множество строк
		/// </summary>
		public override bool AllowMultiRows
		{
			get { return true; }
		}

		/// <summary>
		/// Коллекция допускает наличие подчиненных строк
		/// </summary>
		public override bool AllowChildRows
		{
			get { return false; }
		}

		/// <summary>
		/// Освобождение ресурсов строки перед удалением её из коллекции
		/// </summary>
		/// <param name="row">Строка документа, ресурсы которой необходимо освободить</param> 		
		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}
		
		/// <summary>
		/// Доступ к строкам на основе встроенного класса IQueryable
		/// </summary>	
		public IQueryable<TypeMethods> RowsQueryable
		{
			get
			{
				// Cast throws if the collection holds a row of another type; it never returns
				// null, so the null branch is never taken.
				IEnumerable<TypeMethods> rows = Rows.Cast<TypeMethods>();
				return rows == null ? null : rows.AsQueryable<TypeMethods>();
			}
		}

		
		#endregion Методы

	}
}
