/*
 * Builds the configuration and the Windows Forms views for a journal of closed bug records read
 * from the viewFD_DEV_BUGLISTBugs source. A document manager and a GUI manager are supplied
 * through the constructor or Init. The JournalParametersContainer getter builds its container on
 * first read and caches it, filling in columns, source mappings, capability flags, layout file
 * names and a filter form. Setting CallerID appends the caller code to the journal code name and
 * repoints the layout and filter files, so each caller gets its own saved settings. The form and
 * user-control properties create a new instance on every read, and they return nothing if either
 * manager is missing. manager_ must be set before JournalParametersContainer is first read or
 * CallerID is set, because both dereference manager_.SessionInfo.
 */
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED
{
    /// <summary>
    /// Holds the state shared by the journal and its filter views: the two managers, the caller
    /// code, the cached parameters container and the two layout helpers whose file names the
    /// container stores.
    /// </summary>
    public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
    {
        #region Поля

        /// <summary>
        /// Контейнер параметров журнала
        /// </summary>
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Экземпляр менеджера источников данных
        /// </summary>
        protected BELLERIA.BLL.IDocumentManager manager_ = null;

        /// <summary>
        /// Экземпляр менеджера GUI
        /// </summary>
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;

        /// <summary>
        /// Тип нашего документа
        /// </summary>
        protected string documentType_ = string.Empty;

        /// <summary>
        /// Наш кто-то вызывающий
        /// </summary>
        protected string callerID_ = string.Empty;

        /// <summary>
        /// Хэлпер работы с настройками журнала
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Хэлпер работы с данными фильтра журнала
        /// </summary>
        protected LayoutHelper layoutHelper_FilterData_ = null;

        #region Регион свойств (Properties)

        /// <summary>
        /// Экземпляр менеджера источников данных
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get { return manager_; }
            set { manager_ = value; }
        }

        /// <summary>
        /// Экземпляр менеджера GUI
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get { return guiManager_; }
            set { guiManager_ = value; }
        }

        /// <summary>
        /// Код типа пользовательского документа
        /// </summary>
        public string DocumentType
        {
            get { return documentType_; }
        }

        /// <summary>
        /// Код пользователя, открывшего журнал
        /// </summary>
        public string CallerID
        {
            // Sets the caller code and, when needed, renames the journal and points it at
            // per-caller layout files.
            set
            {
                // callerID_ is assigned before the container is read on the next line. If the
                // container is not built yet, that read builds it with the new code already in
                // CodeName. EndsWith then matches and the block below is skipped.
                callerID_ = value;
                // Rebuilds the helpers only when the current code name does not already end with
                // "_" plus the caller code. For example, a container built earlier with an empty
                // caller code has a name ending in "_". Setting CallerID to "42" then fails the
                // check and renames the journal to "..._42".
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + callerID_;
                    layoutHelper_ = null;
                    // Both helpers are keyed by the same per-caller code name as CodeName. This
                    // keeps the layout file and the filter-data file in step with the journal
                    // name.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // The stored file names must be refreshed from the new helpers. Without this,
                    // the container would keep reading and writing the files of the previous
                    // caller code.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    // The filter settings file comes from the journal layout helper's
                    // extra-properties name, not from the filter-data helper.
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
            get { return callerID_; }
        }

        /// <summary>
        /// Объект журнала
        /// </summary>
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            // Lazy getter. The first read builds the container and later reads return the same
            // instance. Later CallerID changes update only its code name and file names, not its
            // columns or sources.
            get
            {
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;
                else
                {
                    // Requires manager_ to be non-null. The layout path comes from
                    // manager_.SessionInfo.PathLayouts.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // The localized header strings below are looked up in the resources of
                    // JournalUserControl.
                    System.ComponentModel.ComponentResourceManager ResourceClassInstance = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.JournalUserControl));
                    string customGeneratedID = string.Empty;
                    customGeneratedID = "FD_DEV_BUG_LIST";
                    // The container is created with the current managers and the fixed identifier
                    // set above. Managers assigned later through Init or the properties do not
                    // reach an already built container.
                    journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainer(manager_, guiManager_, customGeneratedID);
                    // Every capability flag set here is switched off, so the journal is built as a
                    // view-only list.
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
                    // The code name is the fixed journal name plus "_" plus the caller code. With
                    // an empty caller code it ends in "_", and the CallerID setter tests for
                    // exactly this suffix.
                    journalParametersContainer_.CodeName = "journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + callerID_;
                    journalParametersContainer_.JournalName = "Описание ошибки/замечания:  'Закрыт'";
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                    string LocalizedColumnName = string.Empty;
                    // Each header lookup uses the key "<journal code>_<field>.HeaderText". A blank
                    // result falls back to the Russian text, and any exception from the resource
                    // lookup is swallowed so that a missing resource never stops the build.
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "BugCorrector.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Исправляющий";
                    }
                    catch { }
                    // Adds a journal column by field name with its Russian header and sort type.
                    // Text-like columns use ColumnSortType.None, date columns use AsDate and
                    // BugNumber uses AsNumeric.
                    journalParametersContainer_.AddJournalColumn("BugCorrector", "Исправляющий", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "ApplicationErrorVersion.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Версия приложения";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("ApplicationErrorVersion", "Версия приложения", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "BugDateDetection.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Дата обнаружения";
                    }
                    catch { }
                    // A date column, so it sorts with ColumnSortType.AsDate.
                    journalParametersContainer_.AddJournalColumn("BugDateDetection", "Дата обнаружения", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "Notes.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Примечания (последовательность действий)";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("Notes", "Примечания (последовательность действий)", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "ImportanceRef.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Важность";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("ImportanceRef", "Важность", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "BugFixDate.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Дата исправления";
                    }
                    catch { }
                    // A date column, sorted with AsDate like the other dates.
                    journalParametersContainer_.AddJournalColumn("BugFixDate", "Дата исправления", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "BugResolution.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Резолюция";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("BugResolution", "Резолюция", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "BugReporterUser.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Сообщил";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("BugReporterUser", "Сообщил", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "BugNumber.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Номер";
                    }
                    catch { }
                    // The only column sorted as a number (AsNumeric), so values such as 10 order
                    // after 9 rather than as text.
                    journalParametersContainer_.AddJournalColumn("BugNumber", "Номер", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "ApplicationCorrectVersion.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Версия исправленного  приложения";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("ApplicationCorrectVersion", "Версия исправленного  приложения", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "Component.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Компонент";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("Component", "Компонент", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "BugDateOpen.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Дата создания";
                    }
                    catch { }
                    // The third date column sorted with AsDate.
                    journalParametersContainer_.AddJournalColumn("BugDateOpen", "Дата создания", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "ApplicationRef.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Приложение";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("ApplicationRef", "Приложение", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    try
                    {
                        LocalizedColumnName = ResourceClassInstance.GetString("journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED" + "_" + "Subject.HeaderText");
                        if (string.IsNullOrWhiteSpace(LocalizedColumnName))
                            LocalizedColumnName = "Название";
                    }
                    catch { }
                    journalParametersContainer_.AddJournalColumn("Subject", "Название", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    // The source is registered with a null filter, so no filter object is attached
                    // to viewFD_DEV_BUGLISTBugs at this point.
                    BELLERIA.IFDFilter filter;
                    filter = null;
                    // Columns are mapped to this source name below. The name passed to
                    // AddViewColumn must match the one registered here.
                    journalParametersContainer_.AddSource("viewFD_DEV_BUGLISTBugs", filter);
                    // Maps each of the 14 journal columns to the same-named column of the source
                    // view, in the same order as they were added above. A journal column added
                    // without a mapping here would have no source column.
                    journalParametersContainer_.AddViewColumn("BugCorrector", "viewFD_DEV_BUGLISTBugs", "BugCorrector");
                    journalParametersContainer_.AddViewColumn("ApplicationErrorVersion", "viewFD_DEV_BUGLISTBugs", "ApplicationErrorVersion");
                    journalParametersContainer_.AddViewColumn("BugDateDetection", "viewFD_DEV_BUGLISTBugs", "BugDateDetection");
                    journalParametersContainer_.AddViewColumn("Notes", "viewFD_DEV_BUGLISTBugs", "Notes");
                    journalParametersContainer_.AddViewColumn("ImportanceRef", "viewFD_DEV_BUGLISTBugs", "ImportanceRef");
                    journalParametersContainer_.AddViewColumn("BugFixDate", "viewFD_DEV_BUGLISTBugs", "BugFixDate");
                    journalParametersContainer_.AddViewColumn("BugResolution", "viewFD_DEV_BUGLISTBugs", "BugResolution");
                    journalParametersContainer_.AddViewColumn("BugReporterUser", "viewFD_DEV_BUGLISTBugs", "BugReporterUser");
                    journalParametersContainer_.AddViewColumn("BugNumber", "viewFD_DEV_BUGLISTBugs", "BugNumber");
                    journalParametersContainer_.AddViewColumn("ApplicationCorrectVersion", "viewFD_DEV_BUGLISTBugs", "ApplicationCorrectVersion");
                    journalParametersContainer_.AddViewColumn("Component", "viewFD_DEV_BUGLISTBugs", "Component");
                    journalParametersContainer_.AddViewColumn("BugDateOpen", "viewFD_DEV_BUGLISTBugs", "BugDateOpen");
                    journalParametersContainer_.AddViewColumn("ApplicationRef", "viewFD_DEV_BUGLISTBugs", "ApplicationRef");
                    journalParametersContainer_.AddViewColumn("Subject", "viewFD_DEV_BUGLISTBugs", "Subject");
                    // The filter form is built against the finished container, after the columns
                    // and sources exist, and is then attached as its FilterForm.
                    JournalFilter JournalFilterInstance = new JournalFilter();
                    JournalFilterInstance.Init(journalParametersContainer_);
                    journalParametersContainer_.FilterForm = JournalFilterInstance;
                    return journalParametersContainer_;
                }
            }
        }

        #endregion Регион свойств (Properties)

        #endregion Поля

        #region Регион конструкторов

        /// <summary>
        /// Stores the managers without checking them, unlike Init. A null manager surfaces only
        /// later, when the container or a view is requested.
        /// </summary>
        public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        #endregion Регион конструкторов

        #region Регион методов

        #region Инициализация

        /// <summary>
        /// Returns false and leaves both fields unchanged if either manager is null. Otherwise it
        /// replaces both and returns true.
        /// </summary>
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            if (manager == null || guiManager == null) return false;
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }

        #endregion Инициализация

        #region Форма журнала

        /// <summary>
        /// Shows the journal modally. It does nothing when either manager is missing, so the null
        /// guard in JournalForm is never reached from here.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null) return;
            // Each call gets a fresh form from the JournalForm property, so nothing from a
            // previous dialog is reused.
            System.Windows.Forms.Form bufForm = this.JournalForm;
            bufForm.ShowDialog();
        }

        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                // The form receives this manager itself rather than the container, so it can read
                // JournalParametersContainer and the other properties as it needs them.
                BELLERIA.GUI.Win.Journal.JournalForm frm = new BELLERIA.GUI.Win.Journal.JournalForm();
                frm.Init(this);
                return frm;
            }
        }

        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                // Same guard as JournalForm. Callers must handle a null result when either manager
                // is unset.
                if (manager_ == null || guiManager_ == null) return null;
                // A new user control on every read, initialized with this manager like the form
                // above.
                BELLERIA.GUI.Win.Journal.JournalUserControl uc = new BELLERIA.GUI.Win.Journal.JournalUserControl();
                uc.Init(this);
                return uc;
            }
        }

        #endregion Форма журнала
        #region Форма фильтра журнала

        /// <summary>
        /// Shows the filter form modally and returns its dialog result. If either manager is
        /// missing it returns DialogResult.Abort without showing anything.
        /// </summary>
        public System.Windows.Forms.DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null) return System.Windows.Forms.DialogResult.Abort;
            System.Windows.Forms.Form bufForm = this.JournalFilterForm;
            return bufForm.ShowDialog();
        }

        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                // Returns null when either manager is unset. JournalFilterFormShow checks this
                // first, so it never calls ShowDialog on a null form.
                if (manager_ == null || guiManager_ == null) return null;
                BELLERIA.GUI.Win.Journal.JournalFilterForm frm = new BELLERIA.GUI.Win.Journal.JournalFilterForm();
                // Passes the cached parameters container, not this manager. The first read here
                // builds the container if nothing has built it yet.
                frm.Init(JournalParametersContainer);
                return frm;
            }
        }

        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                BELLERIA.GUI.Win.Journal.JournalFilterUserControl uc = new BELLERIA.GUI.Win.Journal.JournalFilterUserControl();
                // Uses the same cached container as the filter form, so both filter views edit one
                // shared set of parameters.
                uc.Init(JournalParametersContainer);
                return uc;
            }
        }

        #endregion Форма фильтра журнала

        #region Проперти типа System.Resources.ResourceManager

        /// <summary>
        /// Возвращает ресурс-менеджер
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            // Returns the resource manager generated for this journal's own assembly, not the
            // JournalUserControl resources used for the column headers.
            get { return BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Closed_GENERATED.Properties.Resources.ResourceManager; }
        }
        #endregion Проперти типа System.Resources.ResourceManager

        #endregion Регион методов
    }
}
