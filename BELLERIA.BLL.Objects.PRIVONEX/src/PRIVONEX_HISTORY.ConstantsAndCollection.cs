using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Константы документа - История формирования отчета.
	/// </summary>
	public static class PRIVONEX_HISTORY_Constants
	{
		/// <summary>
		/// Тип строки основного журнала - История формирования отчета.
		/// </summary>
		public const string PRIVONEX_HISTORY_TypeName = "PRIVONEX_HISTORY";
		/// <summary>
		/// Кем создана.
		/// </summary>
		public const string CreatedByRef = "CreatedByRef";
		/// <summary>
		/// Кем создана (идентификатор строки).
		/// </summary>
		public const string CreatedByRef_Filter = "CreatedByRef_ID";
		/// <summary>
		/// Дата создания.
		/// </summary>
		public const string CreatedDT = "CreatedDT";
		/// <summary>
		/// Дата создания (идентификатор строки).
		/// </summary>
		public const string CreatedDT_Filter = "CreatedDT";
		/// <summary>
		/// Период (От).
		/// </summary>
		public const string DateFrom = "DateFrom";
		/// <summary>
		/// Период (От) (идентификатор строки).
		/// </summary>
		public const string DateFrom_Filter = "DateFrom";
		/// <summary>
		/// Период (До).
		/// </summary>
		public const string DateTo = "DateTo";
		/// <summary>
		/// Период (До) (идентификатор строки).
		/// </summary>
		public const string DateTo_Filter = "DateTo";
		/// <summary>
		/// Подготовленный JSON сформированного отчета.
		/// </summary>
		public const string PreparedJSONReport = "PreparedJSONReport";
		/// <summary>
		/// Подготовленный JSON сформированного отчета (идентификатор строки).
		/// </summary>
		public const string PreparedJSONReport_Filter = "PreparedJSONReport";
		/// <summary>
		/// Подготовленный JSON структуры отчета.
		/// </summary>
		public const string PreparedJSONStruct = "PreparedJSONStruct";
		/// <summary>
		/// Подготовленный JSON структуры отчета (идентификатор строки).
		/// </summary>
		public const string PreparedJSONStruct_Filter = "PreparedJSONStruct";
		/// <summary>
		/// Подготовленный JSON правил отчета.
		/// </summary>
		public const string PreparedJSONRules = "PreparedJSONRules";
		/// <summary>
		/// Подготовленный JSON правил отчета (идентификатор строки).
		/// </summary>
		public const string PreparedJSONRules_Filter = "PreparedJSONRules";
		/// <summary>
		/// Подготовленный JSON методик отчета.
		/// </summary>
		public const string PreparedJSONMethodics = "PreparedJSONMethodics";
		/// <summary>
		/// Подготовленный JSON методик отчета (идентификатор строки).
		/// </summary>
		public const string PreparedJSONMethodics_Filter = "PreparedJSONMethodics";
		/// <summary>
		/// Подготовленный JSON опций контроля отчета.
		/// </summary>
		public const string PreparedJSONControles = "PreparedJSONControles";
		/// <summary>
		/// Подготовленный JSON опций контроля отчета (идентификатор строки).
		/// </summary>
		public const string PreparedJSONControles_Filter = "PreparedJSONControles";
		/// <summary>
		/// Файл для сформированного отчета.
		/// </summary>
		public const string ExcelFile = "ExcelFile";
		/// <summary>
		/// Файл для сформированного отчета (идентификатор строки).
		/// </summary>
		public const string ExcelFile_Filter = "ExcelFile";
		///<exclude/>
		public static string PRIVONEX_HISTORY_Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager documentStrings = BELLERIA.BLL.Objects.PRIVONEX.Resources.Document.ResourceManager;
			return documentStrings.GetString("Caption", Culture);
		}
		///<exclude/>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn _foundcolumn = null;
			// Each call builds a new list starting from the shared system columns, so callers may
			// add to or reorder the result without affecting other views.
			List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			System.Resources.ResourceManager rows_res = BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_HISTORY.ResourceManager;
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(CreatedByRef,rows_res.GetString(CreatedByRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			_foundcolumn.CustomAttributeSet("DocumentTypeName", "STDAccount");
			_foundcolumn.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("CreatedDT",rows_res.GetString("CreatedDT", culture), ColumnSortType.AsDate, culture == null ? null : culture.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("DateFrom",rows_res.GetString("DateFrom", culture), ColumnSortType.AsDate, culture == null ? null : culture.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("DateTo",rows_res.GetString("DateTo", culture), ColumnSortType.AsDate, culture == null ? null : culture.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("PreparedJSONReport",rows_res.GetString("PreparedJSONReport", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("PreparedJSONStruct",rows_res.GetString("PreparedJSONStruct", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("PreparedJSONRules",rows_res.GetString("PreparedJSONRules", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("PreparedJSONMethodics",rows_res.GetString("PreparedJSONMethodics", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("PreparedJSONControles",rows_res.GetString("PreparedJSONControles", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("ExcelFile",rows_res.GetString("ExcelFile", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.Byte, typeof(BELLERIA.BLL.Fields.FieldFile));
			result.Add(_foundcolumn);

			// With a null culture every column gets a null culture name, and the resource lookups
			// use the current UI culture.
			return result;
		}
		///<exclude/>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewPRIVONEX_HISTORY(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn _foundcolumn = null;
			// This view lists the period first and leaves out the JSON payloads and the file, so
			// only the columns needed to pick a run are loaded.
			List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			System.Resources.ResourceManager rows_res = BELLERIA.BLL.Objects.PRIVONEX.Resources.viewPRIVONEX_HISTORY.ResourceManager;
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("DateFrom",rows_res.GetString("DateFrom", culture), ColumnSortType.AsDate, culture == null ? null : culture.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("DateTo",rows_res.GetString("DateTo", culture), ColumnSortType.AsDate, culture == null ? null : culture.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(CreatedByRef,rows_res.GetString(CreatedByRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			_foundcolumn.CustomAttributeSet("DocumentTypeName", "STDAccount");
			_foundcolumn.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			result.Add(_foundcolumn);
			//
			_foundcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("CreatedDT",rows_res.GetString("CreatedDT", culture), ColumnSortType.AsDate, culture == null ? null : culture.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			result.Add(_foundcolumn);

			return result;
		}
	}

	/// <summary>
	/// Коллекция строк справочника PRIVONEX_HISTORY. <para/>
	/// История формирования отчета.
	/// </summary>
	public class PRIVONEX_HISTORYCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		private bool registered = false;

		/// <summary>
		/// Коллекция строк справочника PRIVONEX_HISTORY. <para/>
		/// История формирования отчета.
		/// </summary>
		public PRIVONEX_HISTORYCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		/// <summary>
		/// Коллекция строк справочника PRIVONEX_HISTORY. <para/>
		/// История формирования отчета.
		/// </summary>
		public PRIVONEX_HISTORYCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		/// <summary>
		/// Коллекция строк справочника PRIVONEX_HISTORY. <para/>
		/// История формирования отчета.
		/// </summary>
		public PRIVONEX_HISTORYCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		/// <summary>
		/// Коллекция строк справочника PRIVONEX_HISTORY. <para/>
		/// История формирования отчета.
		/// </summary>
		public PRIVONEX_HISTORYCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }

		///<exclude/>
		public PRIVONEX_HISTORYCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		///<exclude/>
		public PRIVONEX_HISTORYCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		///<exclude/>
		public PRIVONEX_HISTORYCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		///<exclude/>
		public PRIVONEX_HISTORYCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			// Every constructor calls initRowCollection, and this flag makes the subscription
			// happen only once per instance.
			if (registered) return;

			// Only documents that implement IObjectSubscriber are told about the collection; for
			// other documents the collection just is not subscribed.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;
		}

		/// <exclude/>
		public override int Version
		{
			get { return 1; }
		}

		/// <exclude/>
		protected override string getTypeNameCaption()
		{
			// The caption is kept as Base64 and decoded on every call; it is not looked up from
			// resources.
			return SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNGPINGE0L7RgNC80Ysg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
		}

		/// <summary>
		/// Удалить строку
		/// </summary>
		override public bool Remove(IRow row)
		{
			// Virtual and read-only collections refuse removal by returning false instead of
			// throwing, so callers must check the result.
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;

			if (row.IsNew)
			{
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
		/// Новая строка истории формирования отчета
		/// </summary>
		public PRIVONEX_HISTORY NewRow()
		{
			// Template collections never produce rows, so this overload and every indexer return
			// null for them.
			if (isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}
		/// <summary>
		/// Новая строка истории формирования отчета
		/// </summary>
		public PRIVONEX_HISTORY NewRow(System.Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// While the document loads, rows may be created even if the document is read-only.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
			{
				return null;
			}

			// While loading the before and after new-row events are skipped, so subscribers
			// never see rows rebuilt from storage.
			Boolean itsGoodInternalEnrtyPoint = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				itsGoodInternalEnrtyPoint = false;
			}

			PRIVONEX_HISTORY result = new PRIVONEX_HISTORY(this, base.ParentRow, rowID);

			if (itsGoodInternalEnrtyPoint)
			{
				// Subscribers can veto creation through Cancel; the row is already built but not
				// yet added, so disposing it leaves the collection unchanged.
				BELLERIA.BLL.Document.Events.RowCancelArgs e = new BELLERIA.BLL.Document.Events.RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					// A veto is reported as a warning carrying the subscriber's reason, and the
					// caller just gets null.
					base.Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					result.Dispose();
					result = null;
					return null;
				}
			}

			// IsNew is set before Add so that the collection and later handlers treat the row as
			// unsaved.
			result.IsNew = true;
			Add(result);
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
			if (itsGoodInternalEnrtyPoint)
			{
				// The collection event fires before the row's own event, both after the row is
				// already in the collection.
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(result));
				result.Rise_OnNewRow(result, new BELLERIA.BLL.Document.Events.RowArgs(result));
			}
			return result;
		}

		/// <summary>
		/// Запись шаблона построчного типа
		/// </summary>
		override public IRow getTemplateRow
		{
			get
			{
				// Each read creates a new unattached template row; callers should not expect the
				// same instance twice.
				PRIVONEX_HISTORY t = new PRIVONEX_HISTORY(this, base.ParentRow, base.ParentTreeRow);
				return t;
			}
		}

		/// <summary>
		/// Строка истории формирования отчета по идентификатору
		/// </summary>
		public PRIVONEX_HISTORY this[System.Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_HISTORY)base[id];
			}
		}
		/// <summary>
		/// Строка истории формирования отчета по идентификатору без учета фильтра
		/// </summary>
		public PRIVONEX_HISTORY this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_HISTORY)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Строка истории формирования отчета по индексу (в порядке создания строк)
		/// </summary>
		public PRIVONEX_HISTORY this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_HISTORY)base[index];
			}
		}
		/// <summary>
		/// Строка истории формирования отчета по индексу (в порядке создания строк) без учета фильтра
		/// </summary>
		public PRIVONEX_HISTORY this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_HISTORY)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Строка истории формирования отчета по ключу (в порядке создания строк)
		/// </summary>
		public PRIVONEX_HISTORY this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_HISTORY)base[key];
			}
		}

		/// <summary>
		/// Можно ли добавлять/удалять строки в коллекцию
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		/// <summary>
		/// Можно ли добавлять/удалять дочерние строки в строки коллекции
		/// </summary>
		public override bool AllowChildRows { get { return false; } }
		/// <summary>
		/// Освобождаются ли ресурсы каждой строки коллекции при вызове dispose
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		/// <summary>
		/// Доступ ко всем строкам как к единой последовательности. Области видимости будут перенесены
		/// </summary>
		public System.Linq.IQueryable<PRIVONEX_HISTORY> RowsQueryable
		{
			get
			{
				// Cast throws if any stored row is not a PRIVONEX_HISTORY; the query runs in
				// memory over the current rows.
				return base.Rows.Cast<PRIVONEX_HISTORY>().AsQueryable();
			}
		}
	}
}
