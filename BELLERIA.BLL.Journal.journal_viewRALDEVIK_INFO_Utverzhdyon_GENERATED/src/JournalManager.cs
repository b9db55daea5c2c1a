/*
 * Builds and serves a read-only journal over one database view. On first use it lazily assembles a
 * parameters container that holds twenty-one typed columns, the view source with its status
 * filter, every Allow flag switched off and the layout settings file names. Callers set
 * MandatoryFilter and CurrentFilter, and RefreshData merges them with each source's own filters,
 * rewrites filter column names per view, fetches a DataView per source, renames its columns and
 * merges several sources into one table. GetJournalStatusInfo gathers per-source counts and change
 * times, and IsNeedRefresh compares the newest change time with the last successful read. Init,
 * DataSource, RefreshData and CallerID all reach the container first, so manager_ must be non-null
 * by then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED
{
    /// <summary>
    /// Journal manager for one fixed journal; all of its configuration comes from the
    /// JournalParametersContainer getter, and its data comes from the document manager passed to
    /// the constructor.
    /// </summary>
    public class JournalManager : IBLLJournalManager
    {
        /// <summary>
        /// Document manager that answers every view, status and session request; the container
        /// getter dereferences it, so it must be set before first use.
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// Built lazily by the JournalParametersContainer getter and reused afterwards; it may also
        /// be replaced through the public setter.
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Layout helpers whose file names become the container's settings files; both are rebuilt
        /// when CallerID changes.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Suffix appended to the journal code name and layout names so that different callers keep
        /// separate settings files.
        /// </summary>
        protected string callerID_ = string.Empty;

        /// <summary>
        /// Filter the caller applies on top of the mandatory filters; it is copied before any
        /// change, so the caller's instance is never rewritten here.
        /// </summary>
        protected BELLERIA.IFDFilter current_filter_ = null;
        /// <summary>
        /// Caller-level mandatory filter, combined with each source's own filters on every status
        /// query and data read.
        /// </summary>
        protected BELLERIA.IFDFilter mandatonary_filter_ = null;

	    /// <summary>
	    /// Cached result of the last successful RefreshData; null until the first successful read.
	    /// </summary>
	    protected System.Data.DataView dataSource_ = null;
        /// <summary>
        /// Assigned nowhere in the code shown here.
        /// </summary>
        protected bool was_first_load_ = false;
        /// <summary>
        /// Becomes true once Init finds a non-null parameters container; every public data path
        /// checks it first.
        /// </summary>
        protected bool initialized_ = false;
        /// <summary>
        /// Start time of the last successful read. MinValue means no read yet, so IsNeedRefresh
        /// reports true for any later change time.
        /// </summary>
        protected DateTime lastDataRead_ = DateTime.MinValue;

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
        /// The setter stores the reference as given; RefreshData and GetJournalStatusInfo copy it
        /// before combining it with other filters.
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
        /// The setter stores the reference as given; no data is reloaded until RefreshData is
        /// called, or until DataSource is read while nothing is cached yet.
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
        /// Forces the lazy build through the container getter and marks the manager as initialized
        /// only if that build yields a container.
        /// </summary>
        protected void Init()
        {
            IFDBLLJournalParametersContainer x = this.JournalParametersContainer;
            if ( x != null )
                initialized_ = true;
        }

        /// <summary>
        /// Setting this to DateTime.MinValue makes the next non-forced RefreshData reload whenever
        /// any source reports a later change time.
        /// </summary>
        public DateTime LastDataRead
        {
            get
            {
                return lastDataRead_;
            }
            set
            {
                lastDataRead_ = value;
            }
        }

        /// <summary>
        /// Only stores the manager; nothing is built or loaded until a property or method needs the
        /// container.
        /// </summary>
        public JournalManager(IDocumentManager manager)
        {
            manager_ = manager;
        }

        /// <summary>
        /// Queries the manager once per source and sums the results. Example: two succeeding
        /// sources reporting Count 3 and 5 give Count 8, Changed is the later of their two times,
        /// and StatusInfo takes the last source's value. The first source whose status is not
        /// succed is returned unchanged, which ends the loop. With no sources, or when
        /// initialization fails, the unsupported result with Count 0 is returned.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            // Default result, returned when initialization fails or the container has no sources.
            ViewStatusInfo state = new ViewStatusInfo() { StatusInfo = ViewStatusInfo_enum.unsupported, Count = 0 };

            if ( ! initialized_ )
                Init();

            if ( ! initialized_ )
                return state;
                    

	    // Sources are keyed by the dictionary key here, while RefreshData passes each source's
	    // Name to the manager.
	    foreach (KeyValuePair<string, IFDJournalParameterSource> journal_source in this.JournalParametersContainer.Sources)
            {

                // Combines the source's mandatory filter, then mandatonary_filter_, then
                // current_filter_. Example: a source filter and a caller mandatory filter give a
                // copy of the source filter with the caller filter added as a group. Unlike
                // RefreshData, emptiness is not checked here and column names are not remapped.
                BELLERIA.IFDFilter clone = null;
                if (journal_source.Value.MandatoryFilter == null && mandatonary_filter_ != null)
                {
                    // Copies are combined so that adding groups never alters the source's or the
                    // caller's filter objects.
                    clone = mandatonary_filter_.Copy();
                }
                else if (journal_source.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    clone = journal_source.Value.MandatoryFilter.Copy();
                }
                else if (journal_source.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    clone = journal_source.Value.MandatoryFilter.Copy();
                    clone.AddFilterGroup(mandatonary_filter_);
                }
                // The current filter is either copied as the only filter or added as a further
                // group; when all three are null, the manager receives a null filter.
                if (clone == null && current_filter_ != null)
                {
                    clone = current_filter_.Copy();
                }
                else if (clone != null && current_filter_ != null)
                {
                    clone.AddFilterGroup(current_filter_);
                }
                IViewStatusInfo requested_state = this.manager_.GetViewInfo(journal_source.Key, clone);
                // One failing source aborts the aggregation, and the partial totals gathered so
                // far are discarded.
                if (requested_state.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return requested_state;
                }

                state.Count += requested_state.Count;
                // Keeps the newest change time across sources, which IsNeedRefresh compares with
                // lastDataRead_.
                if (state.Changed < requested_state.Changed)
                {
                    state.Changed = requested_state.Changed;
                }
                state.StatusInfo = requested_state.StatusInfo;
            }
            return state;
        }


        public System.Data.DataView DataSource
        {
            get
            {

                // Lazy data access: it builds the container, then loads the data once if nothing
                // is cached yet.
                if ( ! initialized_ )
                    Init();

                // Null here means the container could not be obtained; callers must handle a null
                // view.
                if ( ! initialized_ )
                    return null;
                    
                // A non-forced load is used only while nothing is cached, so later reads of this
                // property return the cached view even if it is stale. After a failed load
                // dataSource_ stays null, and the next read tries again.
                if (dataSource_ == null)
                    RefreshData(false);

                return dataSource_;
            }
        }

        /// <summary>
        /// Reads every source through the manager and replaces dataSource_ only when all of them
        /// succeed. Returns true when data was read, or when cached data is still current and force
        /// is false. Returns false when initialization fails or any step throws, and in that case
        /// the previous dataSource_ and lastDataRead_ stay unchanged.
        /// </summary>
        public bool RefreshData(bool force)
        {

            bool result = false;

            System.Data.DataView _dataSource = null;

            if ( ! initialized_ )
                Init();

            if ( ! initialized_ )
                return false;
                    

            // Without force, the freshness check itself queries every source's status through
            // GetJournalStatusInfo before deciding to skip the read.
            if (force == false)
            {
                if (dataSource_ != null && this.IsNeedRefresh == false)
                {
                    return true;
                }
            }

            try
            {
                // Taken before any view is read, so a change that lands during the read is newer
                // than lastDataRead_ and triggers a reload next time.
                DateTime readStart = DateTime.Now;

                
		// For each source the filter is built in a fixed order: the source's mandatory filter,
		// then its own filter, then the caller's mandatory filter, then the current filter, each
		// added as a group.
		foreach (KeyValuePair<string, IFDJournalParameterSource> journal_source in journalParametersContainer_.Sources)
                {
                    BELLERIA.IFDFilter current_view_filter = null;

                    bool source_data_null = (journal_source.Value.DataSource == null);

                    // A new filter object is created only when at least one of the source's own
                    // filters is non-empty, so the source's filters are added as groups and never
                    // modified.
                    if ((journal_source.Value.Filter != null && !journal_source.Value.Filter.IsEmpty) || (journal_source.Value.MandatoryFilter != null && !journal_source.Value.MandatoryFilter.IsEmpty))
                    {
                        current_view_filter = new BELLERIA.BLL.Common.FDFilter();
                            
                        if ( journal_source.Value.MandatoryFilter != null && !journal_source.Value.MandatoryFilter.IsEmpty )
                            current_view_filter.AddFilterGroup(journal_source.Value.MandatoryFilter);

                        if ( journal_source.Value.Filter != null && !journal_source.Value.Filter.IsEmpty )
                            current_view_filter.AddFilterGroup(journal_source.Value.Filter);
                        

                        // Guards the case where the added groups still leave the combined filter
                        // empty; null is passed to the manager instead of an empty filter.
                        if (current_view_filter.IsEmpty == true)
                            current_view_filter = null;
                    }

                    // The caller's filter is copied and its column names are remapped for this
                    // view before use, so the caller's instance keeps its journal column names.
                    if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
                    {
                        BELLERIA.IFDFilter copied = mandatonary_filter_.Copy();
                        // Rewrites filter columns to this source's view column names; see
                        // checkFilter4View.
                        checkFilter4View(journal_source.Value.Name, copied);

                        if (current_view_filter == null)
                            current_view_filter = copied;
                        else
                            current_view_filter.AddFilterGroup(copied);

                    }

                    // Handled the same way as the mandatory filter above, so the current filter is
                    // always the last group added.
                    if (current_filter_ != null && !current_filter_.IsEmpty)
                    {
                        BELLERIA.IFDFilter copied = current_filter_.Copy();
                        checkFilter4View(journal_source.Value.Name, copied);

                        if (current_view_filter == null)
                            current_view_filter = copied;
                        else
                            current_view_filter.AddFilterGroup(copied);
                    }

                    // Stamped with the time just before this source's read.
                    journal_source.Value.MaxChanged = DateTime.Now;

                    // Fetches the source's view by its Name with the combined filter, or with null
                    // when no filter applies.
                    journal_source.Value.DataSource = this.manager_.GetView(journal_source.Value.Name, current_view_filter);
                    // Renames the fetched columns to their journal names, so tables from different
                    // sources share column names before the merge below.
                    renameSourceColumns(journal_source.Value);
                }

                // With one source its view is used directly. The container built in this file has
                // exactly one source, so this branch applies unless a different container was set.
                if (journalParametersContainer_.Sources.Count == 1)
                    _dataSource = journalParametersContainer_.Sources.First().Value.DataSource;
                else
                {
                    // With several sources, the first one's view is kept and every later table is
                    // merged into that view's table, with columns missing from it added, so the
                    // first source's table ends up holding all rows.
                    foreach (KeyValuePair<string, IFDJournalParameterSource> journal_source in journalParametersContainer_.Sources)
                    {
                        if (_dataSource == null)
                        {
                            _dataSource = journal_source.Value.DataSource;
                        }
                        else
                        {
                            _dataSource.Table.Merge(journal_source.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
                        }
                    }
                }

                // The cache and the read time change together and only on success, so
                // IsNeedRefresh always compares against data that is actually held.
                dataSource_ = _dataSource;
                lastDataRead_ = readStart;
                result = true;
            }
            catch (Exception exc)
            {
                // Any failure is only written to debug output; the method then returns false and
                // keeps the previous data.
                System.Diagnostics.Debug.WriteLine(exc.Message);
                
            }

            return result;
        }

        /// <summary>
        /// For every journal column that maps to this source, renames the table column from the
        /// view's Name to RenamedName. Columns missing from the table are skipped, and a source
        /// without data is left alone.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source != null && journal_source.DataSource != null)
            {
                foreach (var pair in journalParametersContainer_.Columns)
                {
                    if (pair.Value.ViewColumns.ContainsKey(journal_source.Name))
                    {
                        if (journal_source.DataSource.Table.Columns.Contains(pair.Value.ViewColumns[journal_source.Name].Name))
                        {
                            journal_source.DataSource.Table.Columns[pair.Value.ViewColumns[journal_source.Name].Name].ColumnName =
                                pair.Value.ViewColumns[journal_source.Name].RenamedName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites each filter item's left-hand column to this view's column name, recursing into
        /// child groups. Example: Left_value "QUAVEVIA_Ref_ID" is stripped to "QUAVEVIA_Ref",
        /// looked up, and gets "_ID" appended again after any rename. In the container built here
        /// every AddViewColumn call repeats the same name, so for these columns no rewrite happens.
        /// Items that match no journal column, or no column for this view, are kept as they are.
        /// </summary>
        protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
        {
            if (journalParametersContainer_ != null)
            {
                foreach (BELLERIA.IFDFilterItem item in copied.Filters)
                {
                    string column_name = item.Left_value;
                    bool is_ID_column = false;

                    // Filters on reference columns may address the ID part; the suffix is stripped
                    // so the lookup uses the journal column name.
                    if (column_name.EndsWith("_ID"))
                    {
                        is_ID_column = true;
                        column_name = column_name.Substring(0, column_name.Length - "_ID".Length);
                    }

                    if (journalParametersContainer_.Columns.ContainsKey(column_name) && journalParametersContainer_.Columns[column_name].ViewColumns.ContainsKey(view_name))
                    {
                        // Only differing names are rewritten; an unchanged name keeps its original
                        // Left_value, including any "_ID" suffix.
                        if (journalParametersContainer_.Columns[column_name].ViewColumns[view_name].Name != column_name)
                        {
                            item.Left_value = journalParametersContainer_.Columns[column_name].ViewColumns[view_name].Name;
                            if (is_ID_column)
                                item.Left_value = item.Left_value + "_ID";
                        }
                    }
                }

                // Child groups get the same mapping, so nested conditions use this view's column
                // names as well.
                foreach (BELLERIA.IFDFilterGroup child_group in copied.ChildGroups)
                {
                    checkFilter4View(view_name, child_group);
                }
            }
        }

        /// <summary>
        /// Non-forced refresh: it reads only when nothing is cached or IsNeedRefresh reports a
        /// newer change.
        /// </summary>
        public bool RefreshData()
        {
                return RefreshData(false);
        }

        /// <summary>
        /// True when the newest change time from GetJournalStatusInfo is later than the start of
        /// the last successful read. Each access calls the manager for every source. When a
        /// source's status fails, that source's own Changed value is compared instead.
        /// </summary>
        public bool IsNeedRefresh
        {
            get
            {
                IViewStatusInfo state = this.GetJournalStatusInfo();
                if (state.Changed > lastDataRead_)
                {
                    state = null;
                    return true;
                }
                else
                {
                    state = null;
                    return false;
                }
            }
        }



        /// <summary>
        /// Builds the container on first access and returns the same instance afterwards. The build
        /// uses callerID_ as it stands at that moment for the code name and the layout file names,
        /// and it needs manager_.SessionInfo.PathLayouts.
        /// </summary>
        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if ( journalParametersContainer_ != null )
                    return journalParametersContainer_;


                // The layout helpers are keyed by the same code-name string given to the container
                // below, which ties the saved settings files to this journal and caller.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                string _document_type_name = string.Empty;
                 _document_type_name = "RALDEVIK";

                    // Every Allow flag is set to false, so the journal is configured read-only
                    // with toolbar-style actions disabled.
                    journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_, _document_type_name);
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
                    
                    journalParametersContainer_.CodeName = "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_;
                    journalParametersContainer_.JournalName = "Медико-экономический отчёт:  'Утверждён'";
                    
                    
                    // Settings paths come from the layout helpers; CallerID recomputes them when
                    // the suffix changes.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                    IFDJournalParameterColumn column = null;
                    string header = string.Empty;

                    // Looks up a localized header in the resources and falls back to the literal
                    // when the entry is blank or missing. Any exception from the lookup is
                    // swallowed, so a missing resource never stops the build. The same pattern
                    // repeats for every column below.
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_QUAVEVIA_Ref.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Медицинская организация";
                        }
                    }
                    catch { }

                    // Each column is registered with its name, header, sort type, a data type and
                    // a field type; reference columns also get a DocumentTypeName attribute.
                    column = journalParametersContainer_.AddJournalColumn("QUAVEVIA_Ref",
                                "Медицинская организация",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                    column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_ApproverRef.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Текущее утверждение";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("ApproverRef",
                                "Текущее утверждение",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                    // Row-reference columns also carry a RowTypeName next to DocumentTypeName.
                    column.CustomAttributeSet("DocumentTypeName", "STDAccount");
                    column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsSummary.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Сводный отчёт";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("IsSummary",
                                "Сводный отчёт",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    // Enum-typed columns name their enumeration through the EnumName attribute.
                    column.CustomAttributeSet("EnumName", "Boolean");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Quarter.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Квартал";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("Quarter",
                                "Квартал",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    column.CustomAttributeSet("EnumName", "Quarter");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_CreatedBy.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Создал";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("CreatedBy",
                                "Создал",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                    column.CustomAttributeSet("DocumentTypeName", "STDAccount");
                    column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Year.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Год";
                        }
                    }
                    catch { }

                    // Year and WeekNumber sort as numbers, and CreatedDT, FinishedDT and DateOn
                    // sort as dates. All other columns sort as strings.
                    column = journalParametersContainer_.AddJournalColumn("Year",
                                "Год",
                                ColumnSortType.AsNumeric,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_Month.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Месяц";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("Month",
                                "Месяц",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    column.CustomAttributeSet("EnumName", "Months");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_CreatedDT.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Дата и время создания";
                        }
                    }
                    catch { }

                    // Date columns are registered with DbType.DateTime and date sorting.
                    column = journalParametersContainer_.AddJournalColumn("CreatedDT",
                                "Дата и время создания",
                                ColumnSortType.AsDate,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_PrivoNexRef.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Отчёт (шаблон)";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("PrivoNexRef",
                                "Отчёт (шаблон)",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                    column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_FinishedDT.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Дата и время завершения";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("FinishedDT",
                                "Дата и время завершения",
                                ColumnSortType.AsDate,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsSigned.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Подписан";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("IsSigned",
                                "Подписан",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    column.CustomAttributeSet("EnumName", "Boolean");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_DateOn.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Дата отчётности";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("DateOn",
                                "Дата отчётности",
                                ColumnSortType.AsDate,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsDelegated.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Для подведомственной организации";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("IsDelegated",
                                "Для подведомственной организации",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    column.CustomAttributeSet("EnumName", "Boolean");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_ReportType.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Тип периода отчётности";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("ReportType",
                                "Тип периода отчётности",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    column.CustomAttributeSet("EnumName", "RaldeVikInterval");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_DelegateApproverDRAROLIO.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Утверждающая организация";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("DelegateApproverDRAROLIO",
                                "Утверждающая организация",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                    column.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_ReportTypeRef.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Тип отчёта";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("ReportTypeRef",
                                "Тип отчёта",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                    column.CustomAttributeSet("DocumentTypeName", "SELTARA");
                    column.CustomAttributeSet("RowTypeName", "SELTARA");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsYearSummary.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Дополнительный годовой отчёт";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("IsYearSummary",
                                "Дополнительный годовой отчёт",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    column.CustomAttributeSet("EnumName", "Boolean");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_TagComment.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Примечание";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("TagComment",
                                "Примечание",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsSubSummary.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Является сборным с подведомственных";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("IsSubSummary",
                                "Является сборным с подведомственных",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    column.CustomAttributeSet("EnumName", "Boolean");
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_WeekNumber.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Неделя №";
                        }
                    }
                    catch { }

                    // Numeric columns use DbType.Int64 and numeric sorting.
                    column = journalParametersContainer_.AddJournalColumn("WeekNumber",
                                "Неделя №",
                                ColumnSortType.AsNumeric,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
                    
                    try
                    {
                        header = this.JournalResourceManager.GetString("journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_IsCalculated.HeaderText");
                        if (string.IsNullOrWhiteSpace(header))
                        {
                            header = "Расчётная форма";
                        }
                    }
                    catch { }

                    column = journalParametersContainer_.AddJournalColumn("IsCalculated",
                                "Расчётная форма",
                                ColumnSortType.AsString,
                                true,
                                false,
                                string.Empty,
                                System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                    column.CustomAttributeSet("EnumName", "Boolean");
                    // The only source, filtered to rows whose Document_StatusID equals a fixed
                    // Guid; this filter becomes the source's own filter, which RefreshData adds as
                    // a group.
                    BELLERIA.IFDFilter view_filter_RALDEVIK_INFO = null;
                    // The variable is still null when passed to CreateSimpleFilter; the result is
                    // assigned to it and handed to AddSource in the same expression.
                    journalParametersContainer_.AddSource("viewRALDEVIK_INFO", view_filter_RALDEVIK_INFO = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(view_filter_RALDEVIK_INFO, "Document_StatusID", BELLERIA.BLL.FDFilter_operand.equal, new System.Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f")));
 // Maps each of the twenty-one journal columns to the column of the same name in the view;
 // renameSourceColumns and checkFilter4View read these mappings.
 journalParametersContainer_.AddViewColumn("QUAVEVIA_Ref", "viewRALDEVIK_INFO", "QUAVEVIA_Ref"); 
 journalParametersContainer_.AddViewColumn("ApproverRef", "viewRALDEVIK_INFO", "ApproverRef"); 
 journalParametersContainer_.AddViewColumn("IsSummary", "viewRALDEVIK_INFO", "IsSummary"); 
 journalParametersContainer_.AddViewColumn("Quarter", "viewRALDEVIK_INFO", "Quarter"); 
 journalParametersContainer_.AddViewColumn("CreatedBy", "viewRALDEVIK_INFO", "CreatedBy"); 
 journalParametersContainer_.AddViewColumn("Year", "viewRALDEVIK_INFO", "Year"); 
 journalParametersContainer_.AddViewColumn("Month", "viewRALDEVIK_INFO", "Month"); 
 journalParametersContainer_.AddViewColumn("CreatedDT", "viewRALDEVIK_INFO", "CreatedDT"); 
 journalParametersContainer_.AddViewColumn("PrivoNexRef", "viewRALDEVIK_INFO", "PrivoNexRef"); 
 journalParametersContainer_.AddViewColumn("FinishedDT", "viewRALDEVIK_INFO", "FinishedDT"); 
 journalParametersContainer_.AddViewColumn("IsSigned", "viewRALDEVIK_INFO", "IsSigned"); 
 journalParametersContainer_.AddViewColumn("DateOn", "viewRALDEVIK_INFO", "DateOn"); 
 journalParametersContainer_.AddViewColumn("IsDelegated", "viewRALDEVIK_INFO", "IsDelegated"); 
 journalParametersContainer_.AddViewColumn("ReportType", "viewRALDEVIK_INFO", "ReportType"); 
 journalParametersContainer_.AddViewColumn("DelegateApproverDRAROLIO", "viewRALDEVIK_INFO", "DelegateApproverDRAROLIO"); 
 journalParametersContainer_.AddViewColumn("ReportTypeRef", "viewRALDEVIK_INFO", "ReportTypeRef"); 
 journalParametersContainer_.AddViewColumn("IsYearSummary", "viewRALDEVIK_INFO", "IsYearSummary"); 
 journalParametersContainer_.AddViewColumn("TagComment", "viewRALDEVIK_INFO", "TagComment"); 
 journalParametersContainer_.AddViewColumn("IsSubSummary", "viewRALDEVIK_INFO", "IsSubSummary"); 
 journalParametersContainer_.AddViewColumn("WeekNumber", "viewRALDEVIK_INFO", "WeekNumber"); 
 journalParametersContainer_.AddViewColumn("IsCalculated", "viewRALDEVIK_INFO", "IsCalculated"); 

                // The same instance is returned on every later access, so changes made by callers
                // persist.
                return journalParametersContainer_;
            }
            // Replacing the container does not reset initialized_, dataSource_ or the layout
            // helpers.
            set
            {
                journalParametersContainer_ = value;
            }
        }

        public string CallerID
        {
            get
            {
                return callerID_;
            }

            // Stores the new suffix, then reads the container. If the container is not built yet,
            // it is built with the new suffix and the check below is skipped. Example: a container
            // built with an empty suffix has a code name ending in "_", so setting "A" renames it
            // to end in "_A" and rebuilds both layout helpers.
            set
            {
                callerID_ = value;
                // The end of the code name is compared with the new suffix so that settings paths
                // are rebuilt only when the suffix actually changes.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_;

                    layoutHelper_ = null;
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);


                    // The container's settings file names are pointed at the rebuilt helpers, so
                    // the layout for the new caller is used from now on.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// Resource lookups for column headers go through this assembly's resource manager; a
        /// failing lookup is caught in the container build.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdyon_GENERATED.Properties.Resources.ResourceManager;
            }
        }
    }
}
