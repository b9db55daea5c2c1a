/*
 * Builds and serves a read-only journal over the single view "viewRALDEVIK_INFO". The
 * JournalParametersContainer getter creates the parameter container on first use, with fixed
 * permissions, 21 typed columns and one source that maps each column to a view column, and then
 * reuses it. Init, DataSource, RefreshData and GetJournalStatusInfo all depend on that container,
 * and building it needs manager_ and its SessionInfo. RefreshData combines the source's own
 * filters with copies of MandatoryFilter and CurrentFilter, renames fields between journal and
 * view names, asks manager_ for the view and stores the result in dataSource_. IsNeedRefresh
 * compares the latest change time from GetJournalStatusInfo with lastDataRead_ to decide whether
 * the cached DataView can be reused.
 */
using System;
using System.Data;
using System.Linq;
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Journal;
using BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO__GENERATED;

namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO__GENERATED
{
	public class JournalManager: IBLLJournalManager
	{
		/// <summary>
		/// Setting Manager only replaces manager_. A parameter container that was already built was
		/// constructed with the earlier manager_ and is not rebuilt.
		/// </summary>
		public IDocumentManager Manager
		{
			get
			{
				return manager_;
			}
			set
			{
				manager_ = value;
			}
		}

		/// <summary>
		/// This filter is added to every source query in both RefreshData and GetJournalStatusInfo.
		/// Setting it does not reload anything; RefreshData(false) still returns the cached view
		/// unless IsNeedRefresh reports a newer change time, so RefreshData(true) is the way to
		/// read with the new filter at once.
		/// </summary>
		public IFDFilter MandatoryFilter
		{
			get
			{
				return mandatonary_filter_;
			}
			set
			{
				mandatonary_filter_ = value;
			}
		}

		/// <summary>
		/// Like MandatoryFilter, the user's current filter is appended after the mandatory parts.
		/// Changing it does not clear dataSource_.
		/// </summary>
		public IFDFilter CurrentFilter
		{
			get
			{
				return current_filter_;
			}
			set
			{
				current_filter_ = value;
			}
		}

		/// <summary>
		/// Reading JournalParametersContainer builds the container if it is missing, so this call
		/// does the lazy setup for every public reader. Nothing here sets initialized_ back to
		/// false, so once it succeeds Init is not repeated.
		/// </summary>
		protected void Init()
		{
			var jpc = JournalParametersContainer;
			if (jpc != null) initialized_ = true;
		}

		/// <summary>
		/// This holds the time a successful RefreshData started reading. IsNeedRefresh compares it
		/// with the status info's Changed value, so setting it by hand changes whether the next
		/// RefreshData(false) reloads.
		/// </summary>
		public DateTime LastDataRead
		{
			set
			{
				lastDataRead_ = value;
			}

			get
			{
				return lastDataRead_;
			}
		}

		public string CallerID
		{
			set
			{
				callerID_ = value;
				// The settings files are rebuilt only when the caller suffix changes. This keeps
				// each caller's layout and filter settings in separate files named
				// "journal_viewRALDEVIK_INFO__GENERATED_" plus the caller ID. Reading
				// JournalParametersContainer here builds the container first if it is missing, so
				// manager_ must already be set.
				if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					// Only the name and settings file paths follow the new caller. The columns,
					// source and permissions already in the container are kept, and dataSource_ is
					// not cleared.
					JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO__GENERATED" + "_" + callerID_;

					layoutHelper_ = null;
					// Both helpers are recreated with the new name so that the three settings file
					// paths below match the new CodeName.
					layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
			get
			{
				return callerID_;
			}
		}

		/// <summary>
		/// The getter builds and caches the container on first access. It uses callerID_ as it is
		/// at that moment, so with the default empty ID the CodeName ends in a bare "_". A later
		/// CallerID change then renames the files through the setter above.
		/// </summary>
		public IFDBLLJournalParametersContainer JournalParametersContainer
		{
			set
			{
				journalParametersContainer_ = value;
			}

			get
			{
				if (journalParametersContainer_ != null) return journalParametersContainer_;
				// manager_.SessionInfo.PathLayouts is dereferenced here, so reading this property
				// before a manager is set throws.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

				System.String par_entrypoint = String.Empty;
				par_entrypoint = "RALDEVIK";
				// The journal is fixed as a read-only view over the "RALDEVIK" entry point.
				// Every add, edit, open, action, filter, report, search, settings, drop and
				// refresh permission is turned off below.
				journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, par_entrypoint);
				// Setting a property to false here is the only place these permissions are set in
				// this class. The container keeps them for its whole lifetime.
				journalParametersContainer_.AllowAdd = false;
				journalParametersContainer_.AllowOpen = false;
				journalParametersContainer_.AllowEdit = false;
				journalParametersContainer_.AllowDelete = false;
				journalParametersContainer_.AllowAction = false;
				journalParametersContainer_.AllowFilter = false;
				journalParametersContainer_.AllowReport = false;
				journalParametersContainer_.AllowSearch = false;
				journalParametersContainer_.AllowSettings = false;
				journalParametersContainer_.AllowDrop = false;
				journalParametersContainer_.AllowRefresh = false;
				journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO__GENERATED" + "_" + callerID_;
				journalParametersContainer_.JournalName = "Медико-экономический отчёт";
				// The journal layout helper supplies both the layout file and the extra-properties
				// file, and the filter-data helper supplies the filter-data file.
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

				IFDJournalParameterColumn column = null;
				string strTranslatedColumnText = String.Empty;
				// If GetString throws, the empty catch leaves strTranslatedColumnText at its
				// previous value. A blank or whitespace result is replaced by the fixed caption.
				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_QUAVEVIA_Ref.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Медицинская организация";} }
				catch {}
				// Every reference column of type GalbeTec gets a DocumentTypeName. Every FieldRow
				// column gets both DocumentTypeName and RowTypeName. Every FieldEnum column gets
				// an EnumName. A new column of one of these types needs the same attributes.
				column = journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(GalbeTec));
				column.CustomAttributeSet("DocumentTypeName", (object) "QUAVEVIA");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsSummary.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Сводный отчёт";} }
				catch {}
				// The Boolean-like columns are declared as FieldEnum with DbType.String and string
				// sorting, not as bool.
				column = journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "Boolean");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_Year.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Год";} }
				catch {}
				// Year and WeekNumber sort as numbers, while FinishedDT, CreatedDT and DateOn sort
				// as dates. All other columns sort as strings.
				column = journalParametersContainer_.AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty, System.Data.DbType.Int64, typeof(FieldInterval));

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_Quarter.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Квартал";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "Quarter");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_FinishedDT.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Дата и время завершения";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(FieldDateTime));

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_CreatedDT.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Дата и время создания";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(FieldDateTime));

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_PrivoNexRef.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Отчёт (шаблон)";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(GalbeTec));
				column.CustomAttributeSet("DocumentTypeName", (object) "PRIVONEX");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_Month.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Месяц";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "Months");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_ApproverRef.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Текущее утверждение";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldRow));
				column.CustomAttributeSet("DocumentTypeName", (object) "STDAccount");
				column.CustomAttributeSet("RowTypeName", (object) "STDAcc_Account");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_CreatedBy.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Создал";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldRow));
				column.CustomAttributeSet("DocumentTypeName", (object) "STDAccount");
				column.CustomAttributeSet("RowTypeName", (object) "STDAcc_Account");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_ReportType.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Тип периода отчётности";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "RaldeVikInterval");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsSigned.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Подписан";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "Boolean");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_DateOn.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Дата отчётности";} }
				catch {}
				// DateOn uses FieldDate, while FinishedDT and CreatedDT use FieldDateTime. All
				// three sort as dates.
				column = journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(FieldDate));

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsDelegated.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Для подведомственной организации";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "Boolean");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_DelegateApproverDRAROLIO.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Утверждающая организация";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(GalbeTec));
				column.CustomAttributeSet("DocumentTypeName", (object) "QUAVEVIA");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_ReportTypeRef.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Тип отчёта";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldRow));
				column.CustomAttributeSet("DocumentTypeName", (object) "SELTARA");
				column.CustomAttributeSet("RowTypeName", (object) "SELTARA");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsYearSummary.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Дополнительный годовой отчёт";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "Boolean");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_TagComment.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Примечание";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldString));

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsSubSummary.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Является сборным с подведомственных";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "Boolean");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_IsCalculated.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Расчётная форма";} }
				catch {}
				column = journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
				column.CustomAttributeSet("EnumName", (object) "Boolean");

				try { strTranslatedColumnText = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO__GENERATED_WeekNumber.HeaderText"); if(String.IsNullOrWhiteSpace(strTranslatedColumnText)) {strTranslatedColumnText = "Неделя №";} }
				catch {}
				// WeekNumber is the 21st and last journal column. Each of the 21 columns gets
				// exactly one view column mapping below.
				column = journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty, System.Data.DbType.Int64, typeof(FieldInt));

				IFDFilter filter_viewRALDEVIK_INFO = null;
				// The journal has exactly one source, so RefreshData takes its single-source path
				// and does not merge tables.
				journalParametersContainer_.AddSource("viewRALDEVIK_INFO", filter_viewRALDEVIK_INFO);
				// Each journal column is mapped to the column of the same name in
				// viewRALDEVIK_INFO. renameSourceColumns and checkFilter4View read these mappings
				// to translate between journal and view names.
				journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
				journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
				journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
				journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
				journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
				journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
				journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
				journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
				journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
				journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
				journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
				journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
				journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
				journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
				journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
				journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
				journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
				journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
				journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
				journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
				journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
				return journalParametersContainer_;
			}
		}

		/// <summary>
		/// This field is set by the constructor and the Manager setter. All data reads and status
		/// queries go through it.
		/// </summary>
		protected IDocumentManager manager_ = null;
		protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
		protected LayoutHelper layoutHelper_ = null;
		protected LayoutHelper layoutHelper_FilterData_ = null;
		protected string callerID_ = String.Empty;
		protected IFDFilter current_filter_ = null;
		protected IFDFilter mandatonary_filter_ = null;
		/// <summary>
		/// This is the cached result of the last successful RefreshData. It stays null until then,
		/// or for good when the journal has no sources.
		/// </summary>
		protected DataView dataSource_ = null;
		protected bool was_first_load_ = false;
		protected bool initialized_ = false;
		/// <summary>
		/// DateTime.MinValue means nothing has been read yet, so any reported change time later
		/// than that makes IsNeedRefresh true.
		/// </summary>
		protected DateTime lastDataRead_ = DateTime.MinValue;

		public JournalManager(IDocumentManager manager)
		{
			manager_ = manager;
		}

		/// <summary>
		/// For each source this combines the source's MandatoryFilter, then mandatonary_filter_,
		/// then current_filter_. It asks manager_ for view info, sums Count and keeps the latest
		/// Changed. Unlike RefreshData it does not include source.Value.Filter and does not rename
		/// filter fields for the view. Example: two sources reporting counts 5 and 7 give Count 12,
		/// and Changed is the later of their two times.
		/// </summary>
		public IViewStatusInfo GetJournalStatusInfo()
		{
			// This starts as unsupported with a count of zero, and that is what callers get if
			// initialization fails.
			var infoJournalResult = new ViewStatusInfo() { StatusInfo = ViewStatusInfo_enum.unsupported, Count = 0 };
			if (!initialized_) Init();
			if (!initialized_) return infoJournalResult;
			foreach (var source in JournalParametersContainer.Sources)
			{
				IFDFilter fdFilter = null;

				// The three branches cover each pairing of source and journal mandatory filters.
				// When both are null, fdFilter stays null and only current_filter_ can supply a
				// filter.
				if (source.Value.MandatoryFilter == null && mandatonary_filter_ != null)
				{
					// Copies are taken so that AddFilterGroup below does not append to the stored
					// filters.
					fdFilter = mandatonary_filter_.Copy();
				}
				else if (source.Value.MandatoryFilter != null && mandatonary_filter_ == null)
				{
					fdFilter = source.Value.MandatoryFilter.Copy();
				}
				else if (source.Value.MandatoryFilter != null && mandatonary_filter_ != null)
				{
					fdFilter = source.Value.MandatoryFilter.Copy();
					fdFilter.AddFilterGroup(mandatonary_filter_);
				}

				if (fdFilter == null && current_filter_ != null)
				{
					fdFilter = current_filter_.Copy();
				}
				else if (fdFilter != null && current_filter_ != null)
				{
					fdFilter.AddFilterGroup(current_filter_);
				}
				var result = manager_.GetViewInfo(source.Key, fdFilter);
				// A nonzero status from any source is returned as it is, which drops the counts
				// gathered so far. Later sources are not queried.
				if (result.StatusInfo != 0)
				{
					return result;
				}

				infoJournalResult.Count += result.Count;
				if (infoJournalResult.Changed < result.Changed)
				{
					infoJournalResult.Changed = result.Changed;
				}
				// After the loop the status is that of the last source, which passed the nonzero
				// check. With no sources the initial unsupported result with Count 0 is returned.
				infoJournalResult.StatusInfo = result.StatusInfo;
			}
			return infoJournalResult;
		}

		/// <summary>
		/// Returns null if initialization fails. If the data has never been read, the first get
		/// triggers RefreshData(false), and a failed read leaves it null so the next get tries
		/// again.
		/// </summary>
		public DataView DataSource
		{
			get
			{
				if (!initialized_) Init();
				if (!initialized_) return null;
				if (dataSource_ == null) RefreshData();
				return dataSource_;
			}
		}

		/// <summary>
		/// When force is false and a cached view exists, IsNeedRefresh decides whether to skip the
		/// read. Making that decision queries the manager for view info, so even a cache hit makes
		/// a status call. The method returns true both on a cache hit and after a successful read.
		/// </summary>
		public bool RefreshData(bool force)
		{
			var result = false;
			DataView ds = null;
			if (!initialized_) Init();
			if (!initialized_) return false;
			if (!force)
				if (dataSource_ != null && !IsNeedRefresh)
					return true;

			try
			{
				// The start time is taken before any view is read, so changes made during the read
				// have a Changed value after lastDataRead_ and trigger the next refresh.
				DateTime readStart = DateTime.Now;

				foreach (var source in journalParametersContainer_.Sources)
				{
					// добавляем загрузку фильтра для вью из файла настроек
					IFDFilter journal_filter = null;
					
					// The source's own filters are added only when they are non-empty. A group
					// that would still be empty is dropped, so GetView can receive a null filter.
					if((source.Value.Filter != null && !source.Value.Filter.IsEmpty) || 
						(source.Value.MandatoryFilter != null && !source.Value.MandatoryFilter.IsEmpty))
					{
						journal_filter = new FDFilter();
						if (source.Value.MandatoryFilter != null && !source.Value.MandatoryFilter.IsEmpty)
							journal_filter.AddFilterGroup(source.Value.MandatoryFilter);
						if (source.Value.Filter != null && !source.Value.Filter.IsEmpty)
							journal_filter.AddFilterGroup(source.Value.Filter);

						if (journal_filter.IsEmpty) journal_filter = null;
					}

					if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
					{
						var filter_copied = mandatonary_filter_.Copy();
						// The copy, not the stored filter, has its field names translated to this
						// view's column names. The journal-level filters therefore keep journal
						// names for the next source and the next refresh.
						checkFilter4View(source.Value.Name, filter_copied);
						if (journal_filter == null) journal_filter = filter_copied;
						else journal_filter.AddFilterGroup(filter_copied);
					}
					if (current_filter_ != null && !current_filter_.IsEmpty)
					{
						var filter_copied = current_filter_.Copy();
						checkFilter4View(source.Value.Name, filter_copied);
						if (journal_filter == null) journal_filter = filter_copied;
						else journal_filter.AddFilterGroup(filter_copied);
					}

					// MaxChanged is stamped before the view is read.
					source.Value.MaxChanged = DateTime.Now;
					source.Value.DataSource = manager_.GetView(source.Value.Name, journal_filter);
					// Result columns are renamed from view names to journal names after each read.
					// The merge below then lines up columns by their journal names.
					renameSourceColumns(source.Value);
				}

				// With one source its DataView is used as it is. With several, the first source's
				// table is the base, and the others are merged into it, so that source's table is
				// changed in place.
				if (journalParametersContainer_.Sources.Count == 1)
					ds = journalParametersContainer_.Sources.First().Value.DataSource;
				else
				{
					foreach (var source in journalParametersContainer_.Sources)
					{
						if (ds == null)
						{
							ds = source.Value.DataSource;
						}
						else
						{
							// preserveChanges false lets incoming rows replace matching ones, and
							// MissingSchemaAction.Add adds columns that the base table lacks.
							ds.Table.Merge(source.Value.DataSource.Table, false, MissingSchemaAction.Add);
						}
					}
				}

				// dataSource_ and lastDataRead_ change only after every source has been read. If
				// an exception occurs, both keep their old values, but sources read before the
				// failure already hold new DataSource tables.
				dataSource_ = ds;
				lastDataRead_ = readStart;

				result = true;
			}

			catch (Exception exc)
			{
				// Failures are only written to debug output. The caller sees them only through the
				// false return value.
				System.Diagnostics.Debug.WriteLine(exc.Message);
			}

			return result;
		}

		/// <summary>
		/// For each journal column mapped to this source, the view column is renamed to its
		/// RenamedName when the returned table contains it. Mappings whose view column is absent
		/// are skipped without error. Nothing happens when the source or its data is null.
		/// </summary>
		protected void renameSourceColumns(IFDJournalParameterSource journal_source)
		{
			if (journal_source != null && journal_source.DataSource != null)
			{
				foreach (var column in journalParametersContainer_.Columns)
				{
					if (column.Value.ViewColumns.ContainsKey(journal_source.Name))
					{
						if (journal_source.DataSource.Table.Columns.Contains(column.Value.ViewColumns[journal_source.Name].Name))
						{
							journal_source.DataSource.Table.Columns[column.Value.ViewColumns[journal_source.Name].Name].ColumnName = column.Value.ViewColumns[journal_source.Name].RenamedName;
						}
					}
				}
			}
		}

		/// <summary>
		/// This rewrites each filter condition's left value from a journal column name to this
		/// view's column name and recurses into child groups. An "_ID" suffix is stripped before
		/// the lookup and added back after. Example: if journal column Year mapped to a view column
		/// named Y, a condition on "Year_ID" would become "Y_ID". Conditions whose names match no
		/// journal column, or no mapping for this view, are left unchanged.
		/// </summary>
		protected void checkFilter4View(string view_name, IFDFilterGroup copied)
		{
			if (journalParametersContainer_ != null)
			{
				foreach (var fi in copied.Filters)
				{
					string colName = fi.Left_value as string;
					bool flagId = false;
					if (colName.EndsWith("_ID"))
					{
						flagId = true;
						colName = colName.Substring(0, colName.Length - "_ID".Length);
					}
					if (journalParametersContainer_.Columns.ContainsKey(colName) &&
						journalParametersContainer_.Columns[colName].ViewColumns.ContainsKey(view_name))
					{
						// The left value is rewritten only when the view name differs. With the
						// same-name mappings built above, conditions keep their names.
						if (journalParametersContainer_.Columns[colName].ViewColumns[view_name].Name != colName)
						{
							fi.Left_value = journalParametersContainer_.Columns[colName].ViewColumns[view_name].Name;
							if (flagId) fi.Left_value += "_ID";
						}
					}
				}
				foreach (var gfi in copied.ChildGroups)
				{
					checkFilter4View(view_name, gfi);
				}
			}
		}

		/// <summary>
		/// The parameterless overload reuses the cached data when IsNeedRefresh is false.
		/// </summary>
		public bool RefreshData()
		{
			return RefreshData(false);
		}

		/// <summary>
		/// Флаг, информирующий о том, требуется ли в данный момент обновить данные журнала 
		/// </summary>
		/// <returns>Ложь, если данные не требуют обновления</returns>
		public bool IsNeedRefresh
		{
			get
			{
				// Each call queries the manager for every source. When status info could not be
				// built, or a source reports an error, the Changed value of that early result is
				// what gets compared.
				var result = GetJournalStatusInfo();
				if (result.Changed > lastDataRead_)
				{
					result = null;
					return true;
				}
				result = null;
				return false;
			}
		}

		/// <summary>
		/// Менеджер для доступа к ресурсам журнала
		/// </summary>
		/// <returns>IResourceManager</returns>
		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				// Column captions are looked up in this resource set under keys of the form
				// "journal_viewRALDEVIK_INFO__GENERATED_<column>.HeaderText".
				return BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO__GENERATED.Properties.Resources.ResourceManager;
			}
		}
	}
}
