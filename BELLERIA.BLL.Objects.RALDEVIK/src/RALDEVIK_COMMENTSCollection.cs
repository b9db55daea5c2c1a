using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Resources;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Common;

using BELLERIA.Common;
using BELLERIA.Constants;

using Events = BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
	public static class RALDEVIK_COMMENTS_Constants
	{
		public const string RALDEVIK_COMMENTS_TypeName = "RALDEVIK_COMMENTS";
		public static string RALDEVIK_COMMENTS_Caption(System.Globalization.CultureInfo Culture)
		{
			global::System.Resources.ResourceManager temp = global::BELLERIA.BLL.Objects.RALDEVIK.Resources.Document.ResourceManager;
			return temp.GetString("Caption", Culture);
		}

		/// <summary>
		/// Колонки журнала, отображаемые по умолчанию
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// The system columns come first and the columns of this table are appended after them
			// in this order.
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			global::System.Resources.ResourceManager temp = global::BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_COMMENTS.ResourceManager;
			// A null culture gives a null culture name to every column.
			string cultureName = culture != null ? culture.Name : null;

			// Sequence sorts as a number, CreatedDT below as a date and the rest as text.
			column = new FDJournalParameterColumn(Sequence, temp.GetString(Sequence, culture), ColumnSortType.AsNumeric, cultureName, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
			columns.Add(column);
			column = new FDJournalParameterColumn(CreatedDT, temp.GetString(CreatedDT, culture), ColumnSortType.AsDate, cultureName, false, true, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			columns.Add(column);
			// CreatedBY points to a row of another document type, so the column carries that
			// document and row type for lookups. Its filter name is CreatedBY_ID, not CreatedBY.
			column = new FDJournalParameterColumn(CreatedBY, temp.GetString(CreatedBY, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "STDAccount");
			column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			columns.Add(column);
			column = new FDJournalParameterColumn(TheComment, temp.GetString(TheComment, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(column);
			column = new FDJournalParameterColumn(PieceCode, temp.GetString(PieceCode, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new FDJournalParameterColumn(TableCode, temp.GetString(TableCode, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new FDJournalParameterColumn(HeaderCode, temp.GetString(HeaderCode, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new FDJournalParameterColumn(RowCode, temp.GetString(RowCode, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new FDJournalParameterColumn(AditionalNote, temp.GetString(AditionalNote, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(column);
			return columns;
		}

		public const string Sequence = "Sequence";
		public const string Sequence_Filter = "Sequence";
		public const string CreatedDT = "CreatedDT";
		public const string CreatedDT_Filter = "CreatedDT";
		public const string CreatedBY = "CreatedBY";
		/// <summary>
		/// This is the only filter name that differs from its column name, because the filter works
		/// on the stored row id.
		/// </summary>
		public const string CreatedBY_Filter = "CreatedBY_ID";
		public const string TheComment = "TheComment";
		public const string TheComment_Filter = "TheComment";
		public const string PieceCode = "PieceCode";
		public const string PieceCode_Filter = "PieceCode";
		public const string TableCode = "TableCode";
		public const string TableCode_Filter = "TableCode";
		public const string HeaderCode = "HeaderCode";
		public const string HeaderCode_Filter = "HeaderCode";
		public const string RowCode = "RowCode";
		public const string RowCode_Filter = "RowCode";
		public const string AditionalNote = "AditionalNote";
		public const string AditionalNote_Filter = "AditionalNote";
	}

	/// <summary>
	/// Класс, описывающий строку таблицы RALDEVIK_COMMENTSCollection
	/// </summary>
	public class RALDEVIK_COMMENTSCollection : RowCollection, IRowCollection
	{
		private bool registered = false;

		/// <summary>
		/// Функция, создающая коллекцию строк таблицы RALDEVIK_COMMENTSCollection
		/// </summary>
		/// <param name="name">Кодовое имя таблицы</param>
		/// <param name="document">Документ-владелец таблицы</param>
		/// <param name="parentRow">Строка - владелец таблицы</param>
		public RALDEVIK_COMMENTSCollection(string name, Document document, IRow parentRow)
			: base(name, (IDocument)document, parentRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Функция, создающая коллекцию строк таблицы RALDEVIK_COMMENTSCollection
		/// </summary>
		/// <param name="name">Кодовое имя таблицы</param>
		/// <param name="document">Документ-владелец таблицы</param>
		/// <param name="parentRow">Строка - владелец таблицы</param>
		/// <param name="parentTreeRow">Строка - владелец иерархии строк попиэсному отображения таблицы</param>
		public RALDEVIK_COMMENTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, (IDocument)document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Функция, создающая коллекцию строк таблицы RALDEVIK_COMMENTSCollection
		/// </summary>
		/// <param name="name">Кодовое имя таблицы</param>
		/// <param name="row">Строка-владелец таблицы</param>
		/// <param name="parentRow">Строка - владелец таблицы</param>
		public RALDEVIK_COMMENTSCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		/// <summary>
		/// Функция, создающая коллекцию строк таблицы RALDEVIK_COMMENTSCollection
		/// </summary>
		/// <param name="name">Кодовое имя таблицы</param>
		/// <param name="row">Строка-владелец таблицы</param>
		/// <param name="parentRow">Строка - владелец таблицы</param>
		/// <param name="parentTreeRow">Строка - владелец иерархии строк попиэсному отображения таблицы</param>
		public RALDEVIK_COMMENTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		/// <summary>
		/// Конструктор для шаблона класса RALDEVIK_COMMENTSCollection
		/// </summary>
		/// <param name="name">Кодовое имя таблицы</param>
		/// <param name="document">Документ-владелец таблицы</param>
		/// <param name="parentRow">Строка - владелец таблицы</param>
		/// <param name="template">Параметр, сигнализирущий что класс спользуется для шаблона</param>
		public RALDEVIK_COMMENTSCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, (IDocument)document, parentRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для шаблона класса RALDEVIK_COMMENTSCollection
		/// </summary>
		/// <param name="name">Кодовое имя таблицы</param>
		/// <param name="document">Документ-владелец таблицы</param>
		/// <param name="parentRow">Строка - владелец таблицы</param>
		/// <param name="parentTreeRow">Строка - владелец иерархии строк попиэсному отображения таблицы</param>
		/// <param name="template">Параметр, сигнализирущий что класс спользуется для шаблона</param>
		public RALDEVIK_COMMENTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, (IDocument)document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для шаблона класса RALDEVIK_COMMENTSCollection
		/// </summary>
		/// <param name="name">Кодовое имя таблицы</param>
		/// <param name="row">Строка-владелец таблицы</param>
		/// <param name="parentRow">Строка - владелец таблицы</param>
		/// <param name="template">Параметр, сигнализирущий что класс спользуется для шаблона</param>
		public RALDEVIK_COMMENTSCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		/// <summary>
		/// Конструктор для шаблона класса RALDEVIK_COMMENTSCollection
		/// </summary>
		/// <param name="name">Кодовое имя таблицы</param>
		/// <param name="row">Строка-владелец таблицы</param>
		/// <param name="parentRow">Строка - владелец таблицы</param>
		/// <param name="parentTreeRow">Строка - владелец иерархии строк попиэсному отображения таблицы</param>
		/// <param name="template">Параметр, сигнализирущий что класс спользуется для шаблона</param>
		public RALDEVIK_COMMENTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

        /// <summary>
        /// Функция комплексной инициализации класса RALDEVIK_COMMENTSCollection
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            // Guards against subscribing the same collection to the document twice, even if
            // initialization runs again.
            if (registered)
                return;
            // Subscription happens only when the document implements IObjectSubscriber. The flag
            // is set either way, so it is not tried a second time.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

		/// <summary>
		/// Поле "версия структуры данных строки"
		/// </summary>
		public override int Version
        {
           // Row structure version is 1.
           get { return 1; }
        }

		protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuC/Qn9C10YDQtdC/0LjRgdC60LA="); }

		/// <summary>
		/// Функция, удаляющая указанную строку из таблицы документа
		/// </summary>
		/// <param name="row">Строка таблицы, которая должна быть удалена</param>
		public override bool Remove(IRow row)
		{
			if (virtual_)
				return false;
			if (document == null || document.ReadOnly)
				return false;
			// A new row still holds the number the numerator gave it in NewRow, so it is handed
			// back before removal. The Guid must match the one used in NewRow and
			// FreeRowResources.
			if (row.IsNew)
			{
				long seq;
				// The number is released only when the field text parses as a long. A row whose
				// Sequence was never set, for example one made while the document was
				// constructing, releases nothing.
				if (long.TryParse(((RALDEVIK_COMMENTS)row).FIELD_Sequence.FieldValue.ToString(), out seq))
				{
					Document.Manager.NumeratorReleaseNumber(row, new System.Guid("cedc788c-8b17-45f4-b8d1-cc09269d20e9"), seq);
				}
			} 
			return base.Remove(row);
		}
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		IRow IRowCollection.NewRow(System.Guid rowID)
		{
			return NewRow(rowID);
		}
		/// <summary>
		/// Функция создает новую строчку. Не добавляет её в конец списка Rows!!!
		/// </summary>
		/// <returns>создааная строчка</returns>
		public RALDEVIK_COMMENTS NewRow()
		{
			// Template collections never create rows and return null, as the Guid overload also
			// does.
			if (isTemplate_)
				return null;
			return NewRow(System.Guid.NewGuid());
		}
		/// <summary>
		/// Функция создает новую строчку
		/// </summary>
		/// <returns>создааная строчка</returns>
		public RALDEVIK_COMMENTS NewRow(System.Guid rowID)
		{
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
			if (document == null)
				return null;
			// While the document loads a read-only document may still get rows, so loading is not
			// blocked by the read-only flag.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			bool mFlEvents = true;
			// No before or after events are raised while the document is being constructed, so
			// handlers never see rows that are only being loaded.
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				mFlEvents = false;
			}
			RALDEVIK_COMMENTS row = new RALDEVIK_COMMENTS(this, ParentRow, rowID);
			if(mFlEvents)
			{
				Events.RowCancelArgs mEvent = new Events.RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, mEvent);
				// A handler that cancels stops the row from being added. Its reason is reported as
				// an error, the row is disposed and the caller gets null.
				if(mEvent.Cancel)
				{
					this.Rise_OnInformation(this, new Events.InfoEventArg(mEvent.Reason, Events.InfoEventArg.InfoEventType.error));
					row.Dispose();
					row = null;
					return null;
				}
			}
			
			row.IsNew = true;
			// The row is added before it is numbered, so the numerator receives a row already
			// placed in this collection.
			Add(row);
			if(document.DocumentStateMode != DocumentStateModeResult.loading)
			{
				// Numbers come from the numerator only outside construction, so rows built while
				// the document loads keep their stored Sequence. The numerator returns a long that
				// is cast to int, and this Guid must stay the same as the release calls in Remove
				// and FreeRowResources.
				row.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new System.Guid("cedc788c-8b17-45f4-b8d1-cc09269d20e9"), "%P");
			}
			
			if(mFlEvents)
			{
				// The collection event is raised before the row's own event, and both come after
				// the row is added and numbered.
				Rise_OnNewRow(this, new Events.RowArgs(row));
				row.Rise_OnNewRow(row, new Events.RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Every call builds a fresh row that is never added to the collection.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				RALDEVIK_COMMENTS row = new RALDEVIK_COMMENTS(this, ParentRow, this.ParentTreeRow);
				return row;
			}
		}

		/// <summary>
		/// Индексатор. Получение строки таблицы по ключу id
		/// </summary>
		public new RALDEVIK_COMMENTS this[System.Guid id]
		{
			// The indexers give null for template collections instead of looking up rows.
			get
			{
				if (isTemplate_)
					return null;
				return (RALDEVIK_COMMENTS)base[id];
			}
		}
		/// <summary>
		/// Индексатор. Получение строки таблицы по ключу id
		/// </summary>
		public new RALDEVIK_COMMENTS this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (RALDEVIK_COMMENTS)base[id, unfiltered];
			}
		}
		/// <summary>
		/// Индексатор. Получение строки таблицы по номеру
		/// </summary>
		public new RALDEVIK_COMMENTS this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (RALDEVIK_COMMENTS)base[index];
			}
		}
		/// <summary>
		/// Индексатор. Получение строки таблицы по номеру
		/// </summary>
		public new RALDEVIK_COMMENTS this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (RALDEVIK_COMMENTS)base[index, unfiltered];
			}
		}
		/// <summary>
		/// Индексатор. Получение строки таблицы по ключу
		/// </summary>
		public new RALDEVIK_COMMENTS this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				return (RALDEVIK_COMMENTS)base[key];
			}
		}

		/// <summary>
		/// Поле "Разрешено множество строк"
		/// </summary>
		public override bool AllowMultiRows
		{
			get { return true; }
		}
		/// <summary>
		/// Поле "Разрешены дочерние строки"
		/// </summary>
		public override bool AllowChildRows
		{
			// Rows are flat; child rows are not allowed.
			get { return false; }
		}
	
		/// <summary>
		/// Same release as in Remove for rows still marked new. It always returns true, even when
		/// nothing was released.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if(row.IsNew)
			{
				long seq;
				if (long.TryParse(((RALDEVIK_COMMENTS)row).FIELD_Sequence.FieldValue.ToString(), out seq))
				{
					Document.Manager.NumeratorReleaseNumber(row, new System.Guid("cedc788c-8b17-45f4-b8d1-cc09269d20e9"), seq);
				}
			}
			return true;
		}

		/// <summary>
		/// The query runs over the Rows collection in memory, and each call makes a new IQueryable
		/// over it.
		/// </summary>
		public System.Linq.IQueryable<RALDEVIK_COMMENTS> RowsQueryable
        {
            get { return (Rows.Cast<RALDEVIK_COMMENTS>().AsQueryable()); }
        }

	}
}
