/*
 * Builds and serves a read-only journal over the view "viewQUAVEVIA_RPTCHECK". The
 * JournalParametersContainer getter builds the settings once, on first use: it clears every
 * permission flag, defines eight columns with their field types and attributes, registers one data
 * source and maps each column to a view column. Init, DataSource, RefreshData and
 * GetJournalStatusInfo all go through that build first. RefreshData combines the source filters
 * with the mandatory and current filters, fetches each view through the document manager, renames
 * the result columns and merges the tables. IsNeedRefresh compares the newest change time reported
 * by GetJournalStatusInfo with the start time of the last successful read. The manager must be set
 * before the settings are built or CallerID is assigned, because both read its session layout
 * path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Resources;
using System.Diagnostics;
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;

// 10:BRIVEVEL:journal_viewQUAVEVIA_RPTCHECK__GENERATED:BELLERIA.BLL.Journal: 

namespace BELLERIA.BLL.Journal.journal_viewQUAVEVIA_RPTCHECK__GENERATED
{       
    /// <summary>
    /// Менеджер формы журнала
    /// </summary>
    public class JournalManager : IBLLJournalManager
    {
        #region Свойства
        /// <summary>
        /// Менеджер документов
        /// </summary>
        public IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }
        /// <summary>
        /// Обязательный фильтр (задаётся иницировавшим журнал объектом)
        /// </summary>
        public IFDFilter MandatoryFilter { get { return mandatonary_filter_; } set { mandatonary_filter_ = value; } }
        /// <summary>
        /// Текущий фильтр
        /// </summary>
        public IFDFilter CurrentFilter { get { return current_filter_; } set { current_filter_ = value; } }
        /// <summary>
        /// Инициализация модуля журнала
        /// </summary>
         protected void Init()
        {
            // получить настройки (из ресурсов)
            IFDBLLJournalParametersContainer journal_param = JournalParametersContainer;

            // модуль инициализирован
            if (journal_param != null)
                initialized_ = true;
        }
         /// <summary>
         /// Время чтения журнала
         /// </summary>
         public DateTime LastDataRead { get { return lastDataRead_; } set { lastDataRead_ = value; } }
         /// <summary>
         /// Идентификатор вызвавшего объекта
         /// </summary>
         public string CallerID
         {
             get { return callerID_; }
             // Assigning a caller ID re-targets an already built journal to caller-specific layout
             // and settings files, so that each caller gets its own stored layout.
             set {
                 // сбросить параметры журнала
                 callerID_ = value;
                 // Reading the property here builds the container if none exists yet. A freshly
                 // built container already ends with "_" plus the new ID, so the block below only
                 // runs when a container built for another caller is reused.
                 if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                 {
                     // Only the code name and the three settings file paths change. Columns,
                     // sources and permission flags built earlier stay as they are.
                     JournalParametersContainer.CodeName = "journal_viewQUAVEVIA_RPTCHECK__GENERATED_"+callerID_;
                     layoutHelper_ = null;
                     // The layout helpers are rebuilt with the new caller suffix. Their FileName
                     // and FileNameExtraProperties supply the settings paths assigned below.
                     layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal
                         , "journal_viewQUAVEVIA_RPTCHECK__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                     // This is a separate helper of type JournalFilterData. It supplies only the
                     // filter-data settings file.
                     layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData
                         , "journal_viewQUAVEVIA_RPTCHECK__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                     // This writes through the field, which is non-null here because the container
                     // getter ran in the condition above.
                     journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                     journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                     journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                 }
             }
         }
                  
         /// <summary>
         /// Настройки журнала
         /// </summary>
         public IFDBLLJournalParametersContainer JournalParametersContainer
         {
         	
             // This is a lazy builder. Once journalParametersContainer_ is set, later reads return
             // the same object and none of the setup below runs again. The first read needs
             // manager_ to be non-null.
             get {
                 // если есть настройки - вернуть их
                 if (journalParametersContainer_ != null)
                     return journalParametersContainer_;

                 
                 // получить раскладку журнала
                  layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal
                         , "journal_viewQUAVEVIA_RPTCHECK__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                 layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData
                         , "journal_viewQUAVEVIA_RPTCHECK__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                                   
                 // определить основную сущность журнала
                 string strMainEntityName = string.Empty;				 
                             
                // This entity name is passed to the container constructor as the journal's main
                // entity.
                strMainEntityName = "BRIVEVEL";
                           
                 // сгенерировать класс настроек журнала
                 journalParametersContainer_ = new BELLERIA.BLL.Common.FDBLLJournalParametersContainer(this.manager_, strMainEntityName);

                 // установить 
                 journalParametersContainer_.AllowAdd = false;
                 // Every permission flag in this block is cleared, so the journal offers no add,
                 // open, edit, delete, action, filter, report, search, settings or drop
                 // operations.
                 journalParametersContainer_.AllowOpen = false;
                 journalParametersContainer_.AllowEdit = false;
                 journalParametersContainer_.AllowDelete = false;
                 journalParametersContainer_.AllowAction = false;
                 journalParametersContainer_.AllowFilter = false;
                 journalParametersContainer_.AllowReport = false;
                 journalParametersContainer_.AllowSearch = false;
                 journalParametersContainer_.AllowSettings = false;
                 journalParametersContainer_.AllowDrop = false;
			
                 // Refresh is disabled in the same way as the other permissions.
                 journalParametersContainer_.AllowRefresh = false;

                 // имя контейнера параметров журнала
                 journalParametersContainer_.CodeName = "journal_viewQUAVEVIA_RPTCHECK__GENERATED_" + callerID_;

                 // название журнала
                 journalParametersContainer_.JournalName = @"Проверочные данные отчёта";

                 // файл с настройками журнала
                 journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                 journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                 journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                 // This holds the column just added, so that custom attributes can be set on it
                 // right after each AddJournalColumn call.
                 IFDJournalParameterColumn journal_param_column = null;

                 // локализация имён колонок
                 string strColumnName = string.Empty;
                 // An exception from the resource lookup is swallowed, so a missing resource can't
                 // stop the container from being built.
                 try
                 {
                     // ResourceManager.GetString with no culture argument resolves against the
                     // thread's current UI culture. A null or whitespace result falls back to the
                     // built-in Russian text.
                     strColumnName = JournalResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_Month.HeaderText");
                     if (string.IsNullOrWhiteSpace(strColumnName))
                         strColumnName = @"Месяц";
                 }
                 catch
                 {
                     // на случай отсутствия локализации
                 }

                 // The first argument is the column key that AddViewColumn later maps to the view.
                 // The column is an enum field, and the attribute below names the enum used for
                 // its values.
                 journal_param_column = journalParametersContainer_.AddJournalColumn("Month", @"Месяц", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 // The "EnumName" attribute ties this column's values to the enum named "Months".
                 journal_param_column.CustomAttributeSet("EnumName", @"Months");


                  

                 // локализация имён колонок
                 
                 try
                 {
                     // This lookup follows the same pattern for the organisation reference column.
                     // An exception or a blank value leaves the fallback handling to the code
                     // above.
                     strColumnName = JournalResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_DRAROLIORef.HeaderText");
                     if (string.IsNullOrWhiteSpace(strColumnName))
                         strColumnName = @"Медицинская организация";
                 }
                 catch
                 {
                     // на случай отсутствия локализации
                 }

                 // This column is a document reference, resolved against the document type named
                 // "QUAVEVIA".
                 journal_param_column = journalParametersContainer_.AddJournalColumn("DRAROLIORef", @"Медицинская организация", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                 journal_param_column.CustomAttributeSet("DocumentTypeName", @"QUAVEVIA");


                  

                 // локализация имён колонок
                 
                 try
                 {
                     // This is the header lookup for the Code column, which is a plain string
                     // field with no custom attributes.
                     strColumnName = JournalResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_Code.HeaderText");
                     if (string.IsNullOrWhiteSpace(strColumnName))
                         strColumnName = @"Код";
                 }
                 catch
                 {
                     // на случай отсутствия локализации
                 }

                 // Code is a FieldString column and sorts as a string. No attribute is set on it
                 // afterwards.
                 journal_param_column = journalParametersContainer_.AddJournalColumn("Code", @"Код", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));


                                  

                 // локализация имён колонок
                 
                 try
                 {
                     // This is the header lookup for the summary flag column.
                     strColumnName = JournalResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_IsSummary.HeaderText");
                     if (string.IsNullOrWhiteSpace(strColumnName))
                         strColumnName = @"Сводный отчёт";
                 }
                 catch
                 {
                     // на случай отсутствия локализации
                 }

                 // The summary flag is declared as a string column but typed as an enum field. Its
                 // values come from the enum named "Boolean", set below.
                 journal_param_column = journalParametersContainer_.AddJournalColumn("IsSummary", @"Сводный отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 journal_param_column.CustomAttributeSet("EnumName", @"Boolean");


                  

                 // локализация имён колонок
                 
                 try
                 {
                     // This is the header lookup for the report reference column.
                     strColumnName = JournalResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_ReportRef.HeaderText");
                     if (string.IsNullOrWhiteSpace(strColumnName))
                         strColumnName = @"Отчёт";
                 }
                 catch
                 {
                     // на случай отсутствия локализации
                 }

                 // This column is a document reference, resolved against the document type named
                 // "PRIVONEX".
                 journal_param_column = journalParametersContainer_.AddJournalColumn("ReportRef", @"Отчёт", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                 journal_param_column.CustomAttributeSet("DocumentTypeName", @"PRIVONEX");


                  

                 // локализация имён колонок
                 
                 try
                 {
                     // This is the header lookup for the Quarter column.
                     strColumnName = JournalResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_Quarter.HeaderText");
                     if (string.IsNullOrWhiteSpace(strColumnName))
                         strColumnName = @"Квартал";
                 }
                 catch
                 {
                     // на случай отсутствия локализации
                 }

                 // Quarter is an enum field like Month, but its attribute names the enum
                 // "Quarter".
                 journal_param_column = journalParametersContainer_.AddJournalColumn("Quarter", @"Квартал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 journal_param_column.CustomAttributeSet("EnumName", @"Quarter");


                  

                 // локализация имён колонок
                 
                 try
                 {
                     // This is the header lookup for the Year column.
                     strColumnName = JournalResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_Year.HeaderText");
                     if (string.IsNullOrWhiteSpace(strColumnName))
                         strColumnName = @"Год";
                 }
                 catch
                 {
                     // на случай отсутствия локализации
                 }

                 // Year is the only column that sorts as a number. It is also the only column
                 // declared as Int64.
                 journal_param_column = journalParametersContainer_.AddJournalColumn("Year", @"Год", ColumnSortType.AsNumeric, true, false, string.Empty, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));


                                  

                 // локализация имён колонок
                 
                 try
                 {
                     // This is the header lookup for the creator column.
                     strColumnName = JournalResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_CreatedBy.HeaderText");
                     if (string.IsNullOrWhiteSpace(strColumnName))
                         strColumnName = @"Создал";
                 }
                 catch
                 {
                     // на случай отсутствия локализации
                 }

                 // Unlike the document-reference columns, CreatedBy is a FieldRow column. It needs
                 // both a document type name and a row type name, set in the next two lines.
                 journal_param_column = journalParametersContainer_.AddJournalColumn("CreatedBy", @"Создал", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                 // Together with RowTypeName, this attribute identifies the row type that the
                 // stored creator value points to.
                 journal_param_column.CustomAttributeSet("DocumentTypeName", @"STDAccount");
                 journal_param_column.CustomAttributeSet("RowTypeName", @"STDAcc_Account");
             
                 
                // The source is registered with no filter of its own. Any filtering of this view
                // therefore comes from the journal's mandatory and current filters at read time.
                IFDFilter viewQUAVEVIA_RPTCHECK_mandatory_filter = null;
                // This is the only source registered here, so RefreshData takes its single-source
                // branch and does not merge tables.
                journalParametersContainer_.AddSource("viewQUAVEVIA_RPTCHECK", viewQUAVEVIA_RPTCHECK_mandatory_filter); // добавление источника данных для журнала

                // Each journal column is mapped to the view column of the same name in this
                // source. renameSourceColumns and checkFilter4View look these mappings up by
                // source name.
                journalParametersContainer_.AddViewColumn("Month", "viewQUAVEVIA_RPTCHECK", "Month");
				
                journalParametersContainer_.AddViewColumn("DRAROLIORef", "viewQUAVEVIA_RPTCHECK", "DRAROLIORef");
				
                journalParametersContainer_.AddViewColumn("Code", "viewQUAVEVIA_RPTCHECK", "Code");
				
                journalParametersContainer_.AddViewColumn("IsSummary", "viewQUAVEVIA_RPTCHECK", "IsSummary");
				
                journalParametersContainer_.AddViewColumn("ReportRef", "viewQUAVEVIA_RPTCHECK", "ReportRef");
				
                journalParametersContainer_.AddViewColumn("Quarter", "viewQUAVEVIA_RPTCHECK", "Quarter");
				
                journalParametersContainer_.AddViewColumn("Year", "viewQUAVEVIA_RPTCHECK", "Year");
				
                journalParametersContainer_.AddViewColumn("CreatedBy", "viewQUAVEVIA_RPTCHECK", "CreatedBy");
				
                 // Later reads return this same instance until the setter replaces it.
                 return journalParametersContainer_;
             }
             // Assigning null makes the next read rebuild the container from scratch. Assigning a
             // container replaces the built settings entirely.
             set { journalParametersContainer_ = value; }
         }        
        #endregion

        #region Поля
        /// <summary>
        /// Менеджер документов
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// Настройки журнала
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Раскладка журнала
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Раскладка данных фильтра журнала
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Идентификатор вызвавшего объекта
        /// </summary>
        protected string callerID_ = string.Empty;
        /// <summary>
        /// Текущий фильтр
        /// </summary>
        protected IFDFilter current_filter_ = null;
        /// <summary>
        /// Обязательный фильтр
        /// </summary>
        protected IFDFilter mandatonary_filter_ = null;
        /// <summary>
        /// Источник данных журнала
        /// </summary>
        protected DataView dataSource_ = null;
        protected bool was_first_load_ = false;
        /// <summary>
        /// Признак инициализации модуля
        /// </summary>
        protected bool initialized_ = false;
        /// <summary>
        /// Время чтения журнала
        /// </summary>
        protected DateTime lastDataRead_ = DateTime.MinValue;
        #endregion

         /// <summary>
         /// конструктор
         /// </summary>
         /// <param name="manager"></param>
        public JournalManager(IDocumentManager manager)
        {
            // The manager must be non-null before the settings are first read or CallerID is set.
            // Both paths dereference manager_.SessionInfo.
            manager_ = manager;
        }
        
        #region Вспомогательные функции

        /// <summary>
        /// Получить информацию об актуальности журнала (требует настроек журнала)
        /// </summary>
        /// <returns>Информация о состоянии одного или нескольких источников данных журнала</returns>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            // The default result is unsupported with a Count of 0. It is returned as is when
            // initialisation fails.
            BELLERIA.BLL.Common.ViewStatusInfo view_status_info = new BELLERIA.BLL.Common.ViewStatusInfo() { StatusInfo = ViewStatusInfo_enum.unsupported, Count = 0 };

            // if no initialized
            if (!initialized_)
                Init();
            // If Init failed to get a container, the unsupported default is returned and no view
            // is queried.
            if (!initialized_)
                return view_status_info;

            // This goes through the property rather than the field, so the container is built here
            // if it does not exist yet.
            foreach (KeyValuePair<string, IFDJournalParameterSource> view_source in JournalParametersContainer.Sources)
            {
                // The status filter is combined from up to three parts. In order, these are the
                // source's own mandatory filter, the journal's mandatory filter and the current
                // filter. If all three are null, the view is queried with no filter.
                IFDFilter filter = null;
                // Only the journal mandatory filter is present, so it alone becomes the base.
                if (view_source.Value.MandatoryFilter == null &&  mandatonary_filter_ != null)
                {
                    filter = mandatonary_filter_.Copy();
                }
                else if (view_source.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    // Only the source's mandatory filter is present, so it alone becomes the base.
                    filter = view_source.Value.MandatoryFilter.Copy();
                }
                else if (view_source.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    // When both mandatory filters exist, the source's filter becomes the base and
                    // the journal's filter is added to it as a group.
                    filter = view_source.Value.MandatoryFilter.Copy();
                    filter.AddFilterGroup(mandatonary_filter_);
                }

                // The current filter is either the whole filter or is added to the mandatory base.
                // Unlike RefreshData, this path does not check IsEmpty and does not rename columns
                // through checkFilter4View.
                if (filter == null && current_filter_ != null)
                {
                    filter = current_filter_.Copy();
                }
                else if (filter != null && current_filter_ != null)
                {
                    // The current filter is added as a further group on top of the combined
                    // mandatory filter.
                    filter.AddFilterGroup(current_filter_);
                }



                // A status other than succed is returned straight away. Sources after it are not
                // queried, and totals gathered so far are dropped.
                IViewStatusInfo status = manager_.GetViewInfo(view_source.Key, filter);
                if (status.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return status;
                }
                // Counts from all sources are summed. For example, sources reporting 3 and 5 rows
                // give a Count of 8.
                view_status_info.Count += status.Count;
                // Changed keeps the latest change time seen across sources. IsNeedRefresh compares
                // this time with the last read.
                if (view_status_info.Changed < status.Changed)
                {
                    view_status_info.Changed = status.Changed;
                }
                // After the first successful source the status becomes succed. With no sources at
                // all, the unsupported default with a Count of 0 is returned.
                view_status_info.StatusInfo = status.StatusInfo;
            }

            // The result is an aggregate over every source, reached only when all of them returned
            // succed.
            return view_status_info;
        }
                
        /// <summary>
        /// DataSource журнала, нужно только чтение
        /// </summary>
        public DataView DataSource
        {
            // This getter lazily loads data. The first read triggers initialisation and a refresh.
            get
            {
                // if no initialized
                if (!initialized_)
                    Init();
                if (!initialized_)
                    return null;

                // RefreshData() passes force=false. Because dataSource_ is null at this point, the
                // early return for current data does not apply and the views are read.
                if (dataSource_ == null)
                    RefreshData();
                // This is null if the refresh threw, because the exception is caught inside
                // RefreshData and dataSource_ is not assigned.
                return dataSource_;
            }
        }

        /// <summary>
        /// Обновить данные журнала
        /// </summary>
        public bool RefreshData(bool force)
        {
            // The result stays false unless the whole read and merge finishes. It also stays false
            // when initialisation fails.
            bool result = false;            
            DataView dataView = null;
            // если не инициализован, сделать это
            if (!initialized_)
                Init();
            // If initialisation fails, false is returned without touching the current data.
            if (!initialized_)
                return false;
            
            // если данные актуальны, ничего не надо делать
            if (!force)
                if (dataSource_ != null && !IsNeedRefresh)
                    return true;
                        
            // A non-forced call that gets here either has no data yet or was told by IsNeedRefresh
            // that a view changed. That check itself queries the status of every source.
            try
            {
                // The time is captured before any view is queried. A change stamped while the read
                // is still running is then later than lastDataRead_, so the next IsNeedRefresh
                // reports it.
                System.DateTime readStart = System.DateTime.Now;
                
                // The field is used directly because Init above has already built the container.
                foreach(KeyValuePair<string, IFDJournalParameterSource> view_source in journalParametersContainer_.Sources)
                {
                    IFDFilter filter = null;
                    bool needMerge = view_source.Value.DataSource == null;
                    //Формирование фильтра записей: в источнике данных заранее заданный фильтр + заданный фильтр + фильтр формы
                    if (!(view_source.Value.Filter==null || view_source.Value.Filter.IsEmpty) || (view_source.Value.MandatoryFilter != null && !view_source.Value.MandatoryFilter.IsEmpty))
                    {
                        // The source's own mandatory filter and plain filter are added as separate
                        // groups of a new filter. Empty parts are skipped.
                        filter = new FDFilter();
                        if (view_source.Value.MandatoryFilter != null && !view_source.Value.MandatoryFilter.IsEmpty) filter.AddFilterGroup(view_source.Value.MandatoryFilter);
                        if (view_source.Value.Filter != null && !view_source.Value.Filter.IsEmpty) filter.AddFilterGroup(view_source.Value.Filter);
                        // If the new filter ends up empty, it is set to null, so a later filter
                        // becomes the whole filter instead of being added as a group.
                        if (filter.IsEmpty) filter = null;
                    }

                    // The journal mandatory filter is copied before use. checkFilter4View rewrites
                    // column names in the object it receives, and this keeps the stored filter
                    // from being changed.
                    if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
                    {
                        IFDFilter copied = mandatonary_filter_.Copy();
                        // Column names in the copied filter are replaced with this view's column
                        // names before the filter is sent to the manager.
                        checkFilter4View(view_source.Value.Name, copied);
                        if (filter == null)
                            filter = copied;
                        else
                            filter.AddFilterGroup(copied);
                    }
                                            
                    // The current form filter goes through the same copy-and-rename step and is
                    // added last.
                    if (current_filter_ != null && !current_filter_.IsEmpty)
                    {
                        IFDFilter copied = current_filter_.Copy();
                        checkFilter4View(view_source.Value.Name, copied);
                        if (filter == null)
                            filter = copied;
                        else
                            filter.AddFilterGroup(copied);
                    }

                    // MaxChanged records the time just before this source is read.
                    view_source.Value.MaxChanged = System.DateTime.Now;
                    // The fetched view replaces the source's previous DataSource. If a later
                    // source throws, earlier sources keep their new data even though dataSource_
                    // is left unchanged.
                    view_source.Value.DataSource = manager_.GetView(view_source.Value.Name, filter);
                    
                    // переименование столбцов выборки 
                    renameSourceColumns(view_source.Value);
                }

                // With one source, its view is used as is and no merge happens.
                if (journalParametersContainer_.Sources.Count == 1)
                    dataView = journalParametersContainer_.Sources.First().Value.DataSource;
                else
                {
                    // With several sources, the first source's view becomes the result. The other
                    // tables are then merged into that first table, so its rows change as well.
                    foreach (KeyValuePair<string, IFDJournalParameterSource> sr in journalParametersContainer_.Sources)
                    {
                        if (dataView == null)
                        {
                            dataView = sr.Value.DataSource;
                        }
                        else
                        {
                            // DataTable.Merge is called with preserveChanges set to false and
                            // MissingSchemaAction.Add. Columns that exist only in later sources
                            // are added to the first table.
                            dataView.Table.Merge(sr.Value.DataSource.Table, false, MissingSchemaAction.Add);
                        }
                    }
                }
                
                // установить источник данных журнала
                dataSource_ = dataView;
                // The read time is updated only after every source has been read and merged.
                lastDataRead_ = readStart;

				
                result = true;
            }
            catch (Exception ex)
            {
                // Any failure is only written to the debug output. The method then returns false,
                // and dataSource_ and lastDataRead_ keep their previous values.
                Debug.WriteLine(ex.Message);
            }
               
            // true means fresh data was read, or that the existing data was still current on a
            // non-forced call.
            return result;
        }

        /// <summary>
        /// Переименовать столбцы выборки в соответствии с настройками 
        /// </summary>
        /// <param name="journal_source"></param>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            // A null source or a source with no fetched view is left untouched.
            if (journal_source != null && journal_source.DataSource != null)
            {
                // переименовать столбцы выборки
                foreach (KeyValuePair<string, IFDJournalParameterColumn> journal_param_column in journalParametersContainer_.Columns)
                {
                    // Only journal columns that have a mapping for this source name are
                    // considered.
                    if (journal_param_column.Value.ViewColumns.ContainsKey(journal_source.Name))
                    {
                        // A mapped column that is missing from the fetched table is skipped
                        // instead of raising an error.
                        if (journal_source.DataSource.Table.Columns.Contains(journal_param_column.Value.ViewColumns[journal_source.Name].Name))
                        {
                            // Setting DataColumn.ColumnName to a name that already exists in the
                            // table throws. Inside RefreshData, that exception ends up in its
                            // catch block.
                            journal_source.DataSource.Table.Columns[journal_param_column.Value.ViewColumns[journal_source.Name].Name].ColumnName = journal_param_column.Value.ViewColumns[journal_source.Name].RenamedName;
                        }
                    }
                }
            }
        }

        //замена имен колонок в фильтре на имена колонок в представлении
        protected void checkFilter4View(string view_name, IFDFilterGroup copied)
        {
            // The filter is changed in place. That is why RefreshData calls this method only on a
            // copy of each filter.
            if (journalParametersContainer_ != null)
            {
                // Only the items of this group are handled here. Nested groups are handled by the
                // recursion below.
                foreach (IFDFilterItem fi in copied.Filters)
                {
                    var left_value = fi.Left_value;
                    bool isId = false;
                    // An "_ID" suffix is stripped to find the column and added back after
                    // renaming. For example, "DRAROLIORef_ID" is looked up as "DRAROLIORef", and if the view
                    // column were "X" the item would become "X_ID".
                    if (left_value.EndsWith("_ID"))
                    {
                        isId = true;
                        // This removes the "_ID" suffix so that the base name can be matched
                        // against the journal column keys.
                        left_value = left_value.Substring(0, left_value.Length - "_ID".Length);
                    }
                    // An item is renamed only when its base name is a known journal column that
                    // has a mapping for this view. Other items keep their names unchanged.
                    if (journalParametersContainer_.Columns.ContainsKey(left_value) && journalParametersContainer_.Columns[left_value].ViewColumns.ContainsKey(view_name))
                    {
                        // When the view column name already equals the base name, the item is left
                        // alone, and the "_ID" suffix is never removed from it.
                        if (journalParametersContainer_.Columns[left_value].ViewColumns[view_name].Name != left_value)
                        {
                            
                            // The item is set to the view's column name. For an "_ID" item, the
                            // suffix is then added back.
                            fi.Left_value = journalParametersContainer_.Columns[left_value].ViewColumns[view_name].Name;
                            if (isId)
                                fi.Left_value += "_ID";
                        }
                    }
                }
                // Child groups are processed recursively with the same view name, so items nested
                // at any depth get renamed.
                foreach (IFDFilterGroup fg in copied.ChildGroups)
                {
                    checkFilter4View(view_name, fg);
                }
            }
        }
                
        /// <summary>
        /// Обновить данные журнала
        /// </summary>
        public bool RefreshData()
        {
            // This is a non-forced refresh. It returns true without re-reading when data already
            // exists and IsNeedRefresh is false.
            return RefreshData(false);
        }

        /// <summary>
        /// Показатель того, что нужно обновить данные журнала
        /// </summary>
        public bool IsNeedRefresh
        {
            get
            {
                // lastDataRead_ starts at DateTime.MinValue, so before the first read any reported
                // change time means a refresh is needed. An unsupported status that keeps its default
                // change time never triggers a refresh.
                IViewStatusInfo view_status_info = GetJournalStatusInfo();
                if (view_status_info.Changed > lastDataRead_)
                {
                    view_status_info = null;
                    return true;
                }
                view_status_info = null;
                return false;
            }
        }

         /// <summary>
        /// Ссылка на локализованные ресурсы журнала
        /// </summary>
        public ResourceManager JournalResourceManager
        {
            get
            {
                // This returns the shared static ResourceManager from the Resources class. That
                // instance is created on first access and reused afterwards.
                return BELLERIA.BLL.Journal.journal_viewQUAVEVIA_RPTCHECK__GENERATED.Properties.Resources.ResourceManager;
            }
        }
        
       #endregion
    }
}
