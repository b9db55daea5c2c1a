/*
 * Describes one journal over the data view viewQUAVEVIA and loads its rows through an
 * IDocumentManager. The JournalParametersContainer getter builds this description on first use. It
 * adds nineteen columns with headers taken from resources, one source, and a mapping from journal
 * column keys to view columns. It also sets settings file names from LayoutHelper objects keyed by
 * the caller id. GetJournalStatusInfo, DataSource and RefreshData call Init while initialized_ is
 * false, and Init reads that getter, so the container is built before the first read. RefreshData
 * combines each source's filters with the caller's mandatory and current filters, fetches the
 * view, renames its columns and records when the read started. IsNeedRefresh compares that time
 * with the server's change time to decide whether a non-forced refresh reads again.
 */
namespace BELLERIA.BLL.Journal.journal_viewQUAVEVIA__GENERATED
{
    public class JournalManager : IBLLJournalManager
    {
        /// <summary>
        /// Supplies the session layout path to the container getter and runs GetView and
        /// GetViewInfo. The getter dereferences it, so it must be non-null before the first read.
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// Built lazily by the JournalParametersContainer getter and then reused. While it is null,
        /// the next read of the getter rebuilds everything, including both layout helpers.
        /// </summary>
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Its FileName and FileNameExtraProperties become the container's SettingsFile and
        /// SettingsFilterFile.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Helper of type JournalFilterData, whose FileName becomes the container's
        /// SettingsFilterDataFile.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Suffix of the code name and the layout keys. It is empty by default, which gives the key
        /// "journal_viewQUAVEVIA__GENERATED_" with a trailing underscore.
        /// </summary>
        protected string callerID_ = string.Empty;
        /// <summary>
        /// Optional caller filter. RefreshData and GetJournalStatusInfo add it after every
        /// mandatory filter on each call.
        /// </summary>
        protected BELLERIA.IFDFilter current_filter_ = null;
        /// <summary>
        /// Caller-level mandatory filter, combined with each source's own mandatory filter.
        /// RefreshData rewrites its column names for each view before using it.
        /// </summary>
        protected BELLERIA.IFDFilter mandatonary_filter_ = null;
        /// <summary>
        /// View from the last successful RefreshData. It is null until then, and the DataSource
        /// getter starts a read while it stays null.
        /// </summary>
        protected System.Data.DataView dataSource_ = null;
        protected bool was_first_load_ = false;
        /// <summary>
        /// Set to true only by Init. Every public read path checks it first.
        /// </summary>
        protected bool initialized_ = false;

        /// <summary>
        /// Stores the manager only. Columns, sources and layout helpers are created later, on the
        /// first access to JournalParametersContainer.
        /// </summary>
        public JournalManager(IDocumentManager manager)
        {
            manager_ = manager;
        }

        /// <summary>
        /// Replacing the manager does not rebuild the parameters container, which was constructed
        /// with the earlier manager. Later GetView and GetViewInfo calls use the new value.
        /// </summary>
        public IDocumentManager Manager
        {
            get { return manager_; }
            set { manager_ = value; }
        }

        #region Mandatory and current filter with non-standard SET procedure
        /// <summary>
        /// Setting a filter does not clear the loaded data. A non-forced RefreshData reads again
        /// only when IsNeedRefresh reports a newer server change, so call RefreshData(true) to
        /// apply a changed filter at once.
        /// </summary>
        public BELLERIA.IFDFilter MandatoryFilter
        {
            get { return mandatonary_filter_; }
            set { mandatonary_filter_ = value; }
        }
        /// <summary>
        /// The same rule as for MandatoryFilter applies: the value is only read by later
        /// RefreshData and GetJournalStatusInfo calls.
        /// </summary>
        public BELLERIA.IFDFilter CurrentFilter
        {
            get { return current_filter_; }
            set { current_filter_ = value; }
        }
        #endregion Mandatory and current filter with non-standard SET procedure

        #region Init function

        /// <summary>
        /// The container getter creates the container whenever the field is null, so the first call
        /// here builds it. initialized_ then becomes true, and later read paths skip Init.
        /// </summary>
        protected void Init()
        {
            // Если эти параметры были установлены - класс считается проинициализированным.
            IFDBLLJournalParametersContainer container = JournalParametersContainer;
            if (container != null) initialized_ = true;
        }

        #endregion Init function

        #region Information about last data read & auto-refresh

        /// <summary>
        /// Local time taken just before the last successful read began, or MinValue before any
        /// read.
        /// </summary>
        protected System.DateTime lastDataRead_ = System.DateTime.MinValue;
        /// <summary>
        /// Setting this to MinValue makes the next IsNeedRefresh true for any status whose Changed
        /// time is later than MinValue, so a non-forced RefreshData reads again.
        /// </summary>
        public System.DateTime LastDataRead
        {
            get { return lastDataRead_; }
            set { lastDataRead_ = value; }
        }

        #endregion Information about last data read & auto-refresh

        #region Caller id

        /// <summary>
        /// Setting the id rebuilds the journal's keys only when the current code name does not
        /// already end with an underscore plus the id.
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
                // Reading the getter here builds the container on first use with the callerID_
                // just stored, so its code name already ends with the id and the block is skipped.
                // For example, setting "A" on a new instance gives
                // "journal_viewQUAVEVIA__GENERATED_A" straight from the getter. Setting "B"
                // afterwards fails the test and rekeys everything to "..._B".
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    // The code name, both layout helpers and the three settings file names are all
                    // keyed by "journal_viewQUAVEVIA__GENERATED_" plus the caller id. They must be
                    // changed together, or layouts and filter data would be saved under a
                    // different key than the journal uses.
                    JournalParametersContainer.CodeName = "journal_viewQUAVEVIA__GENERATED" + "_" + callerID_;
                    layoutHelper_ = null;
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal,
                        "journal_viewQUAVEVIA__GENERATED" + "_" + callerID_,
                        string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewQUAVEVIA__GENERATED" + "_" + callerID_,
                                                                 string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // The file names are copied from the new helpers so that they match the new
                    // key. This setter leaves the columns, the sources and the loaded data as they
                    // are.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        #endregion Caller id

        #region Journal parameters container

        /// <summary>
        /// The setter stores any value. Assigning null makes the next read build a fresh container
        /// with the current caller id.
        /// </summary>
        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            get
            {
    #region Personal initialization HERE (sourse of data, query and etc.)
                // After the first build, every later read returns the same container without
                // adding the columns again.
                if (journalParametersContainer_ != null) return journalParametersContainer_;
                // The helpers are created before the container because its three settings file
                // names are read from them further down.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, 
                                                               "journal_viewQUAVEVIA__GENERATED" + "_" + callerID_,
                                                               string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewQUAVEVIA__GENERATED" + "_" + callerID_,
                                                             string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                string journal_name = string.Empty;
                
    #region Generated create journal

                            journal_name = "QUAVEVIA";
                            // journal_name is the name the container is constructed with. The
                            // title shown to users is set separately through JournalName below.
                            journalParametersContainer_ = new BELLERIA.BLL.Common.FDBLLJournalParametersContainer(manager_, journal_name);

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
                            
                            // Uses the same key formula as the CallerID setter. The two must stay
                            // in step, since the setter compares this value with an underscore
                            // plus callerID_.
                            journalParametersContainer_.CodeName = "journal_viewQUAVEVIA__GENERATED" + "_" + callerID_;
                            journalParametersContainer_.JournalName = "Медицинская организация";
                            journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                            journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                            journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                            IFDJournalParameterColumn column = null;

                string l_s = string.Empty;

                try
                {
                    // Each header is looked up as "<journal key>_<column>.HeaderText".
                    // ResourceManager.GetString returns null for a missing key, so a null or
                    // whitespace result falls back to the literal that follows. An exception from
                    // the lookup is swallowed.
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_SydeVo.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Тип";
                    }
                }
                catch { }  
                            // Every column of this journal gets the same arguments after the
                            // header: string sort, true, false, an empty string and DbType.String.
                            // Only the key, the header and the field type differ.
                            column = journalParametersContainer_.AddJournalColumn("SydeVo",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                            // Each FieldRow column sets both DocumentTypeName and RowTypeName, and
                            // always to the same value.
                            column.CustomAttributeSet("DocumentTypeName","SydeVo"); 
                            column.CustomAttributeSet("RowTypeName","SydeVo"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_Name.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Краткое наименование";
                    }
                }
                catch { }  
                            // The FieldString columns Name, Code, Phones, email, StdName and INN
                            // get no custom attributes.
                            column = journalParametersContainer_.AddJournalColumn("Name",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_Code.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Код";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("Code",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_Phones.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Телефон(ы)";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("Phones",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_ParentDRAROLIO.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Родительское МО";
                    }
                }
                catch { }  
                            // Document-type columns name only DocumentTypeName. ParentDRAROLIO and
                            // MainDRAROLIO both point back to the same document type as this journal.
                            column = journalParametersContainer_.AddJournalColumn("ParentDRAROLIO",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                            column.CustomAttributeSet("DocumentTypeName","QUAVEVIA"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_email.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "E-Mail";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("email",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_MainDRAROLIO.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Головная МО";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("MainDRAROLIO",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                            column.CustomAttributeSet("DocumentTypeName","QUAVEVIA"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_IsMainReporter.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Отчитывается за дочерние МО";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("IsMainReporter",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                            // FieldEnum columns carry only EnumName. IsMainReporter and
                            // IsParentReporter use "Boolean", while QUAVEVIA_SE and CitySelo name
                            // their own enums.
                            column.CustomAttributeSet("EnumName","Boolean"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_IsParentReporter.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Отчитывается за родительскую МО";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("IsParentReporter",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                            column.CustomAttributeSet("EnumName","Boolean"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_DefaultDistrict.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Основной район";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("DefaultDistrict",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                            column.CustomAttributeSet("DocumentTypeName","IXRIFEN_DISTRICT_DICT"); 
                            column.CustomAttributeSet("RowTypeName","IXRIFEN_DISTRICT_DICT"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_StdName.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Наименование";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("StdName",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_OrgForm.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Организационно правовая форма";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("OrgForm",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                            column.CustomAttributeSet("DocumentTypeName","BRIVETRO"); 
                            column.CustomAttributeSet("RowTypeName","BRIVETRO"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_OrgLeveling.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Уровень МО по оказанию медицинской помощи";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("OrgLeveling",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                            column.CustomAttributeSet("DocumentTypeName","GALSANIA"); 
                            column.CustomAttributeSet("RowTypeName","GALSANIA"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_OrgOwning.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "По подчиненности";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("OrgOwning",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                            column.CustomAttributeSet("DocumentTypeName","SOLMERA"); 
                            column.CustomAttributeSet("RowTypeName","SOLMERA"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_OwnForm.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Форма собственности";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("OwnForm",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                            column.CustomAttributeSet("DocumentTypeName","IXRIFEN_OWNING_FORM"); 
                            column.CustomAttributeSet("RowTypeName","IXRIFEN_OWNING_FORM"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_DRAVOBEXRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Тип структурного подразделения МО";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("DRAVOBEXRef",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                            column.CustomAttributeSet("DocumentTypeName","DRAVOBEX"); 
                            column.CustomAttributeSet("RowTypeName","DRAVOBEX"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_QUAVEVIA_SE.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Структурная единица";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("QUAVEVIA_SE",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                            column.CustomAttributeSet("EnumName","QUAVEVIA_SE"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_CitySelo.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "Город/Село";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("CitySelo",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                            column.CustomAttributeSet("EnumName","IXRIFEN_CITYTYPE"); 
                try
                {
                    l_s = JournalResourceManager.GetString("journal_viewQUAVEVIA__GENERATED_INN.HeaderText");
                    if (string.IsNullOrWhiteSpace(l_s))
                    {
                        l_s = "ИНН";
                    }
                }
                catch { }  
                            column = journalParametersContainer_.AddJournalColumn("INN",l_s, ColumnSortType.AsString, 
                                                                                    true, false, string.Empty, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
                            // The AddViewColumn calls below name this same view, "viewQUAVEVIA",
                            // so their column mapping applies to this source.
                            journalParametersContainer_.AddSource("viewQUAVEVIA",null); 
                                // Each call maps a journal column key to a column of viewQUAVEVIA.
                                // Here the names are identical, so checkFilter4View leaves filter
                                // items unchanged and renameSourceColumns renames a column to the
                                // same name.
                                journalParametersContainer_.AddViewColumn("SydeVo","viewQUAVEVIA","SydeVo");
                                journalParametersContainer_.AddViewColumn("Name","viewQUAVEVIA","Name");
                                journalParametersContainer_.AddViewColumn("Code","viewQUAVEVIA","Code");
                                journalParametersContainer_.AddViewColumn("Phones","viewQUAVEVIA","Phones");
                                journalParametersContainer_.AddViewColumn("ParentDRAROLIO","viewQUAVEVIA","ParentDRAROLIO");
                                journalParametersContainer_.AddViewColumn("email","viewQUAVEVIA","email");
                                journalParametersContainer_.AddViewColumn("MainDRAROLIO","viewQUAVEVIA","MainDRAROLIO");
                                journalParametersContainer_.AddViewColumn("IsMainReporter","viewQUAVEVIA","IsMainReporter");
                                journalParametersContainer_.AddViewColumn("IsParentReporter","viewQUAVEVIA","IsParentReporter");
                                journalParametersContainer_.AddViewColumn("DefaultDistrict","viewQUAVEVIA","DefaultDistrict");
                                journalParametersContainer_.AddViewColumn("StdName","viewQUAVEVIA","StdName");
                                journalParametersContainer_.AddViewColumn("OrgForm","viewQUAVEVIA","OrgForm");
                                journalParametersContainer_.AddViewColumn("OrgLeveling","viewQUAVEVIA","OrgLeveling");
                                journalParametersContainer_.AddViewColumn("OrgOwning","viewQUAVEVIA","OrgOwning");
                                journalParametersContainer_.AddViewColumn("OwnForm","viewQUAVEVIA","OwnForm");
                                journalParametersContainer_.AddViewColumn("DRAVOBEXRef","viewQUAVEVIA","DRAVOBEXRef");
                                journalParametersContainer_.AddViewColumn("QUAVEVIA_SE","viewQUAVEVIA","QUAVEVIA_SE");
                                journalParametersContainer_.AddViewColumn("CitySelo","viewQUAVEVIA","CitySelo");
                                journalParametersContainer_.AddViewColumn("INN","viewQUAVEVIA","INN");
    #endregion Generated create journal
                    return journalParametersContainer_;
    #endregion Personal initialization HERE (sourse of data, query and etc.)
            }
                    set { journalParametersContainer_ = value; }
        }
        #endregion Journal parameters container

        #region Status and data

        /// <summary>
        /// Asks the server for each source's status and combines the answers. When every source
        /// reports succed, the result holds the summed Count and the latest Changed time. Example:
        /// two sources answering 10 rows changed at T1 and 5 rows at a later T2 give Count 15 and
        /// Changed T2. If the second source answers anything else, that answer is returned
        /// unchanged.
        /// </summary>
        public IViewStatusInfo GetJournalStatusInfo()
        {
            // With no sources the result stays unsupported with a count of 0.
            BELLERIA.BLL.Common.ViewStatusInfo status = new BELLERIA.BLL.Common.ViewStatusInfo() { StatusInfo = ViewStatusInfo_enum.unsupported, Count = 0L };
            if (!initialized_) Init();
            if (!initialized_) return status;
            foreach (System.Collections.Generic.KeyValuePair<string, IFDJournalParameterSource> source in JournalParametersContainer.Sources)
            {
                BELLERIA.IFDFilter filter = null;
                // The three branches cover which of the source's mandatory filter and the caller's
                // mandatory filter exist. When both exist, the source's filter comes first and the
                // caller's filter is added as a group. The combined filter starts from a Copy()
                // result rather than from the stored fields.
                if (source.Value.MandatoryFilter == null && mandatonary_filter_ != null)
                {
                    filter = mandatonary_filter_.Copy();
                }
                else if (source.Value.MandatoryFilter != null && mandatonary_filter_ == null)
                {
                    filter = source.Value.MandatoryFilter.Copy();
                }
                else if (source.Value.MandatoryFilter != null && mandatonary_filter_ != null)
                {
                    filter = source.Value.MandatoryFilter.Copy();
                    filter.AddFilterGroup(mandatonary_filter_);
                }
                // The current filter is added last. With no mandatory filter it becomes the whole
                // filter, and with none of the three filters GetViewInfo receives null.
                if (filter == null && current_filter_ != null)
                {
                    filter = current_filter_.Copy();
                }
                else if (filter != null && current_filter_ != null)
                {
                    filter.AddFilterGroup(current_filter_);
                }
                IViewStatusInfo info = manager_.GetViewInfo(source.Key, filter);
                // The first source that does not report succed is returned as is. Counts gathered from
                // earlier sources are dropped.
                if (info.StatusInfo != ViewStatusInfo_enum.succed)
                {
                    return info;
                }
                status.Count += info.Count;
                if (status.Changed < info.Changed)
                {
                    status.Changed = info.Changed;
                }
                // StatusInfo is only taken from an answer that passed the succed check. With no
                // sources, the result stays unsupported.
                status.StatusInfo = info.StatusInfo;
            }
            return status;
        }

        /// <summary>
        /// Loads on first access through a non-forced RefreshData. It returns null while the
        /// container is unavailable, and stays null, retrying on the next access, if that load
        /// fails.
        /// </summary>
        public System.Data.DataView DataSource
        {
            get
            {
                if (!initialized_) Init();
                if (!initialized_) return null;
                if (dataSource_ == null) RefreshData(false);
                return dataSource_;
            }
        }

        /// <summary>
        /// Reads every source and stores the combined DataView in dataSource_. Returns true on
        /// success or when no new read is needed, and false when the container is unavailable or a
        /// read throws.
        /// </summary>
        public bool RefreshData(bool force)
        {
            bool result = false;
            System.Data.DataView view = null;
            if (!initialized_) Init();
            if (!initialized_) return false;
            // Without force, loaded data is kept unless IsNeedRefresh, which queries the server
            // status, reports a change after lastDataRead_. The first load always proceeds because
            // dataSource_ is still null.
            if (!force) if (dataSource_ != null && !IsNeedRefresh) return true;
            try
            {
                // The time is taken before any query. A change the server records while the views
                // are being read is then later than lastDataRead_, which makes the next
                // IsNeedRefresh true.
                System.DateTime readStart = System.DateTime.Now;
                foreach (System.Collections.Generic.KeyValuePair<string, IFDJournalParameterSource> source in journalParametersContainer_.Sources)
                {
                    BELLERIA.IFDFilter filter = null;
                    // && binds tighter than ||. The block runs when the source filter is
                    // non-empty, or when its mandatory filter is non-null and non-empty. The
                    // non-empty parts then go into a new FDFilter as groups, mandatory first.
                    if (!(source.Value.Filter == null || source.Value.Filter.IsEmpty) || source.Value.MandatoryFilter != null && !source.Value.MandatoryFilter.IsEmpty)
                    {
                        filter = new BELLERIA.BLL.Common.FDFilter();
                        if (source.Value.MandatoryFilter != null && !source.Value.MandatoryFilter.IsEmpty) filter.AddFilterGroup(source.Value.MandatoryFilter);
                        if (source.Value.Filter != null && !source.Value.Filter.IsEmpty) filter.AddFilterGroup(source.Value.Filter);
                        if (filter.IsEmpty) filter = null;
                    }
                    // Caller filters come after the source's own filters. Example: with no source
                    // filters, a caller mandatory filter M and a current filter C, filter becomes
                    // M's copy, and C's copy is added to it as a group.
                    if (mandatonary_filter_ != null && !mandatonary_filter_.IsEmpty)
                    {
                        BELLERIA.IFDFilter mandatory = mandatonary_filter_.Copy();
                        // Caller filters name journal column keys, so each copy is rewritten to
                        // this source's view column names before it is merged.
                        checkFilter4View(source.Value.Name, mandatory);
                        if (filter == null) filter = mandatory; else filter.AddFilterGroup(mandatory);
                    }
                    if (current_filter_ != null && !current_filter_.IsEmpty)
                    {
                        BELLERIA.IFDFilter current = current_filter_.Copy();
                        checkFilter4View(source.Value.Name, current);
                        if (filter == null) filter = current; else filter.AddFilterGroup(current);
                    }
                    source.Value.MaxChanged = System.DateTime.Now;
                    // Receives null as the filter when neither the source, the mandatory filter
                    // nor the current filter has content.
                    source.Value.DataSource = manager_.GetView(source.Value.Name, filter);
                    // Renaming runs on each table right after it is fetched and before any merge.
                    // DataTable.Merge matches columns by name, so tables from different views must
                    // already share the journal column names.
                    renameSourceColumns(source.Value);
                }
                if (journalParametersContainer_.Sources.Count == 1)
                {
                    view = System.Linq.Enumerable.First(journalParametersContainer_.Sources).Value.DataSource;
                }
                else
                {
                    // With no sources this loop does nothing, view stays null, and the method
                    // still returns true with dataSource_ set to null.
                    foreach (System.Collections.Generic.KeyValuePair<string, IFDJournalParameterSource> item in journalParametersContainer_.Sources)
                    {
                        if (view == null)
                        {
                            view = item.Value.DataSource;
                        }
                        else
                        {
                            // Merging with MissingSchemaAction.Add adds any columns the first
                            // table lacks. The rows land in the first source's own table, so that
                            // source's DataSource also shows the combined data.
                            view.Table.Merge(item.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
                        }
                    }
                }
                // dataSource_ and lastDataRead_ change only here, after every source was read. On
                // an exception both keep their previous values, while sources read before the
                // failure keep their new DataSource.
                dataSource_ = view;
                lastDataRead_ = readStart;
                result = true;
            }
            catch (System.Exception ex)
            {
                // A failure is only written to debug output, and the caller sees false.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// For each journal column mapped to this source's view, renames the table column from its
        /// view name to RenamedName. A mapped column missing from the table is skipped. The fetched
        /// table is changed in place.
        /// </summary>
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            if (journal_source != null && journal_source.DataSource != null)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, IFDJournalParameterColumn> column in journalParametersContainer_.Columns)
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
        /// Rewrites, in place, the left side of each item in this group and in all child groups,
        /// from a journal column key to the column name used by view_name. Items whose key has no
        /// mapping for that view, or whose mapping has the same name, are left unchanged. Both
        /// callers pass a Copy() result.
        /// </summary>
        protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
        {
            if (journalParametersContainer_ != null)
            {
                foreach (BELLERIA.IFDFilterItem item in copied.Filters)
                {
                    string column_name = item.Left_value;
                    bool has_id = false;
                    // A trailing "_ID" is stripped before the lookup and re-appended afterwards.
                    // For example, "ParentDRAROLIO_ID" is looked up as "ParentDRAROLIO". If the view named
                    // that column "X", the item would become "X_ID".
                    if (column_name.EndsWith("_ID"))
                    {
                        has_id = true;
                        column_name = column_name.Substring(0, column_name.Length - "_ID".Length);
                    }
                    // Both lookups must succeed: the key must be a journal column, and that column
                    // must have an entry for this view.
                    if (journalParametersContainer_.Columns.ContainsKey(column_name) && journalParametersContainer_.Columns[column_name].ViewColumns.ContainsKey(view_name))
                    {
                        if (journalParametersContainer_.Columns[column_name].ViewColumns[view_name].Name != column_name)
                        {
                            item.Left_value = journalParametersContainer_.Columns[column_name].ViewColumns[view_name].Name;
                            if (has_id) item.Left_value += "_ID";
                        }
                    }
                }
                // Child groups are rewritten recursively against the same view name.
                foreach (BELLERIA.IFDFilterGroup child in copied.ChildGroups)
                {
                    checkFilter4View(view_name, child);
                }
            }
        }

        /// <summary>
        /// Keeps the loaded data unless IsNeedRefresh reports a newer change.
        /// </summary>
        public bool RefreshData()
        {
            return RefreshData(false);
        }

        /// <summary>
        /// Each read queries the server through GetJournalStatusInfo. While lastDataRead_ is still
        /// MinValue, any real change time counts as newer. If status is not succed, its Changed value
        /// decides the result.
        /// </summary>
        public bool IsNeedRefresh
        {
            get
            {
                IViewStatusInfo status = GetJournalStatusInfo();
                // The test is strictly greater, so a Changed value equal to the read start time
                // does not count as new.
                return status.Changed > lastDataRead_;
            }
        }

        /// <summary>
        /// Every column header comes from this resource manager. Its GetString throws
        /// MissingManifestResourceException when no resources can be found, which the header
        /// lookups in the container getter catch.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.BLL.Journal.journal_viewQUAVEVIA__GENERATED.Properties.Resources.ResourceManager;
            }
        }

        #endregion Status and data
    }
}
