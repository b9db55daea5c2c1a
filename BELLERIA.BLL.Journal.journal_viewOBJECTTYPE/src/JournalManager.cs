/*
 * Defines a journal over the OBJECTTYPE document type with every permission flag switched off. On
 * first use it builds a parameter container with ten columns, one source view and layout file
 * names, then reads that view into a cached DataView. Callers set MandatoryFilter and
 * CurrentFilter, then read DataSource or call RefreshData. Each read first runs Init, which forces
 * the container to be built. A non-forced refresh asks GetJournalStatusInfo whether the server
 * reports changes newer than LastDataRead. Filters are copied per source, remapped to view column
 * names by checkFilter4View and passed to the document manager's GetView. The returned columns are
 * renamed to journal names, and setting CallerID renames the container and its layout files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using BELLERIA;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewOBJECTTYPE
{
    /// <summary>
    /// Журнал - Тип объекта (документа)
    /// </summary>
    public class JournalManager : IBLLJournalManager
    {
        #region IBLLJournalManager
        /// <summary>
        /// Document manager used for every data call (GetView, GetViewInfo) and for the layout path
        /// in SessionInfo; it must be non-null before JournalParametersContainer is first read, or
        /// the getter throws.
        /// </summary>
        protected IDocumentManager manager_ = null;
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
        /// Built on first read of JournalParametersContainer; RefreshData and renameSourceColumns
        /// read this field directly, so they depend on Init having run the getter beforehand.
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Layout helper for the journal grid; its FileName and FileNameExtraProperties become the
        /// container's SettingsFile and SettingsFilterFile.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Layout helper of type JournalFilterData; its FileName becomes the container's
        /// SettingsFilterDataFile.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Suffix of the settings name; while empty the code name is "journal_viewOBJECTTYPE_" with
        /// a trailing underscore.
        /// </summary>
        protected string callerID_ = System.String.Empty;
        /// <summary>
        /// Held by reference; data reads and status checks work on copies, so the remapping in
        /// checkFilter4View never changes the filter the caller set.
        /// </summary>
        protected IFDFilter  current_filter_ = null;
        protected IFDFilter  mandatonary_filter_ = null;
        /// <summary>
        /// Cached result of the last successful RefreshData; null until then, and still null after
        /// a refresh over zero sources.
        /// </summary>
        protected DataView dataSource_ = null;
        protected bool was_first_load_ = false;
        /// <summary>
        /// Set only by Init, once the parameter container exists; never reset, even if the
        /// container is replaced through its setter.
        /// </summary>
        protected bool initialized_ = false;
        
        /// <summary>
        /// Starts at DateTime.MinValue, so any Changed time reported by the server counts as newer
        /// until the first successful read.
        /// </summary>
        protected DateTime lastDataRead_ = DateTime.MinValue;

        /// <summary>
        /// Создает журнал для менеджера документов
        /// </summary>
        /// <param name="manager">менеджер документов</param>
        public JournalManager(IDocumentManager manager)
        {
            // Only stores the manager; the parameter container, layout helpers and data are all
            // created later, on first use.
            manager_ = manager;
        }

        /// <summary>
        /// Journal-level filter combined into every source's filter on each read; assigning it does
        /// not trigger a refresh.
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
        /// User filter applied after the mandatory one on each read; assigning it does not trigger
        /// a refresh.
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
        /// Reading the property builds the container on first call, so in the shown code this
        /// always sets initialized_ unless an assigned container is null.
        /// </summary>
        protected void Init()
        {
            IFDBLLJournalParametersContainer jpc = JournalParametersContainer;
            if (jpc != null) initialized_ = true;
        }

                
        /// <summary>
        /// Время последнего чтения данных
        /// </summary>
        public DateTime LastDataRead
        {
            // Holds the start time of the last successful RefreshData, not its end time.
            get
            {
                return lastDataRead_;
            }
            // Writing this moves the point IsNeedRefresh compares against; a later value can
            // suppress a refresh that the server's Changed time would otherwise trigger.
            set
            {
                lastDataRead_ = value;
            }
        }


        /// <summary>
        /// Устанавливает название настроек журнала равное "Имя журнала" + "_" + "callerIDs"
        /// </summary>
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            // callerID_ is stored before the container is touched, so if the container does not
            // exist yet, the getter builds it already named with the new suffix and the check
            // below skips the rebuild.
            set
            {
                callerID_ = value;

                // Example: with callerID "A" the code name is "journal_viewOBJECTTYPE_A"; setting
                // "B" fails the suffix test, so the code name and all three settings file names
                // are rebuilt for "B".
                if (!JournalParametersContainer.CodeName.EndsWith("_" +callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewOBJECTTYPE" + "_" + callerID_;
                    layoutHelper_ = null;
                    // New helpers are needed because the layout file names are derived from the
                    // code name passed to the LayoutHelper constructor.
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewOBJECTTYPE" + "_" + callerID_, System.String.Empty, System.String.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewOBJECTTYPE" + "_" + callerID_, System.String.Empty, System.String.Empty, manager_.SessionInfo.PathLayouts);
                    // The settings file names are refreshed on the existing container, so the
                    // columns and sources added earlier are kept.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }


        
        /// <summary>
        /// Параметры журнала
        /// </summary>
        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            // Builds and configures the container on first read only; later reads return the same
            // instance until the setter replaces it.
            get 
            {
                if (journalParametersContainer_ != null) return journalParametersContainer_;
                
                // Both helpers use the current callerID_, so the settings files match the code
                // name set below.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewOBJECTTYPE" + "_" + callerID_, System.String.Empty, System.String.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewOBJECTTYPE" + "_" + callerID_, System.String.Empty, System.String.Empty, manager_.SessionInfo.PathLayouts);
                string manager_name__ = System.String.Empty;
                manager_name__ = "OBJECTTYPE";
                // The container is keyed to the OBJECTTYPE document manager name. Right after
                // creation, each permission (add, open, edit, delete, action, filter, report,
                // search, settings, drop and refresh) is switched off.
                journalParametersContainer_ = new BELLERIA.BLL.Common.FDBLLJournalParametersContainer(manager_, manager_name__);
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAction = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowReport = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSearch = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;
				((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;
                // Same name pattern as the one CallerID rebuilds, so its EndsWith check matches
                // this value.
                journalParametersContainer_.CodeName = "journal_viewOBJECTTYPE" + "_" + callerID_;
                journalParametersContainer_.JournalName = "Тип объекта (документа)";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                
                // Reused for each column so that custom attributes can be set on the column just
                // added.
                BELLERIA.BLL.IFDJournalParameterColumn column = null;
                String name = String.Empty; // используется для статического текста

                // Any exception from the resource lookup is swallowed and name keeps its previous
                // value; a blank result falls back to the built-in Russian text.
                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_ReplicaType.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Тип репликации";
                    }
                    
                }
                catch { }

                // Each column is declared with the same field name as its view column, string
                // sort, visible, not the default sort, with DbType.String and a field type that
                // decides how the value is shown.
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "ReplicaType"
                        //Caption
                        ,"Тип репликации", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldEnum)
                    );

                // FieldEnum columns carry the enum to map values through in the EnumName
                // attribute; here it is ReplicationType.
                column.CustomAttributeSet("EnumName", "ReplicationType");

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_shablonBrief.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Шаблон для краткого отображения";
                    }
                    
                }
                catch { }

                // Localized string field; it has no custom attributes.
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "shablonBrief"
                        //Caption
                        ,"Шаблон для краткого отображения", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldStringLocalized)
                    );

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_Package.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Приложение";
                    }
                    
                }
                catch { }

                // Reference column to the GENPACKAGE document type.
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "Package"
                        //Caption
                        ,"Приложение", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.GalbeTec)
                    );

                // GalbeTec and FieldRow columns take the target document type and row type as
                // custom attributes.
                column.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
                column.CustomAttributeSet("RowTypeName", "GENPACKAGE");

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_AllowRefToObject.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Отображать при выборе ссылки";
                    }
                    
                }
                catch { }

                // Boolean shown through the FieldEnum type with EnumName "Boolean", set below.
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "AllowRefToObject"
                        //Caption
                        ,"Отображать при выборе ссылки", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldEnum)
                    );

                column.CustomAttributeSet("EnumName", "Boolean");

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_Name.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Код";
                    }
                    
                }
                catch { }

                // Plain string field with no custom attributes.
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "Name"
                        //Caption
                        ,"Код", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldString)
                    );

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_Caption.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Название";
                    }
                    
                }
                catch { }

                // Localized string field with no custom attributes.
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "Caption"
                        //Caption
                        ,"Название", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldStringLocalized)
                    );

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_IsJournalChange.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Вести журнал изменений";
                    }
                    
                }
                catch { }

                // Boolean shown through the FieldEnum type with EnumName "Boolean".
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "IsJournalChange"
                        //Caption
                        ,"Вести журнал изменений", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldEnum)
                    );

                column.CustomAttributeSet("EnumName", "Boolean");

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_ChooseView.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Представление для выбора";
                    }
                    
                }
                catch { }

                // Row reference column whose target is set below as the PARTVIEW row type of the
                // OBJECTTYPE document.
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "ChooseView"
                        //Caption
                        ,"Представление для выбора", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldRow)
                    );

                column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
                column.CustomAttributeSet("RowTypeName", "PARTVIEW");

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_IsSingleInstance.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Допускается только один объект";
                    }
                    
                }
                catch { }

                // Boolean shown through the FieldEnum type with EnumName "Boolean".
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "IsSingleInstance"
                        //Caption
                        ,"Допускается только один объект", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldEnum)
                    );

                column.CustomAttributeSet("EnumName", "Boolean");

                try
                {
                    name = JournalResourceManager.GetString("journal_viewOBJECTTYPE_AllowSearch.HeaderText");
                    if (System.String.IsNullOrWhiteSpace(name))
                    {
                        name = "Отображать при поиске";
                    }
                    
                }
                catch { }

                // Boolean shown through the FieldEnum type with EnumName "Boolean".
                column = journalParametersContainer_.AddJournalColumn
                    (
                         //name of field (local journal column name)
                        "AllowSearch"
                        //Caption
                        ,"Отображать при поиске", 
                        //Sort type (none, asc, desc)
                        ColumnSortType.AsString,
                        // visible
                        true,
                        // is default sort
                        false,
                        System.String.Empty,
                        // data type
                        DbType.String,
                        // column type
                        typeof(BELLERIA.BLL.Fields.FieldEnum)
                    );

                column.CustomAttributeSet("EnumName", "Boolean");

                
                BELLERIA.IFDFilter source_filter = null;
                // The single source has no source-level filter, so only the journal's mandatory
                // and current filters restrict it.
                journalParametersContainer_.AddSource("viewOBJECTTYPE", source_filter);

                // Each mapping links a journal column to a column of viewOBJECTTYPE;
                // checkFilter4View and renameSourceColumns look these mappings up by the view
                // name.
                journalParametersContainer_.AddViewColumn("ReplicaType", "viewOBJECTTYPE", "ReplicaType");
                journalParametersContainer_.AddViewColumn("shablonBrief", "viewOBJECTTYPE", "shablonBrief");
                journalParametersContainer_.AddViewColumn("Package", "viewOBJECTTYPE", "Package");
                journalParametersContainer_.AddViewColumn("AllowRefToObject", "viewOBJECTTYPE", "AllowRefToObject");
                journalParametersContainer_.AddViewColumn("Name", "viewOBJECTTYPE", "Name");
                journalParametersContainer_.AddViewColumn("Caption", "viewOBJECTTYPE", "Caption");
                journalParametersContainer_.AddViewColumn("IsJournalChange", "viewOBJECTTYPE", "IsJournalChange");
                journalParametersContainer_.AddViewColumn("ChooseView", "viewOBJECTTYPE", "ChooseView");
                journalParametersContainer_.AddViewColumn("IsSingleInstance", "viewOBJECTTYPE", "IsSingleInstance");
                journalParametersContainer_.AddViewColumn("AllowSearch", "viewOBJECTTYPE", "AllowSearch");
                
                return journalParametersContainer_;
            }
            set 
            {
                // Replacing the container leaves the layout helpers and initialized_ as they were.
                journalParametersContainer_ = value;
            }
        }


        /// <summary>
        /// Возвращает параметры статуса журнала (характиристики объекта для сравнения с аналогом на сервере)
        /// </summary>
        /// <returns>
        /// Возвращает характиристики объекта для сравнения с аналогом на сервере
        /// </returns>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            // Default result: unsupported with Count 0, returned when initialization fails or when
            // the container has no sources.
            ViewStatusInfo statusInfo_ = new ViewStatusInfo() { StatusInfo = ViewStatusInfo_enum.unsupported, Count = 0 };
            if (!initialized_) Init();
            if (!initialized_) return statusInfo_;

            // Builds one filter per source from copies of the source's mandatory filter, the
            // journal mandatory filter and the current filter. Unlike RefreshData, it leaves out
            // the source's own Filter, keeps empty filters and does not call checkFilter4View.
            foreach (var _source in JournalParametersContainer.Sources)
            {
                BELLERIA.IFDFilter _copy = null;
                // Copies are taken so that AddFilterGroup below never modifies the caller's or the
                // source's filter objects.
                if (_source.Value.MandatoryFilter == null && mandatonary_filter_ != null)
                {
                    _copy = mandatonary_filter_.Copy();
                }
                else if (_source.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    _copy = _source.Value.MandatoryFilter.Copy();
                }
                else if (_source.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    _copy = _source.Value.MandatoryFilter.Copy();
                    _copy.AddFilterGroup(mandatonary_filter_);
                }

                //'Применим текущий фильтр журнала
                if (_copy == null && current_filter_ != null)
                {
                    // With no mandatory filter at all, the current filter alone becomes the status
                    // query filter.
                    _copy = current_filter_.Copy();
                }
                else if (_copy != null && current_filter_ != null)
                {
                    _copy.AddFilterGroup(current_filter_);
                }
                // Asks the document manager for the view's count and change time under the
                // combined filter, which may be null.
                IViewStatusInfo viewstatus_info_ = manager_.GetViewInfo(_source.Key, _copy);
                // The first source that does not report success ends the loop, and its status is
                // returned as is, discarding totals gathered so far.
                if (viewstatus_info_.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return viewstatus_info_;
                }
                // Example: two sources reporting Count 3 and 5 with Changed t1 < t2 give Count 8
                // and Changed t2.
                statusInfo_.Count += viewstatus_info_.Count;

                if (statusInfo_.Changed < viewstatus_info_.Changed)
                {
                    statusInfo_.Changed = viewstatus_info_.Changed;
                }

                // Reached only on success, so after at least one source the overall status becomes
                // succed.
                statusInfo_.StatusInfo = viewstatus_info_.StatusInfo;
            }

            return statusInfo_;
        }
        
        


        /// <summary>
        /// источник данных по умолчанию
        /// </summary>
        public System.Data.DataView DataSource
        {
            get 
            {
                // Runs Init first so the container exists, and returns null if it still does not.
                if (!initialized_) Init();
                if (!initialized_) return null;
                
                // The first read triggers a non-forced refresh. If that refresh fails, null is
                // returned, and the next read tries again.
                if (dataSource_ == null) RefreshData(false);
                return dataSource_; 
            }
        }

        
        /// <summary>
        /// Обновляет источник данных по умолчанию
        /// </summary>
        /// <param name="force">принудительно</param>
        /// <returns>данные обновлены или нет</returns>
        public bool RefreshData(bool force)
        {
            // Returns true when data was read or the cache is current, and false when
            // initialization fails or any exception occurs.
            bool _result = false;
            DataView _data_source = null;

            if (!initialized_) Init();
            if (!initialized_) return false;

            // Without force, an existing cache is kept unless IsNeedRefresh, which queries the
            // server through GetJournalStatusInfo, reports newer changes.
            if (!force) if (dataSource_ != null && !IsNeedRefresh) return true;

            try
            {
                // Taken before any view is read, so changes made on the server during the read
                // still count as newer at the next IsNeedRefresh check.
                System.DateTime readStart = System.DateTime.Now;
                foreach (KeyValuePair<string, IFDJournalParameterSource> _source in journalParametersContainer_.Sources)
                {
                    // обрабатываем источник
                    BELLERIA.IFDFilter _filter = null;

                    bool _need_renew_data = _source.Value.DataSource == null;

                    // если переопределен Filter, то объединяем фильтра
                    if ((_source.Value.Filter != null && !_source.Value.Filter.IsEmpty) || (_source.Value.MandatoryFilter != null && !_source.Value.MandatoryFilter.IsEmpty))
                    {
                        // Source filters go into a new FDFilter as separate groups, mandatory
                        // first, so the source's own objects are not modified.
                        _filter = new FDFilter();
                        if (_source.Value.MandatoryFilter != null && !_source.Value.MandatoryFilter.IsEmpty)
                            _filter.AddFilterGroup(_source.Value.MandatoryFilter);
                        if (_source.Value.Filter != null && !_source.Value.Filter.IsEmpty)
                            _filter.AddFilterGroup(_source.Value.Filter);
                        if (_filter.IsEmpty) _filter = null;
                    }

                    
                    //'Применим обязательный фильтр журнала
                    if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
                    {
                        // The copy is remapped to this view's column names before it is combined,
                        // leaving mandatonary_filter_ itself untouched.
                        BELLERIA.IFDFilter _copy = mandatonary_filter_.Copy();
                        checkFilter4View(_source.Value.Name, _copy);

                        if (_filter == null) _filter = _copy;
                        else _filter.AddFilterGroup(_copy);
                    }

                    //'Применим текущий фильтр журнала
                    if (current_filter_ != null && !current_filter_.IsEmpty)
                    {
                        // Same as above for the current filter, which is added after the mandatory
                        // filters.
                        BELLERIA.IFDFilter _copy = current_filter_.Copy();
                        checkFilter4View(_source.Value.Name, _copy);

                        if (_filter == null) _filter = _copy;
                        else _filter.AddFilterGroup(_copy);
                    }

                    // Marks the source's change time as the moment just before its data is
                    // requested.
                    _source.Value.MaxChanged = DateTime.Now;

                    // The filter may be null, meaning the view is read without restriction.
                    _source.Value.DataSource = manager_.GetView(_source.Value.Name, _filter);

                    // Renaming happens after GetView, so the filter uses view column names while
                    // the cached table shows journal column names.
                    renameSourceColumns(_source.Value);
                }

                // формируем общий источник данных
                if (journalParametersContainer_.Sources.Count==1)
                    _data_source = journalParametersContainer_.Sources.First().Value.DataSource;
                else
                {
                    // For several sources, each table is merged into the first source's table with
                    // preserveChanges false and MissingSchemaAction.Add. The first source's own
                    // DataView therefore ends up holding the combined rows and columns.
                    foreach(KeyValuePair<string, IFDJournalParameterSource> _source in journalParametersContainer_.Sources)
                    {
                        if (_data_source == null)
                        {
                            _data_source = _source.Value.DataSource;
                        }
                        else
                        {
                            _data_source.Table.Merge(_source.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
                        }
                    }
                }

                // The cache and read time change only after every source has been read; an
                // exception leaves both as they were, although sources already read keep their new
                // data.
                dataSource_ = _data_source;
                lastDataRead_ = readStart;

                _result = true;
            }
            catch(Exception ex)
            {
                // Errors are only written to the debug output; the caller sees a false result.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            return _result;
        }

        /// <summary>
        /// Переименовывает колонки источника данных journal_source
        /// </summary>
        /// <param name="journal_source">источник данных журнала</param>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            // A null source or a source without data is skipped.
            if (journal_source != null && journal_source.DataSource != null)
            {
                foreach (KeyValuePair<string, IFDJournalParameterColumn> col_ in journalParametersContainer_.Columns)
                {
                    if (col_.Value.ViewColumns.ContainsKey(journal_source.Name))
                    {
                        if (journal_source.DataSource.Table.Columns.Contains(col_.Value.ViewColumns[journal_source.Name].Name))
                        {
                            // For each journal column mapped to this source, the view column is
                            // renamed to the mapping's RenamedName if the table contains it;
                            // absent columns are ignored.
                            journal_source.DataSource.Table.Columns[col_.Value.ViewColumns[journal_source.Name].Name].ColumnName = col_.Value.ViewColumns[journal_source.Name].RenamedName;
                        }
                    }
                }
            }
        }        
        
        /// <summary>
        /// Проверяет фильтр кторый собираемся применить к источнику данных
        /// </summary>
        /// <param name="view_name">Имя источника</param>
        /// <param name="copied">фильтр-группа</param>
        /// <remarks>
        /// У нас же фильтруем по колонкам на клиенте по их именам, а могут быть случаи разного именования колонок в источнике данных (представлении)
        /// Выходом будет проверить все XXX_ID - может быть колонкой журнала, а понадобится XXX - псевдоним колонки источника (их может быть несколько в источниках)
        /// </remarks>
        protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
        {
            // Rewrites the Left_value of each filter item in place so a filter written against
            // journal column names matches the column names of the given view, then repeats for
            // every child group.
            if (journalParametersContainer_ != null)
            {
                foreach (BELLERIA.IFDFilterItem _filter_item in copied.Filters)
                {
                    // A null Left_value throws here; inside RefreshData that is caught and the
                    // refresh returns false.
                    string _field_name = _filter_item.Left_value;
                    bool is_xxx_id = false;
                    if (_field_name.EndsWith("_ID"))
                    {
                        is_xxx_id = true;
                        // Example: "Package_ID" is looked up as journal column "Package", with the
                        // suffix remembered for later.
                        _field_name = _field_name.Substring(0, _field_name.Length - "_ID".Length);
                    }

                    // если колонка присутствует и есть представление, где используется фильтр, 
                    // то меняем его название, если нет, то ничего не делаем
                    if (journalParametersContainer_.Columns.ContainsKey(_field_name) && journalParametersContainer_.Columns[_field_name].ViewColumns.ContainsKey(view_name))
                    {
                        // Only a mapping to a differently named view column changes the item.
                        // Example: if "Package" mapped to view column "Pkg", "Package_ID" would
                        // become "Pkg_ID"; with no such column or mapping, the item is left
                        // unchanged.
                        if (journalParametersContainer_.Columns[_field_name].ViewColumns[view_name].Name != _field_name)
                        {
                            _filter_item.Left_value = journalParametersContainer_.Columns[_field_name].ViewColumns[view_name].Name;
                            if (is_xxx_id) _filter_item.Left_value += "_ID";
                        }
                    }
                }

                // Recursion covers nested groups, so items at any depth are remapped for the same
                // view.
                foreach (BELLERIA.IFDFilterGroup _group in copied.ChildGroups)
                {
                    checkFilter4View(view_name, _group);
                }
            }
        } 
        
        




        /// <summary>
        /// Обновляет источник данных по умолчанию
        /// </summary>
        /// <returns></returns>
        public bool RefreshData()
        {
            // Non-forced refresh: reads data only when there is no cache or the server reports
            // newer changes.
            return RefreshData(false);
        }


        /// <summary>
        /// нужно обновлять данные
        /// </summary>
        public bool IsNeedRefresh
        {
            get 
            {
                // Each call goes to the server through GetJournalStatusInfo; it is not cached.
                IViewStatusInfo statusInfo = this.GetJournalStatusInfo();

                // A Changed time later than the start of the last successful read means the cached
                // data may be stale.
                if (statusInfo.Changed > lastDataRead_)
                {
                    statusInfo = null;
                    return true;
                }
                else
                {
                    statusInfo = null;
                    return false;
                }
            }
        }
        #endregion

        
        #region журнал дополнительные средства управления

        /// <summary>
        /// Ресурс журнала (средства интернационализации)
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // Resources are taken from this assembly's Properties.Resources, which is where
                // the column header lookups above read from.
                return BELLERIA.BLL.Journal.journal_viewOBJECTTYPE.Properties.Resources.ResourceManager;
            }
        }


        #endregion

    }
}
