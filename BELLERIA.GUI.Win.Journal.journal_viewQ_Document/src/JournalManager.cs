/*
 * Configures the interface side of a journal over the viewQ_Document source and hands out the
 * forms and controls that show and filter it. The JournalParametersContainer getter builds its
 * container once: the business-layer journal manager, two layout helpers for settings paths, six
 * columns, the source with its view columns, and a filter form. Setting CallerID renames that
 * container and redirects its settings files to the caller's layouts. manager_ must be set before
 * either step, since both read its SessionInfo. The form and control properties each return a new
 * instance, or null while manager_ or guiManager_ is null.
 */
using System.Windows.Forms;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Document
{
    public class JournalManager : IGUIJournalManager
    { 
        #region manager_
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get { return manager_; }
            set { manager_ = value; }
        } 
        #endregion manager_

        #region guiManager_
        public IGUIManager GUIManager
        {
            get { return guiManager_; }
            set { guiManager_ = value; }
        }
        #endregion guiManager_

        #region documentType_
        /// <summary>
        /// Nothing in this class assigns documentType_ after its initializer, so this returns an
        /// empty string unless a derived class sets it.
        /// </summary>
        public string DocumentType
        {
            get { return documentType_; }
        } 
        #endregion documentType_

        #region callerID_
        /// <summary>
        /// The setter stores the id first and then reads JournalParametersContainer. On first
        /// access that getter builds the container with the new id already in its code name, so the
        /// check finds the name ending in "_" + id and skips the rebuild. If the container was
        /// built with another id, the code name, both layout helpers and the three settings file
        /// paths are replaced. For example, a container named "journal_viewQ_Document_" given the
        /// id "7" is renamed "journal_viewQ_Document_7", and its paths follow that name's layouts.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set 
            { 
                callerID_ = value;
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewQ_Document_" + callerID_;
                    layoutHelper_ = null;
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewQ_Document_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewQ_Document_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // The container object is kept and only its file paths are redirected, so its
                    // columns, source and filter form stay as first built.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        } 
        #endregion callerID_

        #region journalParametersContainer_

        /// <summary>
        /// Builds the container on first access and returns the same object on every later one.
        /// Within this class only the CallerID setter changes it afterwards, and only its code name
        /// and settings file paths.
        /// </summary>
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            get 
            {
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // FILTER CONTAINER OPERATIONS ///////////////////////////////////////////////////
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewQ_Document_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewQ_Document_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                // ///////////////////////////////////////////////////////////////////////////// //

                System.ComponentModel.ComponentResourceManager resManager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.JournalUserControl));
                string Question = string.Empty;

                Question = "Q_Document";

               
                ///////////////////////////////////////////////////////////////////////////////////////////
                // Инициализация объекта журнала BELLERIA.BLL.Journal.
                ///////////////////////////////////////////////////////////////////////////////////////////
                BLLJournalManager = new BLL.Journal.journal_viewQ_Document.JournalManager(manager_);

                // journalParametersContainer_ is assigned here, before the remaining setup. Any
                // access to this property during the steps below therefore gets this partly
                // configured object instead of starting a second build.
                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                /////////////////////////////////////////////////////////////
                // Настройка прав доступа
                /////////////////////////////////////////////////////////////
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
                
                /////////////////////////////////////////////////////////////
                // Инициализация файла настроек журнала
                /////////////////////////////////////////////////////////////
                
                journalParametersContainer_.CodeName = "journal_viewQ_Document_" + callerID_;

                journalParametersContainer_.JournalName = "Все Документы";
                // Both layout helpers use the same code name and layout folder but different
                // layout types. The Journal helper supplies the settings file and the
                // extra-properties file, which serves as the filter settings file. The
                // JournalFilterData helper supplies the filter data file.
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                string strHeader = string.Empty;
                //////////////////////////////////////////////////////////////////////////////
                // Определение set-а колонок журнала
                //////////////////////////////////////////////////////////////////////////////
                try
                {
                    strHeader = resManager.GetString("journal_viewQ_Document_CreatedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(strHeader)) strHeader = "Создан";
                }
                catch
                {
                }
                // Each column key added here matches a view column mapped below from
                // viewQ_Document. CreatedDT gets a descending sort type, Number an ascending one,
                // and the other four none.
                journalParametersContainer_.AddJournalColumn("CreatedDT", "Создан", ColumnSortType.Desc, true, false, string.Empty);
                try
                {
                    strHeader = resManager.GetString("journal_viewQ_Document_Number.HeaderText");
                    if (string.IsNullOrWhiteSpace(strHeader)) strHeader = "№";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Number", "№", ColumnSortType.Asc, true, false, string.Empty);
                try
                {
                    strHeader = resManager.GetString("journal_viewQ_Document_Name.HeaderText");
                    if (string.IsNullOrWhiteSpace(strHeader)) strHeader = "Наименование";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Name", "Наименование", ColumnSortType.None, true, false, string.Empty);
                try
                {
                    strHeader = resManager.GetString("journal_viewQ_Document_CreatedBy.HeaderText");
                    if (string.IsNullOrWhiteSpace(strHeader)) strHeader = "Создал";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("CreatedBy", "Создал", ColumnSortType.None, true, false, string.Empty);
                try
                {
                    strHeader = resManager.GetString("journal_viewQ_Document_URL.HeaderText");
                    if (string.IsNullOrWhiteSpace(strHeader)) strHeader = "URL";
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("URL", "URL", ColumnSortType.None, true, false, string.Empty);
                try
                {
                    strHeader = resManager.GetString("journal_viewQ_Document_MainProject.HeaderText");
                    if (string.IsNullOrWhiteSpace(strHeader)) strHeader = "Основной проект";
                }
                catch
                {

                }
                journalParametersContainer_.AddJournalColumn("MainProject", "Основной проект", ColumnSortType.None, true, false, string.Empty);

                BELLERIA.IFDFilter filter_temp = null;

                // viewQ_Document is the only source and is added with a null filter object. The
                // six view columns below map each journal column key to the field of the same name
                // in that source.
                journalParametersContainer_.AddSource("viewQ_Document", filter_temp);
               
                journalParametersContainer_.AddViewColumn("CreatedDT", "viewQ_Document", @"CreatedDT");
                journalParametersContainer_.AddViewColumn("Number", "viewQ_Document", @"Number");
                journalParametersContainer_.AddViewColumn("Name", "viewQ_Document", @"Name");
                journalParametersContainer_.AddViewColumn("CreatedBy", "viewQ_Document", @"CreatedBy");
                journalParametersContainer_.AddViewColumn("URL", "viewQ_Document", @"URL");
                journalParametersContainer_.AddViewColumn("MainProject", "viewQ_Document", @"MainProject");

                // The filter form is initialised with the container before the getter returns.
                // Because the field is already set, this is the same object that every later
                // caller receives.
                Journal.JournalFilter filter3 = new JournalFilter();
                filter3.Init(journalParametersContainer_); 
                journalParametersContainer_.FilterForm = filter3;

                return journalParametersContainer_;    
            
            }
        }

        #endregion journalParametersContainer_

        #region Declaration

        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Must be non-null before JournalParametersContainer is first read or CallerID is set,
        /// since both read manager_.SessionInfo.PathLayouts.
        /// </summary>
        protected BELLERIA.BLL.IDocumentManager manager_ = null;

        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;

        protected string documentType_ = string.Empty;

        protected string callerID_ = string.Empty;

        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Assigned only inside the JournalParametersContainer getter, so it stays null until the
        /// container has been built.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

        #endregion Declaration

        #region Constructor

        /// <summary>
        /// Unlike Init, the constructor stores its arguments even when they are null. The form and
        /// control properties then return null until both are supplied.
        /// </summary>
        public JournalManager(BELLERIA.BLL.IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Returns false and leaves both fields unchanged if either argument is null. Only when
        /// both are given are they stored together.
        /// </summary>
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager) 
        {
            if (manager == null || guiManager == null)
                return false;

            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }

        /// <summary>
        /// Shows a new journal form modally and blocks until it closes. Does nothing when either
        /// manager is missing.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return;

            System.Windows.Forms.Form temp = this.JournalForm;
            temp.ShowDialog();
        }

        /// <summary>
        /// Builds a new form on every read and passes this manager to its Init, so two reads give
        /// two separate forms.
        /// </summary>
        public System.Windows.Forms.Form JournalForm
        {
            get 
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                BELLERIA.GUI.Win.Journal.JournalForm JForm = new JournalForm();
                JForm.Init(this);
                return JForm; 
            }
        }

        /// <summary>
        /// BLLJournalManager is passed as it stands. If JournalParametersContainer has not been
        /// read yet, the control's Init receives null for it.
        /// </summary>
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                BELLERIA.GUI.Win.Journal.JournalUserControl JCtrl = new JournalUserControl();
                JCtrl.Init(this, BLLJournalManager);
                return JCtrl; 
            }
        }

        /// <summary>
        /// Returns DialogResult.Abort when either manager is missing; otherwise returns the result
        /// of showing a new filter form modally.
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return DialogResult.Abort;

            System.Windows.Forms.Form temp = this.JournalFilterForm;
            return temp.ShowDialog();
        }

        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                BELLERIA.GUI.Win.Journal.JournalFilterForm JFForm = new JournalFilterForm();
                // Reading JournalParametersContainer here builds the container if this is its
                // first access, which requires manager_.SessionInfo.
                JFForm.Init(JournalParametersContainer);
                return JFForm;
            }
        }

        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                BELLERIA.GUI.Win.Journal.journal_viewQ_Document.JournalFilterUserControl JFCtrl = new JournalFilterUserControl();
                JFCtrl.Init(this.JournalParametersContainer);
                return JFCtrl;
            }
        }
        
        /// <summary>
        /// Returns the project's generated resource manager, which does not depend on manager_,
        /// guiManager_ or CallerID.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get { return global::BELLERIA.GUI.Win.Journal.journal_viewQ_Document.Properties.Resources.ResourceManager; }
        }
        #endregion Methods
    }
}
