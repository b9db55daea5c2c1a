/*
 * Builds a read-only journal over a single view and loads its rows through the document manager.
 * The journal description (columns, view source, column mapping, settings files) is built lazily
 * by the JournalParametersContainer getter, and Init only marks the object ready once that getter
 * returns a container. Public entry points (DataSource, RefreshData, GetJournalStatusInfo,
 * IsNeedRefresh) all call Init first and bail out with null, false or an unsupported status if it
 * fails. RefreshData combines each source's own filters with the journal-level mandatory and
 * current filters, fetches the view, renames its columns and merges all sources into one DataView.
 * The time a read started is kept in lastDataRead_ and compared with the newest change time
 * reported by the manager to decide whether a reload is needed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Linq;

using BELLERIA.BLL.Common;

//*******************************************************
// * Автоматически созданный класс
// * Для журнала [Code: journal_viewBRARELOR__GENERATED]
// * НЕ МЕНЯЙТЕ НИЧЕГО В КЛАССЕ       

//********************************************************
namespace BELLERIA.BLL.Journal.journal_viewIXRIFEN_REPORT_RULE__GENERATED
{
    /// <summary>
    /// Journal manager whose whole state is held in the protected fields below; it is not
    /// synchronized, so concurrent calls share the same cached container and DataView.
    /// </summary>
    public class JournalManager : IBLLJournalManager
    {
        /// <summary>
        /// Document manager used for both data access (GetView, GetViewInfo) and session info
        /// (PathLayouts); it must be set before the container is first built, because that getter
        /// dereferences it.
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// Lazily built journal description; null until JournalParametersContainer is first read or
        /// assigned.
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Layout helpers supply the settings file names stored on the container; they are created
        /// together with the container and recreated when CallerID changes.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Suffix appended to the journal code name, so each caller gets its own settings files.
        /// </summary>
        protected string callerID_ = string.Empty;
        /// <summary>
        /// Filter set by the user via CurrentFilter, applied after all mandatory filters.
        /// </summary>
        protected BELLERIA.IFDFilter current_filter_ = null;
        // Обязательный фильтр задается при 
        // инициализации объекта через конструктор
        // параметр filter
        protected BELLERIA.IFDFilter mandatonary_filter_ = null;
        // Вся информация на журнале. Представление
        protected DataView dataSource_ = null;
        // Первый раз мы загружаем данные или нет?
        protected bool was_first_load_ = false;
        // Произведена ли инициализация, или нет ?
        protected bool initialized_ = false;
        // Дата последней загрузки данных
        protected DateTime lastDataRead_ = DateTime.MinValue;
        /// <summary>
        /// Only stores the manager; nothing is built or loaded until a member that calls Init or
        /// reads the container is used.
        /// </summary>
        public JournalManager(IDocumentManager manager)
        {
            manager_ = manager;
        }           
        
        #region Интерфейсная часть
        /// <summary>
        /// Sums row counts across all sources and reports the latest change time, using the same
        /// filter layering as RefreshData but without column remapping and without the source's own
        /// Filter.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            BELLERIA.BLL.Common.ViewStatusInfo status_info = new BELLERIA.BLL.Common.ViewStatusInfo();
            // With no sources the loop never runs and this unsupported status with a zero count is
            // what the caller gets.
            status_info.StatusInfo = ViewStatusInfo_enum.unsupported;
            status_info.Count = 0;

            if (! this .initialized_ )Init();
            if (!this.initialized_) return status_info;

            foreach (KeyValuePair<string, IFDJournalParameterSource> item in JournalParametersContainer.Sources)
            {
                BELLERIA.IFDFilter mandat = null;
                // Combine the source's mandatory filter with the journal-level one: use whichever
                // exists, or the source's filter with the journal filter added as a group when
                // both exist.
                if (item.Value.MandatoryFilter == null && this.mandatonary_filter_ != null)
                {
                    mandat = this.mandatonary_filter_.Copy();
                }
                else if (item.Value.MandatoryFilter != null && this.mandatonary_filter_ == null)
                {
                    mandat = item.Value.MandatoryFilter.Copy();
                } 
                else if (item.Value.MandatoryFilter != null && this.mandatonary_filter_ != null)
                {
                    mandat = item.Value.MandatoryFilter.Copy();
                    mandat.AddFilterGroup(this.mandatonary_filter_);
                }

                // The current filter is layered on top of whatever mandatory filter was built, or
                // used alone when there is none.
                if (mandat == null && this.current_filter_ != null)
                {
                    mandat = this.current_filter_.Copy();
                } else if (mandat != null && this .current_filter_ != null )
                {
                    mandat.AddFilterGroup(this .current_filter_);
                }
                IViewStatusInfo info_i = this.manager_.GetViewInfo(item.Key, mandat);

                // Any source whose status is not succed ends the loop and its info is returned
                // as is. The counts gathered so far are dropped, so the caller never sees a
                // partial total mixed with a changed status.
                if (info_i .StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return info_i; 
                }
                
                status_info.Count += info_i .Count;

                // Keeps the largest Changed over all sources, e.g. sources changed at 10:00 and
                // 10:05 give 10:05, which IsNeedRefresh then compares with lastDataRead_.
                if (status_info.Changed < info_i.Changed)
                {
                    status_info.Changed = info_i.Changed;
                }
                status_info.StatusInfo = info_i.StatusInfo;
            }

            return status_info;
        }

        /// <summary>
        /// Loads on first access only; later reads return the cached view without checking for
        /// changes, so callers must use RefreshData to pick up new data.
        /// </summary>
        public DataView DataSource
        {
            get
            {
                if (!this.initialized_) Init();
                if (!this.initialized_) return null;

                if (this.dataSource_ == null) this.RefreshData(false);
                return this.dataSource_;
            }
        }

        /// <summary>
        /// Reloads every source and merges them into dataSource_; returns true on success or when
        /// the cached data is still current, false when not initialized or when any step throws.
        /// </summary>
        public bool RefreshData(bool force)
        {
            bool result = false;
            DataView dataSource__ = null;
            if (!this.initialized_) Init();
            if (!this.initialized_) return false;

            // Without force, the reload is skipped when data is cached and the manager reports no
            // change newer than the last read; this calls GetJournalStatusInfo, so even the skip
            // costs a status query per source.
            if (! force)
                // Не выполняем загрузку данных, если существует источник данных,
                // и нет изменений в данных источника
                if (this.dataSource_ != null && !this.IsNeedRefresh) return true;

            try
            {
                // The start time, not the end time, is stored as the last read, so changes made
                // while the views are being fetched still count as newer and trigger the next
                // refresh.
                DateTime readStart = DateTime.Now;
                foreach (KeyValuePair<string, IFDJournalParameterSource> item in this.journalParametersContainer_.Sources)
                {
                    BELLERIA.IFDFilter filter = null;
                    bool source_was_empty = item.Value.DataSource == null;
                    // The source's own mandatory filter and Filter go into a fresh FDFilter as
                    // separate groups; they are not remapped because they already refer to the
                    // view's columns.
                    if ((item.Value.Filter != null && !item.Value.Filter.IsEmpty)
                        || (item.Value.MandatoryFilter != null && !item.Value.MandatoryFilter.IsEmpty))
                    {
                        //Обработка текущего фильтра конкретного источника
                        filter = new BELLERIA.BLL.Common.FDFilter();

                        // Обязательный фильтр источника
                        if (item.Value.MandatoryFilter != null && !item.Value.MandatoryFilter.IsEmpty)
                            filter.AddFilterGroup(item.Value.MandatoryFilter);

                        if (item.Value.Filter != null && !item.Value.Filter.IsEmpty)
                            filter.AddFilterGroup(item.Value.Filter);

                        // Leaves filter null rather than passing an empty FDFilter to GetView.
                        if (filter.IsEmpty) filter = null;
                    }

                    // The journal-level filters refer to journal column names, so their copies are
                    // remapped to this view's column names by checkFilter4View before being added.
                    if (this.mandatonary_filter_ != null && !this.mandatonary_filter_.IsEmpty)
                    {
                        // Перерабатываем фильтр

                        BELLERIA.IFDFilter clr = this.mandatonary_filter_.Copy();
                        //Если фильтр существует, то его значения необходимо пернаправить
                        //на колонки запрашиваемого представления
                        //От основных колонок журнала
                        checkFilter4View(item.Value.Name, clr);


                        if (filter == null) filter = clr;
                        else filter.AddFilterGroup(clr);

                    }

                    if ((this.current_filter_ != null) && (!this.current_filter_.IsEmpty))
                    {
                        //Обработка текущего фильтра
                        BELLERIA.IFDFilter clr = this.current_filter_.Copy();
                        //От основных колонок журнала
                        checkFilter4View(item.Value.Name, clr);


                        if (filter == null) filter = clr;
                        else filter.AddFilterGroup(clr);
                    }


                    // MaxChanged is stamped just before the fetch for this source.
                    item.Value.MaxChanged = DateTime.Now;
                    item.Value.DataSource = this.manager_.GetView(item.Value.Name, filter);

                    // Must run right after the fetch, because the merge below matches columns by
                    // name and needs journal names in every source table.
                    this.renameSourceColumns(item.Value);

                }

                /*Далее необходимо обработать все полученные описателями 
                 * источников таблицы данных в одну. 
                 * Для начала взять одну таблицу - базу. Потом в цикле добавлять
                 * все остальные, используя слияние. Сначала слияние по первичному ключу
                 * */
                if (this.journalParametersContainer_.Sources.Count == 1)
                    dataSource__ = this.journalParametersContainer_.Sources.First().Value.DataSource;
                else
                {
                    // With several sources the first source's DataView becomes the base and the
                    // others are merged into its table, so the first source's DataSource also ends
                    // up holding the merged rows.
                    foreach (KeyValuePair<string, IFDJournalParameterSource> src in this.journalParametersContainer_.Sources)
                    {
                        if (dataSource__ == null)
                        {
                            dataSource__ = src.Value.DataSource;
                        }
                        else
                        {
                            // preserveChanges false lets incoming rows overwrite matching rows,
                            // and MissingSchemaAction.Add adds columns that exist only in the
                            // later source.
                            dataSource__.Table.Merge(src.Value.DataSource.Table, false, MissingSchemaAction.Add);
                        }
                    }

                }

                // With zero sources neither branch yields a view, so dataSource_ becomes null
                // while the method still returns true, and the next DataSource read tries to load
                // again.
                this.dataSource_ = dataSource__;
                lastDataRead_ = readStart;
                result = true;
            }
            catch (Exception error)
            {
                // On failure only the message is written; dataSource_ and lastDataRead_ keep their
                // old values, though sources fetched before the error already hold their new
                // DataSource.
                Debug.WriteLine(error.Message);
            }
            return result;
        }

        /// <summary>
        /// For each journal column mapped to this source, renames the view's column from its view
        /// name to RenamedName; columns missing from the fetched table are skipped.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source != null && journal_source.DataSource != null)
            foreach (KeyValuePair<string, IFDJournalParameterColumn> item in this.journalParametersContainer_.Columns)
            {
                if (item.Value.ViewColumns.ContainsKey(journal_source.Name))
                {
                    if (journal_source.DataSource.Table.Columns.Contains(item.Value.ViewColumns[journal_source.Name].Name))
                    {
                        journal_source.DataSource.Table.Columns[item.Value.ViewColumns[journal_source.Name].Name].ColumnName = item.Value.ViewColumns[journal_source.Name].RenamedName;
                    }
                }
            }
        }

        //Отнести копию фильтра таблице данных
        protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
        {
            if (this.journalParametersContainer_ != null)
            {
                //Обработка фильтров
                foreach (BELLERIA.IFDFilterItem fi in copied .Filters)
                {
                    string left = fi.Left_value;
                    bool was_ID = false;
                    // An "_ID" suffix is stripped for the lookup and put back afterwards, e.g.
                    // "CreatedByAcc_ID" is looked up as "CreatedByAcc" and, if that column is
                    // called X in the view, becomes "X_ID".
                    if (left.EndsWith("_ID"))
                    {
                        was_ID = true;
                        left = left.Substring(0, left.Length - "_ID".Length);
                    }

                    // Items whose column is unknown or not mapped to this view are left unchanged.
                    if (this.journalParametersContainer_.Columns.ContainsKey(left) &&
                        this.journalParametersContainer_.Columns[left].ViewColumns.ContainsKey(view_name))
                    {
                        if (this.journalParametersContainer_.Columns[left].ViewColumns[view_name].Name != left)
                        {
                            fi.Left_value = this.journalParametersContainer_.Columns[left].ViewColumns[view_name].Name;
                            if (was_ID) fi.Left_value += "_ID";
                        }
                    }

                }
                //Обработка вложенных групп фильтров
                foreach (BELLERIA.IFDFilterGroup child in copied .ChildGroups)
                {
                    // Nested groups are remapped with the same view name so the whole tree matches
                    // the view.
                    this.checkFilter4View(view_name, child);
                }
            }
        }



        /// <summary>
        /// Non-forced refresh: reloads only when nothing is cached or the data has changed.
        /// </summary>
        public bool RefreshData()
        {
            return RefreshData(false);
        }


        /// <summary>
        /// True when any source reports a change time later than the start of the last successful
        /// read; lastDataRead_ starts at DateTime.MinValue, so any real change time counts as newer
        /// until the first read.
        /// </summary>
        public bool IsNeedRefresh
        {
            get
            {
                IViewStatusInfo stinfo = GetJournalStatusInfo();
                // If a source's status is not succed, GetJournalStatusInfo returns that source's
                // info, and its Changed alone decides the answer here.
                if (stinfo.Changed > lastDataRead_)
                {
                    stinfo = null;
                    return true;
                }
                else
                {
                    stinfo = null;
                    return false;
                }
            }
        }

        public IDocumentManager Manager
        {
            get
            {
                return this.manager_;
            }
            set
            {
                // Replacing the manager does not rebuild the container, which keeps the manager it
                // was built with.
                manager_ = value;
            }
        }

        public IFDFilter MandatoryFilter
        {
            get
            {
                return this.mandatonary_filter_;
            }
            set
            {
                // Setting a filter does not clear dataSource_; RefreshData(false) reloads only
                // when IsNeedRefresh reports newer changes, so RefreshData(true) reloads under the
                // new filter at once.
                mandatonary_filter_ = value;
            }
        }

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
        /// Reading the property builds the container on first use; initialized_ is set only when a
        /// container comes back.
        /// </summary>
        protected void Init()
        {
            //Копирование описателя журнала в менеджер
            IFDBLLJournalParametersContainer c = this.JournalParametersContainer;
            if (c != null)
                initialized_ = true;
        }

            
        public DateTime LastDataRead { 
            get
            {
                return this.lastDataRead_;
            }
            // Lowering this value, e.g. to DateTime.MinValue, makes IsNeedRefresh report true for
            // any recorded change time.
            set
            {
                this.lastDataRead_ = value;
            }
        }
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                // callerID_ is stored before the container is read, so if the container does not
                // exist yet it is built with the new suffix and the check below then finds nothing
                // to change.
                callerID_ = value;
                //Формирование динамического имени
                if (!this.JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    this.JournalParametersContainer.CodeName = "journal_viewBRARELOR__GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    layoutHelper_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewBRARELOR__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewBRARELOR__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // The settings file names must follow the new layout helpers, otherwise the
                    // container keeps pointing at the previous caller's files.
                    this.journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    this.journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    this.journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                    
                }
            }
            

        }

        /// <summary>
        /// Builds the journal description once and caches it; the setter replaces it without
        /// touching the layout helpers.
        /// </summary>
        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Once built, the container is returned as is; a later CallerID change updates it
                // in place instead of rebuilding.
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                //Здесь вызывать методы по формированию описателя журнала
                layoutHelper_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewBRARELOR__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewBRARELOR__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                string journal_root_table_name = string.Empty;

                journal_root_table_name = "BRARELOR";
                 // Every permission is switched off, so the journal allows no add, open, edit,
                 // delete, action, filter, report, search, settings, drop or refresh operations.
                 this.journalParametersContainer_ = new FDBLLJournalParametersContainer(manager_,journal_root_table_name);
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
                // The code name carries the caller suffix and is what the CallerID setter later
                // checks.
                this.journalParametersContainer_.CodeName = "journal_viewBRARELOR__GENERATED_" + callerID_;
                this.journalParametersContainer_.JournalName = "Описание правил отчёта";
                this.journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                this.journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                this.journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                        IFDJournalParameterColumn journal_column = null;
                        string resstr = string.Empty;

                            try
                            {
                                // Header texts come from resources and fall back to a built-in
                                // text when blank; if the lookup throws, resstr keeps the value it
                                // had before, which for later columns is the previous column's
                                // header.
                                resstr = this .JournalResourceManager.GetString("journal_viewBRARELOR__GENERATED_ReportTemplate.HeaderText");
                                if (string.IsNullOrWhiteSpace(resstr))
                                {
                                    resstr = "Шаблон отчёта";
                                }
                            }
                            catch
                            {}
                        journal_column = this.journalParametersContainer_.AddJournalColumn(
                            "ReportTemplate",
                            resstr,
                            BELLERIA.BLL.ColumnSortType.AsString,
                            true,
                            false,
                            string.Empty,
                            DbType.String,
                            typeof(BELLERIA.BLL.Fields.GalbeTec));
                        // The custom attribute ties this column's field type to the named document
                        // type.
                        journal_column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            
                            try
                            {
                                resstr = this .JournalResourceManager.GetString("journal_viewBRARELOR__GENERATED_CreatedByAcc.HeaderText");
                                if (string.IsNullOrWhiteSpace(resstr))
                                {
                                    resstr = "Создал";
                                }
                            }
                            catch
                            {}
                        journal_column = this.journalParametersContainer_.AddJournalColumn(
                            "CreatedByAcc",
                            resstr,
                            BELLERIA.BLL.ColumnSortType.AsString,
                            true,
                            false,
                            string.Empty,
                            DbType.String,
                            typeof(BELLERIA.BLL.Fields.FieldRow));
                        // This row column names both the document type and the row type the field
                        // refers to.
                        journal_column.CustomAttributeSet("DocumentTypeName", "FDUsers");
                        journal_column.CustomAttributeSet("RowTypeName", "Users");
            
                            try
                            {
                                resstr = this .JournalResourceManager.GetString("journal_viewBRARELOR__GENERATED_IsActive.HeaderText");
                                if (string.IsNullOrWhiteSpace(resstr))
                                {
                                    resstr = "Активный";
                                }
                            }
                            catch
                            {}
                        journal_column = this.journalParametersContainer_.AddJournalColumn(
                            "IsActive",
                            resstr,
                            BELLERIA.BLL.ColumnSortType.AsString,
                            true,
                            false,
                            string.Empty,
                            DbType.String,
                            typeof(BELLERIA.BLL.Fields.FieldEnum));
                        // The enum field reads its values from the enum named here.
                        journal_column.CustomAttributeSet("EnumName", "Boolean");

                        BELLERIA.IFDFilter view_filter = null;
                        // The only source is registered with a null filter, so in RefreshData its
                        // filters come from the journal-level mandatory and current filters alone.
                        this.journalParametersContainer_.AddSource("viewBRARELOR", view_filter);


                            
                            // Each call maps a journal column to a column of the source view;
                            // these mappings drive both checkFilter4View and renameSourceColumns.
                            this .journalParametersContainer_ .AddViewColumn("ReportTemplate",
                                                         "viewBRARELOR",
                                                         "ReportTemplate");
            
                            this .journalParametersContainer_ .AddViewColumn("CreatedByAcc",
                                                         "viewBRARELOR",
                                                         "CreatedByAcc");
            
                            this .journalParametersContainer_ .AddViewColumn("IsActive",
                                                         "viewBRARELOR",
                                                         "IsActive");
            
                return this.journalParametersContainer_;

            }
            set
            {
                journalParametersContainer_ = value;
            }
        }

        /// <summary>
        /// Resource lookups for header texts use the Properties.Resources class of this namespace.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.BLL.Journal.journal_viewIXRIFEN_REPORT_RULE__GENERATED.Properties.Resources.ResourceManager;
            }
        }
        #endregion
    }
}
