/*
 * Builds and hands out the UI pieces of the Account journal: standalone forms, embeddable user
 * controls, filter dialogs and a resource manager. The document manager and GUI manager come in
 * through the constructor or Init, and every view accessor returns null (or Abort) until both are
 * set. The JournalParametersContainer getter creates the container on first read and caches it. It
 * fills the container with the journal's code name, layout file paths, two columns, the
 * viewD_Account source and a filter form. The filter views receive that container, while the user
 * control receives the BLL journal manager that the same getter creates. Changing CallerID later
 * only renames the cached container and repoints its layout files.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;


using BELLERIA.BLL;
using BELLERIA.BLL.Journal;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Journal;

namespace BELLERIA.GUI.Win.Journal.@journal_viewD_Account__GENERATED {

    // *******************************************************************************************
    /// <summary>
    /// Action manager for Journal (UI levels)
    /// Provides interface between UI and BLL
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {   // *******************************************************************************************
        #region Properties
        /// <summary>
        /// The setter swaps the reference without touching an already built container, but the next
        /// layout rebuild in CallerID reads SessionInfo.PathLayouts from the new value.
        /// </summary>
        public BLL.IDocumentManager Manager 
        {
            get { return manager_; }
            set { manager_ = value; }
        }
        // -------------------------------------------------------------------------------------------
        public GUI.Win.IGUIManager GUIManager 
        {
            get { return guiManager_; }
            // The container captures the GUI manager when it is first built, so setting this
            // afterwards does not reach the container.
            set { guiManager_ = value; }
        }
        // -------------------------------------------------------------------------------------------
        public string DocumentType 
        {
            get { return documentType_; }
        }
        // -------------------------------------------------------------------------------------------
        public string CallerID 
        {
            get { return callerID_; }
            set 
            {
                // The field is assigned before the container is read, so a first read builds the
                // container with this caller ID already in its code name.
                callerID_ = value;
                // For a freshly built container the name already ends with "_" plus the ID, so the
                // branch is skipped; it runs only when a cached container still carries an earlier
                // ID. An empty ID leaves the check as an ending of "_", which the default name
                // already has.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {   // -------------------
                    // With ID "A1" the name becomes "journal_viewD_Account__GENERATED_A1", the
                    // same key that is handed to both layout helpers below.
                    JournalParametersContainer.CodeName = "journal_viewD_Account__GENERATED" + "_" + callerID_;
                    layoutHelper_ = null;
                    // Both helpers are recreated for the new key so that the file paths copied
                    // into the container on the next lines follow the caller ID.
                    layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Account__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Account__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    // These three assignments repeat the getter's last settings step, so the
                    // cached container points at the new caller's layout and filter files.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }
        // -------------------------------------------------------------------------------------------
        public GUI.Win.IFDJournalParametersContainer JournalParametersContainer 
        {
            get 
            {
                // Built once per instance; every later read returns the same object, and
                // BLLJournalManager is assigned only on this first pass.
                if (journalParametersContainer_ != null) return journalParametersContainer_;
                // ---------------------------------------

                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Account__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Account__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

                // get resource manager
                System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                string journalName = String.Empty;
                journalName = "Account";

                // The BLL-side manager supplies the inner parameters container, and the UI
                // container below wraps it together with the GUI manager.
                BLLJournalManager = new BLL.Journal.journal_viewD_Account__GENERATED.JournalManager(manager_);

                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(
                    BLLJournalManager.JournalParametersContainer,
                    guiManager_);


                // Every Allow flag is switched off for this journal.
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
                // Same naming as the CallerID setter, so its EndsWith check matches a container
                // built here.
                journalParametersContainer_.CodeName = "journal_viewD_Account__GENERATED" + "_" + callerID_;
                journalParametersContainer_.JournalName = "Account";
                // The journal helper provides both the settings file and the extra-properties file
                // used for filter settings; the filter-data helper provides the third path.
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                // get additional parameters from journal documents

                // ---       Account name
                string caption = String.Empty;
                try
                {
                    caption = manager.GetString("journal_viewD_Account__GENERATED_" + "Name.HeaderText");
                    if (String.IsNullOrWhiteSpace(caption))
                    {
                        caption = "Account name";
                    }
                }
                catch
                { }
                // The key "Name" given here is the key that AddViewColumn uses below to tie this
                // column to the source.
                journalParametersContainer_.AddJournalColumn("Name", "Account name", ColumnSortType.None, true, false, String.Empty);

                // ---       Integration CRM Contact ID
                try
                {
                    caption = manager.GetString("journal_viewD_Account__GENERATED_" + "CRM_ID.HeaderText");
                    if (String.IsNullOrWhiteSpace(caption))
                    {
                        caption = "Integration CRM Contact ID";
                    }
                }
                catch
                { }
                journalParametersContainer_.AddJournalColumn("CRM_ID", "Integration CRM Contact ID", ColumnSortType.None, true, false, String.Empty);

                BELLERIA.IFDFilter filter = null;
                // Registers the source with a null filter; both view columns below name this
                // source, so it is added before them.
                journalParametersContainer_.AddSource("viewD_Account", filter);

                // --- column Name
                journalParametersContainer_.AddViewColumn("Name", "viewD_Account", "Name");
                // --- column CRM_ID
                journalParametersContainer_.AddViewColumn("CRM_ID", "viewD_Account", "CRM_ID");


                // The filter form is initialized with the container only after the columns and
                // source are in place, then attached as the container's FilterForm.
                JournalFilter newForm = new JournalFilter();
                newForm.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = newForm;


                return journalParametersContainer_;
            }
        }
        #endregion Properties

        #region Fields
        /// <summary>
        /// Stays null until the JournalParametersContainer getter first runs.
        /// </summary>
        protected GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        protected BLL.IDocumentManager manager_ = null;
        protected GUI.Win.IGUIManager guiManager_ = null;


        protected String documentType_ = String.Empty;
        protected String callerID_ = String.Empty;

        protected BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Assigned only inside the JournalParametersContainer getter, so it is still null if
        /// JournalUserControl is read before that property.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;

        #endregion Fields

        #region Constructors
        /// <summary>
        /// Stores both references without a null check; the accessors below test them on each call.
        /// </summary>
        public JournalManager(BLL.IDocumentManager manager, GUI.Win.IGUIManager guiManager) 
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }
        // -------------------------------------------------------------------------------------------
        #endregion Constructors

        #region UserListManager'sCommands 
        // -------------------------------------------------------------------------------------------
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            // If either argument is null, false is returned and both fields keep their previous
            // values.
            if (manager == null || guiManager == null) return false;
            // -------------------------------------------------------
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }
        // -------------------------------------------------------------------------------------------
        public void JournalFormShow()
        {
            // Without both managers this returns quietly and no dialog appears.
            if (manager_ == null || guiManager_ == null) return;
            // -------------------------------------------------------

            Form userList = JournalForm;
            // Modal: control returns only when the user closes the new form.
            userList.ShowDialog();
        }
        // -------------------------------------------------------------------------------------------
        public Form JournalForm 
        {
            get
            {
                // Each read creates a new, separate form instance; nothing is cached.
                if (manager_ == null || guiManager_ == null) return null;
                // -------------------------------------------------------

                JournalForm userList = new JournalForm();
                // The form is passed this manager, so it can reach the parameters container and
                // managers through it.
                userList.Init(this);
                return userList;
            }
        }
        // -------------------------------------------------------------------------------------------
        public UserControl JournalUserControl 
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                // -------------------------------------------------------

                JournalUserControl userList = new JournalUserControl();
                // Passes the BLLJournalManager field in its current state, which is set only once
                // JournalParametersContainer has been read.
                userList.Init(this, this.BLLJournalManager);
                return userList;
            }
        }
        // -------------------------------------------------------------------------------------------
        public DialogResult JournalFilterFormShow()
        {
            // Abort signals that no dialog was shown because a manager is missing; otherwise the
            // caller gets the dialog's own result.
            if (manager_ == null || guiManager_ == null) return DialogResult.Abort;
            // ---------------------------------------

            Form userList = JournalFilterForm;
            return userList.ShowDialog();
        }
        // -------------------------------------------------------------------------------------------
        public Form JournalFilterForm 
        {
            get 
            { 
                if (manager_ == null || guiManager_ == null) return null;
                // -------------------------------------------------------
                
                JournalFilterForm userList = new JournalFilterForm();
                // Reading the property here builds the shared container on first use, so the
                // filter form and the journal views work on the same instance.
                userList.Init(JournalParametersContainer);
                return userList;
            }
        }
        // -------------------------------------------------------------------------------------------
        public UserControl JournalFilterUserControl 
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                // -------------------------------------------------------

                JournalFilterUserControl userList = new JournalFilterUserControl();
                userList.Init(JournalParametersContainer);
                return userList;
            }
        }
        // -------------------------------------------------------------------------------------------
        public System.Resources.ResourceManager JournalResourceManager
        {
            get 
            {
                // Returns the assembly's static generated resources, so every instance shares the
                // same manager.
                return BELLERIA.GUI.Win.Journal.journal_viewD_Account__GENERATED.Properties.Resources.ResourceManager;
            }
        }
        // -------------------------------------------------------------------------------------------
        #endregion UserListManager'sCommands
    }
}
