using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Константы для типа строки STRUCTRESTRICTION
	/// </summary>
	public static class STRUCTRESTRICTION_Constants
	{
		/// <summary>
		/// Имя типа строки STRUCTRESTRICTION
		/// </summary>
		public const string STRUCTRESTRICTION_TypeName = @"STRUCTRESTRICTION";

		/// <summary>
		/// Локализованное название строки
		/// </summary>
		public const String Sequence = "Sequence";
		/// <summary>
		/// Локализованное название колонки Журнала Sequence
		/// </summary>
		public const String Sequence_Filter = "Sequence";

		/// <summary>
		/// Локализованное название строки
		/// </summary>
		public const String Struct = "Struct";
		/// <summary>
		/// Локализованное название колонки Журнала Struct
		/// </summary>
		public const String Struct_Filter = "Struct_ID";

		/// <summary>
		/// Локализованное название строки
		/// </summary>
		public const String AllowRead = "AllowRead";
		/// <summary>
		/// Локализованное название колонки Журнала AllowRead
		/// </summary>
		public const String AllowRead_Filter = "AllowRead_ID";

		/// <summary>
		/// Локализованное название строки
		/// </summary>
		public const String AllowAdd = "AllowAdd";
		/// <summary>
		/// Локализованное название колонки Журнала AllowAdd
		/// </summary>
		public const String AllowAdd_Filter = "AllowAdd_ID";

		/// <summary>
		/// Локализованное название строки
		/// </summary>
		public const String AllowEdit = "AllowEdit";
		/// <summary>
		/// Локализованное название колонки Журнала AllowEdit
		/// </summary>
		public const String AllowEdit_Filter = "AllowEdit_ID";

		/// <summary>
		/// Локализованное название строки
		/// </summary>
		public const String AllowDelete = "AllowDelete";
		/// <summary>
		/// Локализованное название колонки Журнала AllowDelete
		/// </summary>
		public const String AllowDelete_Filter = "AllowDelete_ID";

		/// <summary>
		/// Возвращает название типа для пользователя
		/// </summary>
		/// <param name="Culture">Локализация</param>
		/// <returns>Название типа</returns>
		public static string STRUCTRESTRICTION_Caption(System.Globalization.CultureInfo Culture)
		{
			var res = Objects.OBJECTTYPE.Resources.Document.ResourceManager;
			return res.GetString("Caption", Culture);
		}

		/// <summary>
		/// Возвращает массив колонок для формирования журнала по умолчанию
		/// </summary>
		/// <param name="culture">Локализация</param>
		/// <returns>Список полей для журнала</returns>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// The system columns come first and the row's own columns are appended after them in
			// this order. Sequence is the only column with an ascending sort.
			var columnsList = Common.RowViewHelper.DefaultSystemRowViewColumns(culture, hasparent: true);
			var LR = Objects.OBJECTTYPE.Resources.STRUCTRESTRICTION_DefView.ResourceManager;
			column = new Common.FDJournalParameterColumn(STRUCTRESTRICTION_Constants.Sequence, LR.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(Fields.FieldInt));
			columnsList.Add(column);
			column = new Common.FDJournalParameterColumn(STRUCTRESTRICTION_Constants.Struct, LR.GetString("Struct", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(Fields.FieldRow));
			// The Struct column refers to PART rows of the OBJECTTYPE document.
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "PART");
			columnsList.Add(column);
			column = new Common.FDJournalParameterColumn(STRUCTRESTRICTION_Constants.AllowRead, LR.GetString("AllowRead", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(Fields.FieldEnum));
			// All four access flags are shown through the Boolean enum and stored as strings.
			column.CustomAttributeSet("EnumName", "Boolean");
			columnsList.Add(column);
			column = new Common.FDJournalParameterColumn(STRUCTRESTRICTION_Constants.AllowAdd, LR.GetString("AllowAdd", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columnsList.Add(column);
			column = new Common.FDJournalParameterColumn(STRUCTRESTRICTION_Constants.AllowEdit, LR.GetString("AllowEdit", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columnsList.Add(column);
			column = new Common.FDJournalParameterColumn(STRUCTRESTRICTION_Constants.AllowDelete, LR.GetString("AllowDelete", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columnsList.Add(column);
			return columnsList;
		}
	}

	/// <summary>
	/// Строка добавлена в Объект "Показывать объекты (структуру)", вместе с признаками доступа.
	/// </summary>
	public class STRUCTRESTRICTIONCollection : RowCollection, IRowCollection
	{
		private bool registered = false;

		/// <summary>
		/// Класс коллекции строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="name"> Имя коллекции строк</param>
		/// <param name="document"> Документ - владелец коллекции строк</param>
		/// <param name="parentRow"> Строка - владелец коллекции строк</param>
		public STRUCTRESTRICTIONCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Класс коллекции строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="name"> Имя коллекции строк</param>
		/// <param name="document"> Документ - владелец коллекции строк</param>
		/// <param name="parentRow"> Строка - владелец коллекции строк</param>
		/// <param name="parentTreeRow"> Строка - владелец коллекции - дерева</param>
		public STRUCTRESTRICTIONCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Класс коллекции строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="name"> Имя коллекции строк</param>
		/// <param name="row"> Строка - владелец коллекции строк</param>
		/// <param name="parentRow"> Строка - владелец строки</param>
		public STRUCTRESTRICTIONCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Класс коллекции строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="name"> Имя коллекции строк</param>
		/// <param name="row"> Строка - владелец коллекции строк</param>
		/// <param name="parentRow"> Строка - владелец строки</param>
		/// <param name="parentTreeRow"> Строка - владелец коллекции - дерева</param>
		public STRUCTRESTRICTIONCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Класс коллекции строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="name"> Имя коллекции строк</param>
		/// <param name="document"> Документ - владелец коллекции строк</param>
		/// <param name="parentRow"> Строка - владелец коллекции строк</param>
		/// <param name="template"> Коллекция - шаблон</param>
		/// <remarks>
		/// Конструктор для работы со структурой типов
		/// </remarks>
		public STRUCTRESTRICTIONCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Класс коллекции строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="name"> Имя коллекции строк</param>
		/// <param name="document"> Документ - владелец коллекции строк</param>
		/// <param name="parentRow"> Строка - владелец коллекции строк</param>
		/// <param name="parentTreeRow"> Строка - владелец коллекции - дерева</param>
		/// <param name="template"> Коллекция - шаблон</param>
		/// <remarks>
		/// Конструктор для работы со структурой типов
		/// </remarks>
		public STRUCTRESTRICTIONCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Класс коллекции строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="name"> Имя коллекции строк</param>
		/// <param name="row"> Строка - владелец коллекции строк</param>
		/// <param name="parentRow"> Строка - владелец строки</param>
		/// <param name="template"> Коллекция - шаблон</param>
		/// <remarks>
		/// Конструктор для работы со структурой типов
		/// </remarks>
		public STRUCTRESTRICTIONCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		/// <summary>
		/// Класс коллекции строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="name"> Имя коллекции строк</param>
		/// <param name="row"> Строка - владелец коллекции строк</param>
		/// <param name="parentRow"> Строка - владелец строки</param>
		/// <param name="parentTreeRow"> Строка - владелец коллекции - дерева</param>
		/// <param name="template"> Коллекция - шаблон</param>
		/// <remarks>
		/// Конструктор для работы со структурой типов
		/// </remarks>
		public STRUCTRESTRICTIONCollection(String name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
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
			// The guard keeps the document from subscribing this collection more than once. A
			// document that is not an IObjectSubscriber is still marked as registered.
			if (registered)
				return;

			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;
		}

    /// <summary>
    /// Версия класса коллекции строк STRUCTRESTRICTIONCollection
    /// </summary>
    public override int Version
    { 
      get
      {
        // The version of this collection class, returned as a fixed 1.
        return 1;
      }
    }

    /// <summary>
    /// Имя класса коллекции строк для информационных сообщений
    /// </summary>
    protected override string getTypeNameCaption()
    {
      return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgNCz0LDQvdC40YfQtdC90LjRjyDRgNCw0LfQtNC10LvQvtCy");
		}


		/// <summary>
		/// Удаление строки STRUCTRESTRICTION
		/// </summary>
		/// <param name="row">Строка</param>
		/// <returns>True - строка удалена</returns>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			// A dynamic collection or a missing or read-only document refuses removal. In that
			// case no counter number is released.
			if (virtual_) // Проверка что коллекция динамическая
				return false;
			
			if (document == null || document.ReadOnly)
				return false;
				
			// Only new rows return their Sequence number to the counter. Rows that already exist
			// keep their number. If FieldValue does not parse as a long, nothing is released and
			// removal still goes on.
			if (row.IsNew)
			{
				// Освободить значения счетчиков полей строки, если они есть и если строка новая
				long numerator = 0;
				if (long.TryParse(((BELLERIA.BLL.Fields.FieldBase)((STRUCTRESTRICTION)row).FIELD_Sequence).FieldValue.ToString(), out numerator))
				{
					// This uses the same counter Guid as NewRow. The release happens before
					// base.Remove, while the row is still in the collection.
					Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), numerator);
				}
			}

			return base.Remove(row);
		}

		BELLERIA.BLL.Document.IRow IRowCollection.NewRow()
		{
			return this.NewRow();
		}

		BELLERIA.BLL.Document.IRow IRowCollection.NewRow(Guid rowID)
		{
			return this.NewRow(rowID);
		}

		/// <summary>
		/// Добавить новую строку STRUCTRESTRICTION
		/// </summary>
		/// <returns>Строка STRUCTRESTRICTION</returns>
		public STRUCTRESTRICTION NewRow()
		{
			// Template collections never create rows. The indexers below likewise return null for
			// them.
			if (isTemplate_)
				return null;

			// Each call gets a fresh Guid as the row ID. Use NewRow(Guid) when the ID must be
			// fixed.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Добавить новую строку с заданным rowID STRUCTRESTRICTION
		/// </summary>
		/// <param name="rowID">Идентификатор строки</param>
		/// <returns>Строка STRUCTRESTRICTION</returns>
		public STRUCTRESTRICTION NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
				
			if (virtual_)// Проверка что коллекция динамическая
				return null;

			if (document == null)
				return null;
				
			// In editor mode a read-only document still accepts new rows. Outside it, a read-only
			// document gets none.
			if ((document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly)
			{
				return null;
			}
			
			bool fireEvent = true;
			// Editor mode skips both the before and after events and the counter. Rows made there
			// therefore have no Sequence value from the counter and cannot be cancelled by
			// subscribers.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				fireEvent = false;
			}
			
			var res = new STRUCTRESTRICTION(this, ParentRow, rowID);
			
			if (fireEvent)
			{
				// The before event sees the row before it is in the collection. If a handler
				// cancels, the reason is reported as an error, the row is disposed and never
				// added, and no counter number has been taken yet, so nothing needs releasing.
				RowCancelArgs e = new RowCancelArgs(res);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
					res.Dispose();
					res = null;
					return null;
				}
			}
			
			// IsNew must be set before Add. Remove and FreeRowResources use it to decide whether
			// the Sequence number goes back to the counter.
			res.IsNew = true;
			Add(res);
						
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
				// Инициализация полей по умолчанию по счетчику
				res.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(res, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), @"SR%P");;
			}

			if (fireEvent)
			{
				// The collection event is raised first, then the row's own event, both after
				// numbering, so handlers see the final Sequence value.
				Rise_OnNewRow(this, new RowArgs(res));
				res.Rise_OnNewRow(res, new RowArgs(res));
			}
			
			return res;
		}		
		
		/// <summary>
		/// Возвращает пустую строку - для работы суммы полей документа от под документов
		/// </summary>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				// Each call builds a new row that is never added to the collection, no counter
				// number is taken and no events are raised.
				var row = new STRUCTRESTRICTION(this, ParentRow, ParentTreeRow);
				return row;
			}
		}

		/// <summary>
		/// Индексатор строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="id"> ID</param>
		/// <value>Строки от под документа</value>
		/// <returns>Строка - поиск по ID строки</returns>
		public new STRUCTRESTRICTION this[Guid id]
		{
			get 
			{
				if (isTemplate_)
					return null;
					
				return (STRUCTRESTRICTION)base[id];
			}
		}

		public new STRUCTRESTRICTION this[Guid id, bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;

				return (STRUCTRESTRICTION)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Индексатор строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="index"> index</param>
		/// <value>Строки от под документа</value>
		/// <returns>Строка - поиск по порядковому номеру</returns>
		public new STRUCTRESTRICTION this[int index]
		{
			get 
			{
				if (isTemplate_)
					return null;

				return (STRUCTRESTRICTION)base[index];
			}
		}

		public new STRUCTRESTRICTION this[int index, bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;

				return (STRUCTRESTRICTION)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Индексатор строк STRUCTRESTRICTION
		/// </summary>
		/// <param name="key"> key</param>
		/// <value>Строки от под документа</value>
		/// <returns>Строка - поиск по ключу</returns>
		public new STRUCTRESTRICTION this[String key]
		{
			get 
			{
				if (isTemplate_)
					return null;

				return (STRUCTRESTRICTION)base[key];
			}
		}

		/// <summary>
		/// Признак - возможно ли добавление строк более одной STRUCTRESTRICTION
		/// </summary>
		/// <value>Да/нет в зависимости от типа мульти-строки</value>
		public override bool AllowMultiRows
		{
			get
			{
				// Several rows are allowed per parent, but rows have no children.
				return true;
			}
		}

		/// <summary>
		/// Признак - возможно ли добавление дочерних строк
		/// </summary>
		/// <value>Да/нет в зависимости от типа мульти-строки</value>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		///  Освобождение ресурсов
		/// </summary>
		/// <param name="row"> row</param>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			// This is the same release rule as in Remove, for rows freed without going through
			// Remove. It always reports success, even when nothing was released.
			if (row.IsNew)
			{
				// Освободить значения счетчиков полей строки, если они есть и если строка новая
				long numerator = 0;
				if (long.TryParse(((BELLERIA.BLL.Fields.FieldBase)((STRUCTRESTRICTION)row).FIELD_Sequence).FieldValue.ToString(), out numerator))
				{
					Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), numerator);
				}
			}
			return true;			
		}
		/// <summary>
		/// This is a LINQ view over the current Rows, cast to STRUCTRESTRICTION. It throws if any
		/// row is of another type.
		/// </summary>
		public IQueryable<STRUCTRESTRICTION> RowsQueryable  => (from o in this.Rows.Cast<STRUCTRESTRICTION>() select o)?.AsQueryable<STRUCTRESTRICTION>();

	}
}
