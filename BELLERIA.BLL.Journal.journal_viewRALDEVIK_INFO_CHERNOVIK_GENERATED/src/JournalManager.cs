/*
 * Defines a read-only journal over the view viewRALDEVIK_INFO, loads its rows through the document
 * manager, and reports when those rows are stale. The JournalParametersContainer getter builds the
 * column, source and view-column description on first access and caches it. Init, DataSource,
 * RefreshData and GetJournalStatusInfo all go through it first. RefreshData combines each source's
 * own filters with the mandatory and current filters, renames filter columns for the view, reads
 * the view, renames its columns, and merges several sources into one DataView. IsNeedRefresh
 * compares the newest Changed time from GetJournalStatusInfo with lastDataRead_, which lets a
 * non-forced refresh keep cached data when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Diagnostics;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED
{

    /// <summary>
    /// All state lives in the protected fields below. The container, the layout helpers and the
    /// cached DataView are built on demand rather than in the constructor, so the manager must be
    /// set before any of them is first used.
    /// </summary>
    public class JournalManager : IBLLJournalManager
    {
        /// <summary>
        /// Used for layout paths, view reads and view status. The container receives the value
        /// current when it is built, so replacing the manager afterwards does not change the
        /// manager the cached container was given.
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
        /// Stored as given and combined with each source's filters on every read and every status
        /// query, so a new value affects the next call without rebuilding the container.
        /// </summary>
        public BELLERIA.IFDFilter MandatoryFilter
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
        /// Setting it does not reload anything by itself. A caller that needs the new filter
        /// applied at once can call RefreshData(true), which skips the staleness check.
        /// </summary>
        public BELLERIA.IFDFilter CurrentFilter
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
        /// Reading JournalParametersContainer builds and caches the journal definition as a side
        /// effect. The getter returns either the cache or a new container, so in practice
        /// initialized_ becomes true on the first call, and an exception inside the build (for
        /// example a null manager_) propagates out of Init.
        /// </summary>
        protected void Init()
        {
            IFDBLLJournalParametersContainer pc = JournalParametersContainer;
            if (pc != null)
                initialized_ = true;
        }
        
        /// <summary>
        /// Holds the start time of the last successful RefreshData and is DateTime.MinValue before
        /// that. Setting it back to MinValue makes IsNeedRefresh report true whenever any view
        /// reports a later Changed time.
        /// </summary>
        public DateTime LastDataRead
        {
            get {
                return lastDataRead_;
            }
            set
            {
                lastDataRead_ = value;
            }
        }
        /// <summary>
        /// Suffix that gives each caller its own code name and layout files.
        /// </summary>
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                callerID_ = value;
                // callerID_ is assigned before this check, so if the container does not exist yet
                // the getter builds it with the new suffix, the EndsWith test passes, and nothing
                // else runs. Example: an empty ID yields a code name ending in "_", which
                // EndsWith("_") accepts. Switching from "A" to "B" fails the test on "..._A" and
                // rebuilds the layout helpers for "..._B".
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // The container's three settings file names have to follow the new helpers.
                    // Without this, the container would keep the previous caller's file names
                    // while its code name already shows the new suffix.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }
        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // The cached container is reused until the setter replaces it. Setting null makes
                // the next get rebuild everything, including new layout helpers built from the
                // current callerID_.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;
                // The helpers are created before the container because the settings file names
                // assigned below are read from them. Both helpers use the same
                // prefix-plus-callerID name that CallerID's setter later checks with EndsWith.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);


            string documentType = string.Empty;
            documentType = "RALDEVIK";

            // After construction, every IFDJournalPermissions flag set here (add, open, edit,
            // delete, action, filter, report, search, settings, drop and refresh) is switched off.
            // The journal definition therefore grants none of these operations.
            journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, documentType);

            ((IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowAction = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowReport = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowSearch = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;

            ((IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;

            // Must stay the same prefix-plus-callerID string used for the layout helpers, because
            // CallerID's setter decides whether to rebuild by testing this name's ending.
            journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_" + callerID_;
            journalParametersContainer_.JournalName = "Медико-экономический отчёт:  'Черновик'";
            journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
            journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
            journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;


            // Holds the column most recently returned by AddJournalColumn, so each following
            // CustomAttributeSet call applies to that column only.
            IFDJournalParameterColumn jc = null;

            string rm = string.Empty;
            // Each column block repeats the same steps. It looks up a resource string keyed by
            // column name plus ".HeaderText" into rm and substitutes a literal when the result is
            // null or blank. The empty catch means a failing resource lookup cannot stop the
            // journal from being built.
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_PrivoNexRef.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Отчёт (шаблон)"; }

            }
            catch {}
            // The first argument is the key that checkFilter4View and renameSourceColumns look up
            // in the Columns collection. It must match the first argument of the corresponding
            // AddViewColumn call below, or the column is neither renamed on load nor remapped in
            // filters.
            jc = journalParametersContainer_.AddJournalColumn("PrivoNexRef", "Отчёт (шаблон)", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(GalbeTec));
            // Attributes are stored on the column object just returned. For GalbeTec columns the
            // only attribute set is DocumentTypeName, here PRIVONEX.
            jc.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_CreatedDT.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Дата и время создания"; }

            }
            catch {}
            // Several columns carry a sort type: as dates for CreatedDT, FinishedDT and DateOn,
            // and as numbers for Year and WeekNumber.
            jc = journalParametersContainer_.AddJournalColumn("CreatedDT", "Дата и время создания", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(FieldDateTime));
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_ApproverRef.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Текущее утверждение"; }

            }
            catch {}
            // FieldRow columns set both DocumentTypeName and RowTypeName. ApproverRef and
            // CreatedBy use the same STDAccount / STDAcc_Account pair.
            jc = journalParametersContainer_.AddJournalColumn("ApproverRef", "Текущее утверждение", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldRow));
            jc.CustomAttributeSet("DocumentTypeName", "STDAccount");
            jc.CustomAttributeSet("RowTypeName", "STDAcc_Account");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsSummary.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Сводный отчёт"; }

            }
            catch {}
            // FieldEnum columns name their enum through EnumName and are declared as DbType.String
            // with string sorting. IsSummary, IsDelegated, IsSigned, IsYearSummary, IsSubSummary
            // and IsCalculated all use Boolean.
            jc = journalParametersContainer_.AddJournalColumn("IsSummary", "Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "Boolean");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_FinishedDT.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Дата и время завершения"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("FinishedDT", "Дата и время завершения", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(FieldDateTime));
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Month.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Месяц"; }

            }
            catch {}
            // Month is an enum column of type Months held as a string, unlike Year and WeekNumber,
            // which are Int64 columns sorted numerically.
            jc = journalParametersContainer_.AddJournalColumn("Month", "Месяц", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "Months");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_QUAVEVIA_Ref.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Медицинская организация"; }

            }
            catch {}
            // QUAVEVIA_Ref and DelegateApproverDRAROLIO both point at the QUAVEVIA document type
            // through GalbeTec fields.
            jc = journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref", "Медицинская организация", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(GalbeTec));
            jc.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Quarter.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Квартал"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("Quarter", "Квартал", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "Quarter");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_Year.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Год"; }

            }
            catch {}
            // Year uses FieldInterval with DbType.Int64, so the value reaches the grid as a 64-bit
            // integer rather than as text.
            jc = journalParametersContainer_.AddJournalColumn("Year", "Год", ColumnSortType.AsNumeric, true, false, string.Empty, System.Data.DbType.Int64, typeof(FieldInterval));
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_CreatedBy.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Создал"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldRow));
            jc.CustomAttributeSet("DocumentTypeName", "STDAccount");
            jc.CustomAttributeSet("RowTypeName", "STDAcc_Account");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_DateOn.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Дата отчётности"; }

            }
            catch {}
            // DateOn uses FieldDate where CreatedDT and FinishedDT use FieldDateTime, though all
            // three are declared DbType.DateTime with date sorting.
            jc = journalParametersContainer_.AddJournalColumn("DateOn", "Дата отчётности", ColumnSortType.AsDate, true, false, string.Empty, System.Data.DbType.DateTime, typeof(FieldDate));
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_ReportType.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Тип периода отчётности"; }

            }
            catch {}
            // ReportType and ReportTypeRef are separate columns: the first is an enum of type
            // RaldeVikInterval, the second a FieldRow reference to SELTARA.
            jc = journalParametersContainer_.AddJournalColumn("ReportType", "Тип периода отчётности", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "RaldeVikInterval");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_DelegateApproverDRAROLIO.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Утверждающая организация"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO", "Утверждающая организация", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(GalbeTec));
            jc.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsDelegated.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Для подведомственной организации"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("IsDelegated", "Для подведомственной организации", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "Boolean");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsSigned.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Подписан"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("IsSigned", "Подписан", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "Boolean");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_ReportTypeRef.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Тип отчёта"; }

            }
            catch {}
            // The same name, SELTARA, serves as both the document type and the row type of this
            // reference.
            jc = journalParametersContainer_.AddJournalColumn("ReportTypeRef", "Тип отчёта", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldRow));
            jc.CustomAttributeSet("DocumentTypeName", "SELTARA");
            jc.CustomAttributeSet("RowTypeName", "SELTARA");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsYearSummary.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Дополнительный годовой отчёт"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("IsYearSummary", "Дополнительный годовой отчёт", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "Boolean");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_TagComment.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Примечание"; }

            }
            catch {}
            // TagComment is the only FieldString column and carries no custom attributes.
            jc = journalParametersContainer_.AddJournalColumn("TagComment", "Примечание", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldString));
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsSubSummary.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Является сборным с подведомственных"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("IsSubSummary", "Является сборным с подведомственных", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "Boolean");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_IsCalculated.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Расчётная форма"; }

            }
            catch {}
            jc = journalParametersContainer_.AddJournalColumn("IsCalculated", "Расчётная форма", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(FieldEnum));
            jc.CustomAttributeSet("EnumName", "Boolean");
            try
            {
                rm = JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED_WeekNumber.HeaderText");
                if (string.IsNullOrWhiteSpace(rm))
                { rm = "Неделя №"; }

            }
            catch {}
            // WeekNumber is the last of the twenty-one journal columns, and each one gets a
            // matching AddViewColumn entry below.
            jc = journalParametersContainer_.AddJournalColumn("WeekNumber", "Неделя №", ColumnSortType.AsNumeric, true, false, string.Empty, System.Data.DbType.Int64, typeof(FieldInt));
            IFDFilter filter = null;
            // The journal has a single source. Its filter is an equality test of Document_StatusID
            // against a fixed Guid. The assignment inside the call also leaves that filter in the
            // local variable, which is not used afterwards.
            journalParametersContainer_.AddSource("viewRALDEVIK_INFO", filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(filter, "Document_StatusID", FDFilter_operand.equal, new Guid("5ee359a6-8cc4-496a-a2e3-8eb708260949")));
            // Each journal column maps to a same-named column of viewRALDEVIK_INFO.
            // renameSourceColumns and checkFilter4View walk these mappings by view name, so the
            // view name here must equal the source's Name.
            journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef");
            journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT");
            journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef");
            journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary");
            journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT");
            journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month");
            journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref");
            journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter");
            journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year");
            journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy");
            journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn");
            journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType");
            journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO");
            journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated");
            journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned");
            journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef");
            journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary");
            journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment");
            journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary");
            journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated");
            journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber");
            return journalParametersContainer_;
            }
            set
            {
                journalParametersContainer_ = value;
            }
        }

        protected IDocumentManager manager_ = null;
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;
        protected string callerID_ = string.Empty;
        protected IFDFilter current_filter_ = null;
        protected IFDFilter mandatonary_filter_ = null;
        /// <summary>
        /// Null means not yet loaded or the last attempt failed. DataSource triggers a load while
        /// it is null.
        /// </summary>
        protected DataView dataSource_ = null;
        protected bool was_first_load_ = false;
        protected bool initialized_ = false;
        protected DateTime lastDataRead_ = DateTime.MinValue;
        /// <summary>
        /// Only stores the manager. The container, layout helpers and data are created lazily on
        /// first use of JournalParametersContainer, CallerID, DataSource or a refresh.
        /// </summary>
        public JournalManager(IDocumentManager manager)
        {
            manager_ = manager;
        }

        /// <summary>
        /// Sums the row counts of all sources and keeps the latest Changed time among them. The
        /// first source whose status is not succed is returned as-is, so its count replaces the
        /// partial total. When no sources exist, the result stays unsupported with a count of zero.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            ViewStatusInfo result = new ViewStatusInfo();
            result.StatusInfo = ViewStatusInfo_enum.unsupported;
            result.Count = 0;
            // Init builds the container if needed. The second check returns the unsupported,
            // zero-count result when initialization did not succeed.
            if (!initialized_)
                Init();
            if (!initialized_)
                return result;

            foreach (KeyValuePair<string, IFDJournalParameterSource> js in JournalParametersContainer.Sources)
            {
                IFDFilter filter = null;
                // The mandatory parts are combined as follows. Neither present gives no filter.
                // Only one present gives a copy of it. Both present give a copy of the source's
                // filter with the manager-level filter added as a group.
                if (js.Value.MandatoryFilter == null && mandatonary_filter_ != null)
                {
                    filter = mandatonary_filter_.Copy();
                }
                else if (js.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    filter = js.Value.MandatoryFilter.Copy();
                }
                else if (js.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    filter = js.Value.MandatoryFilter.Copy();
                    filter.AddFilterGroup(mandatonary_filter_);
                }

                // The current filter is layered on last. Alone it is copied. Otherwise it is added
                // as a group to the filter built above.
                if (filter == null && current_filter_ != null)
                {
                    filter = current_filter_.Copy();
                }
                else if (filter != null && current_filter_ != null)
                {
                    filter.AddFilterGroup(current_filter_);
                }

                IViewStatusInfo view_status_info = manager_.GetViewInfo(js.Key, filter);
                if (view_status_info.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return view_status_info;
                }
                // Counts add across sources and Changed keeps the maximum. Example: sources
                // reporting 3 rows at 10:00 and 5 rows at 10:05 give Count 8 and Changed 10:05.
                result.Count += view_status_info.Count;
                if (result.Changed < view_status_info.Changed)
                {
                    result.Changed = view_status_info.Changed;
                }
                // This can only be succed here, because any other status has already returned. It
                // replaces the initial unsupported once at least one source succeeds.
                result.StatusInfo = view_status_info.StatusInfo;
            }

            return result;
        }
        /// <summary>
        /// Loads once through RefreshData(false) while the cache is empty. When data is cached it
        /// returns that data without checking IsNeedRefresh, so callers must refresh explicitly to
        /// see newer rows. If loading fails, it returns null and retries on the next access.
        /// </summary>
        public DataView DataSource
        {
            get
            {
                if (!initialized_)
                    Init();
                if (!initialized_)
                    return null;

                if (dataSource_ == null)
                    RefreshData(false);
                return dataSource_;
            }
        }
        /// <summary>
        /// With force false, cached data is kept when IsNeedRefresh reports no change. With force
        /// true, the views are always reread. The result is true on success or when the cache was
        /// kept, and false on failure or when the manager is not initialized.
        /// </summary>
        public bool RefreshData(bool force)
        {
            bool result = false;
            DataView rds = null;
            
            if (!initialized_)
                Init();
            if (!initialized_)
                return false;
            
            // The staleness check calls GetJournalStatusInfo, which queries every source view, so
            // even a refresh that keeps the cache costs one status query per source.
            if (!force)
                if (dataSource_ != null && !IsNeedRefresh)
                    return true;

            try 
	        {
                // The read time is taken before the views are read, not after, and kept in
                // lastDataRead_ once they have loaded. IsNeedRefresh compares the view's Changed
                // time against that value, so a change made during the read still triggers the
                // next refresh.
                DateTime readStart = DateTime.Now;

                // Uses the field directly, which is safe because Init has already built the
                // container through its getter.
                foreach (KeyValuePair<string, IFDJournalParameterSource> js in journalParametersContainer_.Sources)
                {
                    IFDFilter filter = null;
                    // The source's own filters go into a fresh FDFilter, mandatory part first.
                    // Empty or null parts are skipped, and a result that is still empty becomes
                    // null so the view is read without a filter object.
                    if (
                        (js.Value.Filter != null && !js.Value.Filter.IsEmpty) ||
                        (js.Value.MandatoryFilter != null && !js.Value.MandatoryFilter.IsEmpty) )
                    {
                        filter = new FDFilter();
                        if (js.Value.MandatoryFilter != null && !js.Value.MandatoryFilter.IsEmpty)
                            filter.AddFilterGroup(js.Value.MandatoryFilter);
                        if (js.Value.Filter != null && !js.Value.Filter.IsEmpty)
                            filter.AddFilterGroup(js.Value.Filter);
                        if (filter.IsEmpty)
                            filter = null;
                    }

                    // The manager-level filters are copied before checkFilter4View renames their
                    // columns for this view. The stored MandatoryFilter and CurrentFilter
                    // therefore keep journal column names for the next source and the next
                    // refresh.
                    if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
                    {
                        IFDFilter copied = mandatonary_filter_.Copy();
                        checkFilter4View(js.Value.Name, copied);
                        if (filter == null)
                            filter = copied;
                        else
                            filter.AddFilterGroup(copied);
                    }
                    if (current_filter_ != null && !current_filter_.IsEmpty)
                    {
                       IFDFilter copied = current_filter_.Copy();
                       checkFilter4View(js.Value.Name, copied);
                        if (filter == null)
                            filter = copied;
                        else
                            filter.AddFilterGroup(copied);
                    }

                    // MaxChanged is stamped before the view is fetched, and the new DataView is
                    // stored on the source object itself.
                    js.Value.MaxChanged = DateTime.Now;
                    js.Value.DataSource = manager_.GetView(js.Value.Name, filter);
                    // Renaming happens right after loading, before any merge, so every source
                    // table uses the journal's column names when tables are combined.
                    renameSourceColumns(js.Value);
                }

                // With one source its DataView is used as is. With several, the first source's
                // view becomes the result, and every later table is merged into its table.
                if (journalParametersContainer_.Sources.Count == 1)
                    rds = journalParametersContainer_.Sources.First().Value.DataSource;
                else
                {
                    foreach (KeyValuePair<string, IFDJournalParameterSource> js in journalParametersContainer_.Sources)
                    {
                        if (rds == null)
                        {
                            rds = js.Value.DataSource;
                        }
                        else
                        {
                            // DataTable.Merge with MissingSchemaAction.Add adds columns the first
                            // table lacks. Rows whose primary key matches are merged and the rest
                            // are appended, so the first source's table is modified in place.
                            rds.Table.Merge(js.Value.DataSource.Table, false, MissingSchemaAction.Add);
                        }
                    }

                }
                dataSource_ = rds;
                // The start time, not the finish time, is stored, for the reason given above.
                lastDataRead_ = readStart;
                result = true;
	        }
	        catch (Exception ex)
	        {
		        // Any failure is only written to debug output, and false is returned. dataSource_
		        // and lastDataRead_ keep their previous values, but sources read before the
		        // failure keep their new DataSource and MaxChanged.
		        Debug.WriteLine(ex.Message);
	        }
            return result;
        }

        /// <summary>
        /// For each journal column mapped to this source's view, it renames the loaded table column
        /// from its view name to the mapping's RenamedName. A null source, a source without data,
        /// or a view column missing from the table is skipped without error.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source != null && journal_source.DataSource != null)
            {
                foreach (KeyValuePair<string, IFDJournalParameterColumn> jc in journalParametersContainer_.Columns)
                {
                    if (jc.Value.ViewColumns.ContainsKey(journal_source.Name))
                    {
                        if (journal_source.DataSource.Table.Columns.Contains(jc.Value.ViewColumns[journal_source.Name].Name))
                        {
                            journal_source.DataSource.Table.Columns[jc.Value.ViewColumns[journal_source.Name].Name].ColumnName = jc.Value.ViewColumns[journal_source.Name].RenamedName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites each filter item's Left_value from the journal column name to the column name
        /// used by the given view, then recurses into child groups. A trailing "_ID" is removed for
        /// the lookup and appended again. Example: "ApproverRef_ID" is looked up as ApproverRef,
        /// and if that column's view name were "Approver", the item would become "Approver_ID".
        /// Unknown columns, and names that already match, are left unchanged.
        /// </summary>
        protected void checkFilter4View(string view_name, IFDFilterGroup copied)
        {
            if (journalParametersContainer_ != null)
            {
                foreach (IFDFilterItem fi in copied.Filters)
                {
                    string columnName = fi.Left_value;
                    bool isRef = false;
                    if (columnName.EndsWith("_ID"))
                    {
                        isRef = true;
                        columnName = columnName.Substring(0, columnName.Length - "_ID".Length);
                    }
                    if (journalParametersContainer_.Columns.ContainsKey(columnName))
                    {
                        if (journalParametersContainer_.Columns[columnName].ViewColumns.ContainsKey(view_name))
                        {
                            if (journalParametersContainer_.Columns[columnName].ViewColumns[view_name].Name != columnName)
                            {
                                fi.Left_value = journalParametersContainer_.Columns[columnName].ViewColumns[view_name].Name;
                                if (isRef)
                                    fi.Left_value += "_ID";
                            }
                        }
                    }
                }
                foreach (IFDFilterGroup fg in copied.ChildGroups)
                {
                    checkFilter4View(view_name, fg);
                }

            }
        }

        /// <summary>
        /// Same as RefreshData(false): reload only when nothing is cached or the views report a
        /// change.
        /// </summary>
        public bool RefreshData()
        {
            return RefreshData(false);
        }
        public bool IsNeedRefresh
        {
            get
            {
                // Stale means the newest Changed time is strictly later than the start of the last
                // successful read; an equal time counts as fresh. A failing status returned early
                // by GetJournalStatusInfo is compared by its Changed time in the same way.
                IViewStatusInfo vsi = GetJournalStatusInfo();
                if (vsi.Changed > lastDataRead_)
                {
                    vsi = null;
                    return true;
                }
                else
                {
                    vsi = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Resources compiled into this project. The column builder looks up header texts here
        /// under keys made of the journal prefix, the column name and ".HeaderText".
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED.Properties.Resources.ResourceManager;
            }
        }
    }
}
