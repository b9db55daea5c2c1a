/*
 * Builds and serves a read-only journal over legal-entity records, with twelve columns drawn from
 * one view source named "viewSTDLegalEntityMain". JournalParametersContainer builds its definition
 * lazily on first read: the columns, the view-column mappings, layout file names and permissions,
 * all of which are switched off. Init, GetJournalStatusInfo, DataSource and RefreshData all go
 * through that getter first, so the IDocumentManager passed to the constructor must be set before
 * any of them runs. RefreshData joins the source, mandatory and current filters, asks the manager
 * for each view, renames the columns and caches the result in dataSource_. IsNeedRefresh compares
 * the manager's latest change time with the start time of the last successful read, so
 * RefreshData(false) reloads only when the view reports newer changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELLERIA;
using BELLERIA.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewSTDLegalEntityMain__GENERATED
{
    public class JournalManager: IBLLJournalManager
    {
        #region [ члены доступа ]

        /// <summary>
        /// Replacing the manager does not rebuild a container or layout helpers already created,
        /// because those read manager_.SessionInfo only when they are built.
        /// </summary>
        public IDocumentManager Manager
        {
            get { return this.manager_; }
            set { this.manager_ = value; }
        }

        /// <summary>
        /// Extra filter that GetJournalStatusInfo and RefreshData add to every source's own
        /// filters. It is copied per source rather than modified in place.
        /// </summary>
        public IFDFilter MandatoryFilter
        {
            get { return this.mandatonary_filter_; }
            set { this.mandatonary_filter_ = value; }
        }

        /// <summary>
        /// User-level filter that both reads add after the mandatory filters; null or empty means
        /// no extra condition.
        /// </summary>
        public IFDFilter CurrentFilter
        {
            get { return this.current_filter_; }
            set { this.current_filter_ = value; }
        }

        /// <summary>
        /// Reading the getter forces the lazy build of the journal definition, and only a non-null
        /// result marks the manager as initialized.
        /// </summary>
        protected void Init()
        {
            var init_test = this.JournalParametersContainer;

            if (init_test != null) this.initialized_ = true;
        }

        /// <summary>
        /// Holds the moment the last successful RefreshData started, not when it finished, so
        /// changes made while rows were being read still count as newer.
        /// </summary>
        public DateTime LastDataRead
        {
            get { return this.lastDataRead_; }
            set { this.lastDataRead_ = value; }
        }

        /// <summary>
        /// A caller id gives each caller its own code name and its own layout and filter settings
        /// files.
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
                // Reading JournalParametersContainer here builds the container first if needed.
                // Setting the id the container already ends with, such as "A" when the code name
                // is "journal_viewSTDLegalEntityMain__GENERATED_A", skips the rebuild below. An
                // empty id also skips it, because the default code name already ends with "_".
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewSTDLegalEntityMain__GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    // Both helpers are recreated with the new code name, so the settings files
                    // written into the container below point at the caller-specific layouts.
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDLegalEntityMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDLegalEntityMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // Keeps the container's three settings file names in step with the helpers
                    // just rebuilt, in the same way the getter sets them when it builds the
                    // container.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        #endregion [ члены доступа ]

        #region [ Поля ]

        /// <summary>
        /// Supplies views, view status and SessionInfo.PathLayouts; it must be non-null before the
        /// container getter runs.
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// Null until the getter builds it; the setter may replace it, and setting null makes the
        /// next read rebuild it.
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        protected string callerID_ = string.Empty;
        protected IFDFilter current_filter_ = null;
        protected IFDFilter mandatonary_filter_ = null;
        /// <summary>
        /// Cached merged result of the last successful RefreshData; null means nothing has been
        /// loaded yet, and DataSource loads it on demand.
        /// </summary>
        protected System.Data.DataView dataSource_ = null;
        protected bool was_first_load_ = false;
        /// <summary>
        /// Set only by Init, and checked before every status or data read.
        /// </summary>
        protected bool initialized_ = false;
        /// <summary>
        /// Starts at DateTime.MinValue, so any real Changed time reported by the manager makes
        /// IsNeedRefresh return true.
        /// </summary>
        protected DateTime lastDataRead_ = DateTime.MinValue;

        #endregion [ Поля ]

        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Later reads return the cached definition, so the columns and permissions below
                // are built once per instance unless the setter replaces the container.
                if (this.journalParametersContainer_ != null) return this.journalParametersContainer_;

                // The layout helpers are keyed by the journal code name plus callerID_, under the
                // session's layout path, and give the container its settings file names.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDLegalEntityMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDLegalEntityMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                string docTypeName = string.Empty;
                docTypeName = @"STDLegalEntity";
                // The container is tied to document type "STDLegalEntity"; right after creation
                // all eleven permission flags are set to false, so the journal allows no add,
                // open, edit, delete, action, filter, report, search, settings, drop or refresh.
                this.journalParametersContainer_ = new FDBLLJournalParametersContainer(this.manager_, docTypeName);

                ((IFDJournalPermissions)this.journalParametersContainer_).AllowAdd = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowOpen = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowEdit = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowDelete = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowAction = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowFilter = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowReport = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowSearch = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowSettings = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowDrop = false;
                ((IFDJournalPermissions)this.journalParametersContainer_).AllowRefresh = false;
                // The CallerID setter checks this name's "_" + callerID_ suffix to decide whether
                // the layouts must be rebuilt.
                this.journalParametersContainer_.CodeName = "journal_viewSTDLegalEntityMain__GENERATED_" + callerID_;
                this.journalParametersContainer_.JournalName = "Основные данные";
                this.journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                this.journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                this.journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                IFDJournalParameterColumn addedColumn = null;
                string headerText = string.Empty;

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityFullName.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"Полное название";
                    }
                }
                catch { }

                // The first argument is the column key that Columns lookups in renameSourceColumns
                // and checkFilter4View use, and the last argument is the field type for the
                // column's values.
                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityFullName", @"Полное название", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityKPP.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"КПП";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityKPP", @"КПП", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityINN.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"ИНН";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityINN", @"ИНН", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityAddress.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"Адрес";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityAddress", @"Адрес", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldChildField));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityChief.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"Генеральный директор";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityChief", @"Генеральный директор", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldChildField));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKATO.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"ОКАТО";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityOKATO", @"ОКАТО", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityAccount.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"Главный бухгалтер";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityAccount", @"Главный бухгалтер", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldChildField));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityDivision.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"Структурные подразделения (штатное расписание)";
                    }
                }
                catch { }

                // This column alone gets a custom attribute, DocumentTypeName set to
                // "STDDivisions", right after it is added.
                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityDivision", @"Структурные подразделения (штатное расписание)", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                addedColumn.CustomAttributeSet("DocumentTypeName", "STDDivisions");
                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKPO.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"ОКПО";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityOKPO", @"ОКПО", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityShortName.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"Сокращённое наименование";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityShortName", @"Сокращённое наименование", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKOGU.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"ОКОГУ";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityOKOGU", @"ОКОГУ", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

                try
                {
                    headerText = JournalResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOfficialAddress.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = @"Юридический адрес";
                    }
                }
                catch { }

                addedColumn = this.journalParametersContainer_.AddJournalColumn("EntityOfficialAddress", @"Юридический адрес", ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldChildField));

                IFDFilter filter_viewSTDLegalEntityMain = null;
                // The single source is registered with a null filter, so RefreshData looks only at
                // whatever Filter or MandatoryFilter the source object itself carries, plus this
                // manager's own filters.
                this.journalParametersContainer_.AddSource("viewSTDLegalEntityMain", filter_viewSTDLegalEntityMain);

                // Each journal column maps to the same-named column of the view. These entries are
                // the lookup table for renaming result columns and rewriting filter field names
                // per view.
                this.journalParametersContainer_.AddViewColumn("EntityFullName", "viewSTDLegalEntityMain", "EntityFullName");
                this.journalParametersContainer_.AddViewColumn("EntityKPP", "viewSTDLegalEntityMain", "EntityKPP");
                this.journalParametersContainer_.AddViewColumn("EntityINN", "viewSTDLegalEntityMain", "EntityINN");
                this.journalParametersContainer_.AddViewColumn("EntityAddress", "viewSTDLegalEntityMain", "EntityAddress");
                this.journalParametersContainer_.AddViewColumn("EntityChief", "viewSTDLegalEntityMain", "EntityChief");
                this.journalParametersContainer_.AddViewColumn("EntityOKATO", "viewSTDLegalEntityMain", "EntityOKATO");
                this.journalParametersContainer_.AddViewColumn("EntityAccount", "viewSTDLegalEntityMain", "EntityAccount");
                this.journalParametersContainer_.AddViewColumn("EntityDivision", "viewSTDLegalEntityMain", "EntityDivision");
                this.journalParametersContainer_.AddViewColumn("EntityOKPO", "viewSTDLegalEntityMain", "EntityOKPO");
                this.journalParametersContainer_.AddViewColumn("EntityShortName", "viewSTDLegalEntityMain", "EntityShortName");
                this.journalParametersContainer_.AddViewColumn("EntityOKOGU", "viewSTDLegalEntityMain", "EntityOKOGU");
                this.journalParametersContainer_.AddViewColumn("EntityOfficialAddress", "viewSTDLegalEntityMain", "EntityOfficialAddress");

                return this.journalParametersContainer_;
            }
            set { this.journalParametersContainer_ = value; }
        }

        /// <summary>
        /// Only stores the manager; the definition, layouts and data are all built lazily on first
        /// use.
        /// </summary>
        public JournalManager(IDocumentManager manager)
        {
            this.manager_ = manager;
        }

        /// <summary>
        /// Returns a failed status with Count 0 when initialization fails or there are no sources.
        /// Otherwise it sums counts and keeps the latest Changed across sources.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            ViewStatusInfo result = new ViewStatusInfo()
            {
                StatusInfo = ViewStatusInfo_enum.failed,
                Count = 0
            };
            // A second failed check after Init means the container could not be obtained, and the
            // preset failed result is returned.
            if (!this.initialized_) Init();
            if (!this.initialized_) return result;

            foreach (KeyValuePair<string, IFDJournalParameterSource> kvp in this.JournalParametersContainer.Sources)
            {
                IFDFilter filter = null;

                // Combines the two mandatory filters: only one present gives a copy of that one,
                // and both present gives the source filter's copy with the manager's filter added
                // as a group. If neither is present the filter stays null.
                if (kvp.Value.MandatoryFilter == null && this.mandatonary_filter_ != null)
                {
                    filter = this.mandatonary_filter_.Copy();
                }
                else if (kvp.Value.MandatoryFilter != null && this.mandatonary_filter_ == null)
                {
                    filter = kvp.Value.MandatoryFilter.Copy();
                }
                else if (kvp.Value.MandatoryFilter != null && this.mandatonary_filter_ != null)
                {
                    filter = kvp.Value.MandatoryFilter.Copy();
                    filter.AddFilterGroup(this.mandatonary_filter_);
                }

                // The current filter then becomes the whole filter if nothing came before, or is
                // appended as another group.
                if (filter == null && this.current_filter_ != null)
                {
                    filter = this.current_filter_.Copy();
                }
                else if (filter != null && this.current_filter_ != null)
                {
                    filter.AddFilterGroup(this.current_filter_);
                }

                // Asks the manager for the status of the view named by the source key, under the
                // combined filter; a null filter is passed through as is.
                IViewStatusInfo manager_result = this.manager_.GetViewInfo(kvp.Key, filter);

                // The first source that does not report succed ends the loop, and its own status
                // object is returned unchanged instead of the running totals.
                if (manager_result.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return manager_result;
                }
                // Counts add up across sources and Changed keeps the maximum; for example, sources
                // reporting 3 rows and 5 rows give a Count of 8 with the later of their two
                // Changed times.
                result.Count += manager_result.Count;
                if (result.Changed < manager_result.Changed)
                {
                    result.Changed = manager_result.Changed;
                }
                result.StatusInfo = manager_result.StatusInfo;
            }
            return result;
        }

        /// <summary>
        /// Loads data on first access through RefreshData(false); if that load fails, dataSource_
        /// stays null and null is returned.
        /// </summary>
        public DataView DataSource
        {
            get
            {
                if (!this.initialized_) Init();
                if (!this.initialized_) return null;
                if (this.dataSource_ == null)
                    this.RefreshData(false);
                return this.dataSource_;
            }
        }

        /// <summary>
        /// Returns false if initialization or loading fails. A failure leaves dataSource_ and
        /// lastDataRead_ as they were.
        /// </summary>
        public bool RefreshData(bool force)
        {
            bool result = false;
            DataView returned_result = null;
            if (!this.initialized_) Init();
            if (!this.initialized_) return false;
            // Without force, existing data is kept whenever IsNeedRefresh reports no newer
            // changes, and that check costs a status call to the manager.
            if (!force) if (this.dataSource_ != null && !this.IsNeedRefresh) return true;

            try
            {
                // Captured before any view is read and stored only after every source loads, so it
                // marks the start of the snapshot.
                DateTime readStart = DateTime.Now;
                foreach (KeyValuePair<string, IFDJournalParameterSource> kvp in this.journalParametersContainer_.Sources)
                {
                    IFDFilter filter = null;

                    bool needNewFilter = kvp.Value.DataSource == null;

                    // The source's own filter and mandatory filter are joined as groups of a new
                    // FDFilter, and a result that is still empty is dropped back to null.
                    if ((kvp.Value.Filter != null && !kvp.Value.Filter.IsEmpty) ||
                        (kvp.Value.MandatoryFilter != null && !kvp.Value.MandatoryFilter.IsEmpty))
                    {
                        filter = new FDFilter();
                        if (kvp.Value.MandatoryFilter != null && !kvp.Value.MandatoryFilter.IsEmpty)
                            filter.AddFilterGroup(kvp.Value.MandatoryFilter);
                        if (kvp.Value.Filter != null && !kvp.Value.Filter.IsEmpty)
                            filter.AddFilterGroup(kvp.Value.Filter);
                        if (filter.IsEmpty)
                            filter = null;
                    }

                    // The manager-wide mandatory filter is copied and its field names are
                    // rewritten for this view before it is joined, so the stored filter is never
                    // passed to checkFilter4View itself.
                    if (this.mandatonary_filter_ != null && !this.mandatonary_filter_.IsEmpty)
                    {
                        IFDFilter copied = this.mandatonary_filter_.Copy();
                        this.checkFilter4View(kvp.Value.Name, copied);

                        if (filter == null)
                            filter = copied;
                        else
                            filter.AddFilterGroup(copied);
                    }

                    // The current filter goes through the same copy-and-rewrite step and is added
                    // last.
                    if (this.current_filter_ != null && !this.current_filter_.IsEmpty)
                    {
                        IFDFilter copied = this.current_filter_.Copy();
                        this.checkFilter4View(kvp.Value.Name, copied);

                        if (filter == null)
                            filter = copied;
                        else
                            filter.AddFilterGroup(copied);
                    }

                    // MaxChanged is stamped just before the view is fetched.
                    kvp.Value.MaxChanged = DateTime.Now;
                    // The fetched view replaces the source's previous DataSource, and its columns
                    // are renamed at once so they follow the journal's column mapping.
                    kvp.Value.DataSource = this.manager_.GetView(kvp.Value.Name, filter);
                    this.renameSourceColumns(kvp.Value);
                }

                // With one source its view is returned directly. With several, the other tables
                // are merged into the first source's table, and MissingSchemaAction.Add adds
                // columns that the first table lacks.
                if (this.journalParametersContainer_.Sources.Count == 1)
                    returned_result = this.journalParametersContainer_.Sources.First().Value.DataSource;
                else
                {
                    foreach (KeyValuePair<string, IFDJournalParameterSource> kvp in this.journalParametersContainer_.Sources)
                    {
                        if (returned_result == null)
                        {
                            returned_result = kvp.Value.DataSource;
                        }
                        else
                        {
                            returned_result.Table.Merge(kvp.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
                        }
                    }
                }
                // The cache and the read time are updated together, only after all sources have
                // loaded and merged.
                this.dataSource_ = returned_result;
                this.lastDataRead_ = readStart;
                result = true;
            }
            catch (Exception ex)
            {
                // Any exception is reported only through Debug.WriteLine, which runs in debug
                // builds only, and the method returns false.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// For each journal column mapped to this source, the matching column in the fetched table
        /// is renamed from its view name to the mapping's RenamedName. View columns with no mapping
        /// are left as they are.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source != null && journal_source.DataSource != null)
            {
                foreach (KeyValuePair<string, IFDJournalParameterColumn> kvp in this.journalParametersContainer_.Columns)
                {
                    if (kvp.Value.ViewColumns.ContainsKey(journal_source.Name))
                    {
                        if (journal_source.DataSource.Table.Columns.Contains(kvp.Value.ViewColumns[journal_source.Name].Name))
                        {
                            journal_source.DataSource.Table.Columns[kvp.Value.ViewColumns[journal_source.Name].Name].ColumnName = kvp.Value.ViewColumns[journal_source.Name].RenamedName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites filter field names, recursing through child groups, from journal column keys to
        /// the view's own column names. A trailing "_ID" is kept: with a key of "EntityDivision"
        /// mapped to view column "X", "EntityDivision_ID" becomes "X_ID".
        /// </summary>
        protected void checkFilter4View(string view_name, IFDFilterGroup copied)
        {
            if (this.journalParametersContainer_ != null)
            {
                foreach (IFDFilterItem fdif in copied.Filters)
                {
                    string left = fdif.Left_value;
                    bool is_id = false;
                    if (left.EndsWith("_ID"))
                    {
                        is_id = true;
                        // The suffix is removed only to look up the column key; is_id records it
                        // so it can be added back after the rename.
                        left = left.Substring(0, left.Length - "_ID".Length);

                    }
                    if (this.journalParametersContainer_.Columns.ContainsKey(left))
                    {
                        if (this.journalParametersContainer_.Columns[left].ViewColumns.ContainsKey(view_name))
                        {
                            // Left_value is changed only when the mapped view column name differs
                            // from the key, so filters already using the view's names pass through
                            // unchanged.
                            if (this.journalParametersContainer_.Columns[left].ViewColumns[view_name].Name != left)
                            {
                                fdif.Left_value = this.journalParametersContainer_.Columns[left].ViewColumns[view_name].Name;
                                if (is_id) fdif.Left_value += "_ID";
                            }
                        }
                    }
                }

                foreach (IFDFilterGroup fdfg in copied.ChildGroups)
                {
                    this.checkFilter4View(view_name, fdfg);
                }
            }
        }

        /// <summary>
        /// Same as RefreshData(false): it reloads only when there is no data yet or the view
        /// reports newer changes.
        /// </summary>
        public bool RefreshData()
        {
            return this.RefreshData(false);
        }

        /// <summary>
        /// Makes a full GetJournalStatusInfo call on each read. It is true only when the reported
        /// Changed is strictly later than the start of the last successful read.
        /// </summary>
        public bool IsNeedRefresh
        {
            get
            {
                IViewStatusInfo vsi = this.GetJournalStatusInfo();
                if (vsi.Changed > this.lastDataRead_)
                {
                    vsi = null;
                    return true;
                }

                vsi = null;
                return false;
            }
        }

        /// <summary>
        /// Header-text lookups go through the resource class's ResourceManager, which is created
        /// once and then cached in a static field.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get { return Properties.Resources.ResourceManager; }
        }
    }
}
