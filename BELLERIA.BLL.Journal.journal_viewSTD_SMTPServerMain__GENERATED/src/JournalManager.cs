/*
 * Describes one journal over the "viewSTD_SMTPServerMain" view and loads its rows through the
 * document manager passed to the constructor. The JournalParametersContainer getter builds the
 * whole description on first access: the layout settings files, eight columns, one source and the
 * links between journal and view columns. RefreshData combines the per-source filters with
 * MandatoryFilter and CurrentFilter, fetches each source through GetView, renames the table
 * columns and merges the tables into one DataView. GetJournalStatusInfo and IsNeedRefresh compare
 * the manager's change time with LastDataRead, so data that has not changed is not reloaded. A
 * manager must be set before the container is first read, because building it reads
 * SessionInfo.PathLayouts.
 */
using System.Linq;

namespace BELLERIA.BLL.Journal.journal_viewSTD_SMTPServerMain__GENERATED
{
    public class JournalManager : IBLLJournalManager
    {
        #region IBLLJournalManager Members
        /// <summary>
        /// Serves every view and status query. The container is built with whichever manager is set
        /// when it is first read, and assigning another manager later does not rebuild it.
        /// </summary>
        public IDocumentManager Manager
            {
            get { return this.manager_; }
            set { this.manager_ = value; }
            }
        /// <summary>
        /// Added to every query of every source. RefreshData and GetJournalStatusInfo extend
        /// copies, so renaming columns for a view never changes the object set here.
        /// </summary>
        public BELLERIA.IFDFilter MandatoryFilter
            {
            get { return this.mandatonary_filter_; }
            set { this.mandatonary_filter_ = value; }
            }
        /// <summary>
        /// The user's filter, added after the mandatory filters in both data and status queries;
        /// like MandatoryFilter it is copied before use.
        /// </summary>
        public BELLERIA.IFDFilter CurrentFilter
            {
            get { return this.current_filter_; }
            set { this.current_filter_ = value; }
            }
        /// <summary>
        /// Reading JournalParametersContainer builds the container on its first call, so this check
        /// also triggers that build. If the property yields null, initialized_ stays false and the
        /// data and status calls return their empty results.
        /// </summary>
        protected void Init()
            {
            if (this.JournalParametersContainer is not null) this.initialized_ = true;
            }
        /// <summary>
        /// Start time of the last successful RefreshData; IsNeedRefresh asks for a reload only when
        /// the manager reports a change later than this.
        /// </summary>
        public System.DateTime LastDataRead
            {
            get
                {
                return this.lastDataRead_;
                }
            set
                {
                this.lastDataRead_ = value;
                }
            }
        public string CallerID
            {
            get
                {
                return this.callerID_;
                }
            set
                {
                this.callerID_ = value;
                // If the container did not exist yet, reading it here builds it with the new id,
                // so the code name already ends with that id and nothing more is done. Only an
                // existing container with a different id gets a new code name and new layout
                // helpers, so its settings files follow the caller. Example: id "A" gives
                // journal_viewSTD_SMTPServerMain__GENERATED_A; setting "B" rewrites it to the _B
                // name and points all three settings files at the B layouts; setting "A" again
                // while it is "A" changes nothing.
                if (!this.JournalParametersContainer.CodeName.EndsWith("_" + this.callerID_))
                    {
                    this.JournalParametersContainer.CodeName = "journal_viewSTD_SMTPServerMain__GENERATED_" + this.callerID_;
                    this.layoutHelper_ = null;
                    this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTD_SMTPServerMain__GENERATED_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
                    this.layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTD_SMTPServerMain__GENERATED_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
                    // The file names are read from the helpers rebuilt just above, so these
                    // assignments must come after both helpers are recreated.
                    this.journalParametersContainer_.SettingsFile = this.layoutHelper_.FileName;
                    this.journalParametersContainer_.SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
                    this.journalParametersContainer_.SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;
                    }
                }
            }
        /// <summary>
        /// Built once and cached in journalParametersContainer_. Setting the property to null makes
        /// the next read build a fresh container with the current callerID_.
        /// </summary>
        public BELLERIA.BLL.IFDBLLJournalParametersContainer JournalParametersContainer
            {
            get
                {
                if (this.journalParametersContainer_ is not null)
                    {
                    return this.journalParametersContainer_;
                    }

                // Both helpers locate layout files under the session's layout path, and the
                // settings file names below are taken from them.
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTD_SMTPServerMain__GENERATED_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
                this.layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTD_SMTPServerMain__GENERATED_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
                string d5Jou_dataObjName = string.Empty;
				d5Jou_dataObjName = "STDSMTPServer";

                this.journalParametersContainer_ = new BELLERIA.BLL.Common.FDBLLJournalParametersContainer(this.manager_, d5Jou_dataObjName);

                // Every action flag is switched off, so the journal only displays rows as far as
                // these flags go.
                this.journalParametersContainer_.AllowAdd = false;
                this.journalParametersContainer_.AllowOpen = false;
                this.journalParametersContainer_.AllowEdit = false;
                this.journalParametersContainer_.AllowDelete = false;
                this.journalParametersContainer_.AllowAction = false;
                this.journalParametersContainer_.AllowFilter = false;
                this.journalParametersContainer_.AllowReport = false;
                this.journalParametersContainer_.AllowSearch = false;
                this.journalParametersContainer_.AllowSettings = false;
                this.journalParametersContainer_.AllowDrop = false;
                this.journalParametersContainer_.AllowRefresh = false;

                // Until CallerID is set, callerID_ is empty, so the code name ends in a bare
                // underscore: "journal_viewSTD_SMTPServerMain__GENERATED_".
                this.journalParametersContainer_.CodeName = "journal_viewSTD_SMTPServerMain__GENERATED_" + this.callerID_;
                this.journalParametersContainer_.JournalName = "viewSTD_SMTPServerMain";

                this.journalParametersContainer_.SettingsFile = this.layoutHelper_.FileName;
                this.journalParametersContainer_.SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
                this.journalParametersContainer_.SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;

                BELLERIA.BLL.IFDJournalParameterColumn junColumn = null;
                string junHeaderText = string.Empty;

                // Each column first looks up a localized header under
                // "journal_viewSTD_SMTPServerMain__GENERATED_<column>.HeaderText" and falls back
                // to the Russian literal when the result is blank. Any exception from the lookup
                // is swallowed, so a missing resource does not stop the container from being
                // built.
                try
                    {
                    junHeaderText = JournalResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerMailFrom.HeaderText");
                    if (string.IsNullOrWhiteSpace(junHeaderText))
                        {
                        junHeaderText = "Отправитель по умолчанию";
                        }
                    }
                catch
                    {
                    }
junColumn = this.journalParametersContainer_.AddJournalColumn("SMTPServerMailFrom", "Отправитель по умолчанию", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                    {
                    junHeaderText = JournalResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerPassword.HeaderText");
                    if (string.IsNullOrWhiteSpace(junHeaderText))
                        {
                        junHeaderText = "Пароль пользователя";
                        }
                    }
                catch
                    {
                    }
junColumn = this.journalParametersContainer_.AddJournalColumn("SMTPServerPassword", "Пароль пользователя", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                    {
                    junHeaderText = JournalResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPPort.HeaderText");
                    if (string.IsNullOrWhiteSpace(junHeaderText))
                        {
                        junHeaderText = "SMTP Порт";
                        }
                    }
                catch
                    {
                    }
// The port is the only numeric column: it sorts as a number and uses Int64 with an integer field
// class, while the other columns use strings or enums.
junColumn = this.journalParametersContainer_.AddJournalColumn("SMTPPort", "SMTP Порт", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
                try
                    {
                    junHeaderText = JournalResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_EMail.HeaderText");
                    if (string.IsNullOrWhiteSpace(junHeaderText))
                        {
                        junHeaderText = "E-Mail";
                        }
                    }
                catch
                    {
                    }
junColumn = this.journalParametersContainer_.AddJournalColumn("EMail", "E-Mail", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                    {
                    junHeaderText = JournalResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPServer.HeaderText");
                    if (string.IsNullOrWhiteSpace(junHeaderText))
                        {
                        junHeaderText = "Сервер";
                        }
                    }
                catch
                    {
                    }
junColumn = this.journalParametersContainer_.AddJournalColumn("SMTPServer", "Сервер", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                    {
                    junHeaderText = JournalResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerLogin.HeaderText");
                    if (string.IsNullOrWhiteSpace(junHeaderText))
                        {
                        junHeaderText = "Имя пользователя сервера";
                        }
                    }
                catch
                    {
                    }
junColumn = this.journalParametersContainer_.AddJournalColumn("SMTPServerLogin", "Имя пользователя сервера", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                    {
                    junHeaderText = JournalResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_IsActive.HeaderText");
                    if (string.IsNullOrWhiteSpace(junHeaderText))
                        {
                        junHeaderText = "Активен";
                        }
                    }
                catch
                    {
                    }
// IsActive and IsSSL are enum fields, and the "EnumName" attribute points each field at the enum
// named Boolean for its values.
junColumn = this.journalParametersContainer_.AddJournalColumn("IsActive", "Активен", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
junColumn.CustomAttributeSet("EnumName", "Boolean");
                try
                    {
                    junHeaderText = JournalResourceManager.GetString("journal_viewSTD_SMTPServerMain__GENERATED_IsSSL.HeaderText");
                    if (string.IsNullOrWhiteSpace(junHeaderText))
                        {
                        junHeaderText = "Использовать SSL";
                        }
                    }
                catch
                    {
                    }
junColumn = this.journalParametersContainer_.AddJournalColumn("IsSSL", "Использовать SSL", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
junColumn.CustomAttributeSet("EnumName", "Boolean");
BELLERIA.IFDFilter junFilter = null;
                this.journalParametersContainer_.AddSource("viewSTD_SMTPServerMain", junFilter);
// Each link ties a journal column to the column of the same name in the source.
// renameSourceColumns and checkFilter4View translate names through these links, so a journal
// column without a link is neither renamed in the data nor rewritten in filters.
this.journalParametersContainer_.AddViewColumn("SMTPServerMailFrom", "viewSTD_SMTPServerMain", "SMTPServerMailFrom");
this.journalParametersContainer_.AddViewColumn("SMTPServerPassword", "viewSTD_SMTPServerMain", "SMTPServerPassword");
this.journalParametersContainer_.AddViewColumn("SMTPPort", "viewSTD_SMTPServerMain", "SMTPPort");
this.journalParametersContainer_.AddViewColumn("EMail", "viewSTD_SMTPServerMain", "EMail");
this.journalParametersContainer_.AddViewColumn("SMTPServer", "viewSTD_SMTPServerMain", "SMTPServer");
this.journalParametersContainer_.AddViewColumn("SMTPServerLogin", "viewSTD_SMTPServerMain", "SMTPServerLogin");
this.journalParametersContainer_.AddViewColumn("IsActive", "viewSTD_SMTPServerMain", "IsActive");
this.journalParametersContainer_.AddViewColumn("IsSSL", "viewSTD_SMTPServerMain", "IsSSL");
				return this.journalParametersContainer_;
				}
                    
            set
                {
                this.journalParametersContainer_ = value;
                }
            }
        #endregion
        protected IDocumentManager manager_ = null;
        protected BELLERIA.BLL.IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        protected string callerID_ = string.Empty;
        protected BELLERIA.IFDFilter current_filter_ = null;
        protected BELLERIA.IFDFilter mandatonary_filter_ = null;
        /// <summary>
        /// Merged result of the last successful RefreshData. It is null until then, which makes
        /// DataSource load on first read.
        /// </summary>
        protected System.Data.DataView dataSource_ = null;
        protected bool was_first_load_ = false;
        /// <summary>
        /// Set by Init once the container exists; each public data and status call checks it first.
        /// </summary>
        protected bool initialized_ = false;
        /// <summary>
        /// MinValue makes any reported change time count as newer until the first successful read.
        /// </summary>
        protected System.DateTime lastDataRead_ = System.DateTime.MinValue;
        /// <summary>
        /// Only stores the manager; the container, the layout helpers and the data are built later,
        /// on demand.
        /// </summary>
        public JournalManager(IDocumentManager manager)
            {
            this.manager_ = manager;
            }

        #region IBLLJournalManager Members
        /// <summary>
        /// Asks the manager for the row count and last change time of each source under the
        /// combined filters. The result starts as unsupported with count 0, which is what callers
        /// get when the journal is not initialized or has no sources. A source whose status is not
        /// succed is returned as it stands; otherwise the counts are summed and the latest Changed
        /// is kept. Example: sources reporting 3 rows changed at t1 and 5 rows at a later t2 give
        /// count 8, Changed t2 and status succed.
        /// </summary>
        public BELLERIA.BLL.IViewStatusInfo GetJournalStatusInfo()
            {
            BELLERIA.BLL.Common.ViewStatusInfo resultStatus = new BELLERIA.BLL.Common.ViewStatusInfo()
                {
                StatusInfo = BELLERIA.BLL.ViewStatusInfo_enum.unsupported,
                Count = 0
                };

            if (!this.initialized_) this.Init();
            if (!this.initialized_) return resultStatus;

            foreach (System.Collections.Generic.KeyValuePair<string, BELLERIA.BLL.IFDJournalParameterSource> pair in this.JournalParametersContainer.Sources)
                {
                BELLERIA.IFDFilter filter = null;
                // The source's mandatory filter comes first, then MandatoryFilter as a group, then
                // CurrentFilter. The filter being extended is always a copy, so the original
                // filter objects are not extended. When all three are null the view is queried
                // with a null filter. Unlike RefreshData, no column renaming is applied here.
                if (pair.Value.MandatoryFilter is null && this.mandatonary_filter_ is not null)
                    {
                    filter = this.mandatonary_filter_.Copy();
                    }
                else
                if (pair.Value.MandatoryFilter is not null && this.mandatonary_filter_ is null)
                    {
                    filter = pair.Value.MandatoryFilter.Copy();
                    }
                else
                if (pair.Value.MandatoryFilter is not null && this.mandatonary_filter_ is not null)
                    {
                    filter = pair.Value.MandatoryFilter.Copy();
                    filter.AddFilterGroup(this.mandatonary_filter_);
                    }

                if (filter is null && this.current_filter_ is not null)
                    {
                    filter = this.current_filter_.Copy();
                    }
                else if (filter is not null && this.current_filter_ is not null)
                    {
                    filter.AddFilterGroup(this.current_filter_);
                    }


                BELLERIA.BLL.IViewStatusInfo viewStatus = this.manager_.GetViewInfo(pair.Key, filter);
                // A failing source ends the loop at once; the caller gets that source's status and
                // the sums gathered so far are dropped.
                if (viewStatus.StatusInfo != BELLERIA.BLL.ViewStatusInfo_enum.succed)
                    {
                    return viewStatus;
                    }
                else
                    {
                    resultStatus.Count += viewStatus.Count;
                    if (resultStatus.Changed < viewStatus.Changed)
                        {
                        resultStatus.Changed = viewStatus.Changed;
                        }

                    resultStatus.StatusInfo = viewStatus.StatusInfo;
                    }
                }

            return resultStatus;
            }

        /// <summary>
        /// Loads on first read with a non-forced refresh. Returns null when the journal is not
        /// initialized or when that refresh loaded nothing.
        /// </summary>
        public System.Data.DataView DataSource
            {
            get
                {
                if (!this.initialized_) this.Init();
                if (!this.initialized_) return null;

                if (this.dataSource_ is null) this.RefreshData(false);
                return this.dataSource_;
                }
            }

        /// <summary>
        /// With force false, the reload is skipped when data exists and IsNeedRefresh reports no
        /// change; that check itself runs a status query on every source. Returns true after a load
        /// or a skip, and false when not initialized or when any step throws. On failure the
        /// previous DataView and LastDataRead are kept.
        /// </summary>
        public bool RefreshData(bool force)
            {
            bool retvalue = false;
            System.Data.DataView newData = null;

            if (!this.initialized_) this.Init();
            if (!this.initialized_) return false;

            if (!force)
                if (this.dataSource_ is not null && !this.IsNeedRefresh)
                    {
                    return true;
                    }

            try
                {
                // The time is taken before the reads, so a change made while reading carries a
                // later Changed than LastDataRead and triggers another refresh next time.
                System.DateTime readStart = System.DateTime.Now;

                foreach (System.Collections.Generic.KeyValuePair<string, BELLERIA.BLL.IFDJournalParameterSource> pair in this.journalParametersContainer_.Sources)
                    {
                    BELLERIA.IFDFilter tmp_filter = null;
                    bool is_view_changed = pair.Value.DataSource is null;

                    // The source's own filters go into a new FDFilter, mandatory filter first, and
                    // empty ones are skipped. If the result is still empty it is dropped, so
                    // GetView receives null instead of an empty filter.
                    if (pair.Value.Filter is not null && !pair.Value.Filter.IsEmpty || pair.Value.MandatoryFilter is not null && !pair.Value.MandatoryFilter.IsEmpty)
                        {
                        tmp_filter = new BELLERIA.BLL.Common.FDFilter();
                        if (pair.Value.MandatoryFilter is not null && !pair.Value.MandatoryFilter.IsEmpty)
                            tmp_filter.AddFilterGroup(pair.Value.MandatoryFilter);
                        if (pair.Value.Filter is not null && !pair.Value.Filter.IsEmpty)
                            tmp_filter.AddFilterGroup(pair.Value.Filter);
                        if (tmp_filter.IsEmpty)
                            tmp_filter = null;
                        }

                    // Each manager-level filter is copied, then checkFilter4View rewrites the copy
                    // to this view's column names, so one MandatoryFilter can serve views whose
                    // columns are named differently while the original keeps the journal names.
                    if (this.mandatonary_filter_ is not null && !this.mandatonary_filter_.IsEmpty)
                        {
                        BELLERIA.IFDFilter copied = this.mandatonary_filter_.Copy();
                        this.checkFilter4View(pair.Value.Name, copied);
                        if (tmp_filter is null)
                            tmp_filter = copied;
                        else
                            tmp_filter.AddFilterGroup(copied);
                        }

                    if (this.current_filter_ is not null && !this.current_filter_.IsEmpty)
                        {
                        BELLERIA.IFDFilter copied = this.current_filter_.Copy();
                        this.checkFilter4View(pair.Value.Name, copied);
                        if (tmp_filter is null)
                            tmp_filter = copied;
                        else
                            tmp_filter.AddFilterGroup(copied);
                        }


                    pair.Value.MaxChanged = System.DateTime.Now;
                    pair.Value.DataSource = this.manager_.GetView(pair.Value.Name, tmp_filter);
                    // Renaming right after loading gives each source's table the journal column
                    // names, and DataTable.Merge below matches columns by name.
                    this.renameSourceColumns(pair.Value);
                    }

                // объединяем таблицы !!!!!!
                if (this.journalParametersContainer_.Sources.Count == 1)
                    newData = this.journalParametersContainer_.Sources.First().Value.DataSource;
                else
                    {
                    // With several sources, the first source's table becomes the result and each
                    // later table is merged into it. Missing columns are added, and because
                    // preserveChanges is false, rows with a matching primary key take the incoming
                    // values. This alters the first source's own table. With no sources, newData
                    // stays null and the method still returns true.
                    foreach (System.Collections.Generic.KeyValuePair<string, BELLERIA.BLL.IFDJournalParameterSource> pair in this.journalParametersContainer_.Sources)
                        {
                        if (newData is null)
                            {
                            newData = pair.Value.DataSource;
                            }
                        else
                            {
                            newData.Table.Merge(pair.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
                            }
                        }// forich
                    } // not 1

                this.dataSource_ = newData;
                this.lastDataRead_ = readStart;
                retvalue = true;
                }
            catch (System.Exception exep)
                {
                // The exception only goes to debug output; the caller sees false.
                System.Diagnostics.Debug.WriteLine(exep.Message);
                }
            return retvalue;
            }

        /// <summary>
        /// For each journal column linked to this source, renames the table column from the view's
        /// name to the link's RenamedName. Links whose view column is absent from the table are
        /// skipped, and nothing happens for a null source or a null DataSource.
        /// </summary>
        protected void renameSourceColumns(BELLERIA.BLL.IFDJournalParameterSource journal_source)
            {
            if (journal_source is not null && journal_source.DataSource is not null)
                {
                foreach (System.Collections.Generic.KeyValuePair<string, BELLERIA.BLL.IFDJournalParameterColumn> pair in this.journalParametersContainer_.Columns)
                    {
                    if (pair.Value.ViewColumns.ContainsKey(journal_source.Name))
                        {
                        if (journal_source.DataSource.Table.Columns.Contains(pair.Value.ViewColumns[journal_source.Name].Name))
                            {
                            journal_source.DataSource.Table.Columns[pair.Value.ViewColumns[journal_source.Name].Name].ColumnName = pair.Value.ViewColumns[journal_source.Name].RenamedName;
                            }
                        }
                    }// forich
                }
            }

        /// <summary>
        /// Walks a filter group and, recursively, its child groups, replacing each item's left-hand
        /// column name with the view's name for that journal column. A trailing "_ID" is stripped
        /// for the lookup and put back afterwards, so references to a column's id follow the rename
        /// too. Example: if journal column "Server" were linked in view V to "SrvName", "Server"
        /// would become "SrvName" and "Server_ID" would become "SrvName_ID". Names with no link, or
        /// whose view name is the same, stay as they are. Nothing happens while the container is
        /// null.
        /// </summary>
        protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
            {
            if (this.journalParametersContainer_ is not null)
                {
                foreach (BELLERIA.IFDFilterItem item in copied.Filters)
                    {
                    string column_name = item.Left_value;
                    bool _ID_suffix = false;
                    if (column_name.EndsWith("_ID"))
                        {
                        _ID_suffix = true;
                        column_name = column_name.Substring(0, column_name.Length - "_ID".Length);
                        }

                    if (this.journalParametersContainer_.Columns.ContainsKey(column_name) &&
                       this.journalParametersContainer_.Columns[column_name].ViewColumns.ContainsKey(view_name))
                        {
                        if (this.journalParametersContainer_.Columns[column_name].ViewColumns[view_name].Name != column_name)
                            {
                            item.Left_value = this.journalParametersContainer_.Columns[column_name].ViewColumns[view_name].Name;
                            if (_ID_suffix)
                                item.Left_value += "_ID";
                            }
                        }
                    }//foreach filer item

                foreach (BELLERIA.IFDFilterGroup group in copied.ChildGroups)
                    {
                    this.checkFilter4View(view_name, group);
                    }// foreach filter group
                }
            }
        public bool RefreshData()
            {
            return this.RefreshData(false);
            }

        /// <summary>
        /// True when the manager reports a change later than LastDataRead. Every read runs a full
        /// status query through GetJournalStatusInfo.
        /// </summary>
        public bool IsNeedRefresh
            {
            get
                {
                BELLERIA.BLL.IViewStatusInfo vinfo = this.GetJournalStatusInfo();

                if (vinfo.Changed > this.lastDataRead_)
                    {
                    vinfo = null;
                    return true;
                    }
                else
                    {
                    vinfo = null;
                    return false;
                    }
                }
            }
        #endregion
        /// <summary>
        /// Supplies the header lookups made while the container is built, using the embedded
        /// resources of this assembly.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
            {
            get
                {
                return global::BELLERIA.BLL.Journal.journal_viewSTD_SMTPServerMain__GENERATED.Properties
                    .Resources.ResourceManager;
                }
            }
        }
}
