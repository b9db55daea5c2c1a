/*
 * Sets up the GUI side of a read-only journal that lists "User" rows from the viewD_User view. It
 * keeps a document manager and a GUI manager, builds on first use a parameters container that
 * lists the columns, the source, the view-column mapping, the settings file names and the filter
 * form, and creates the forms and user controls that show the journal and its filter. The
 * container is cached, and setting CallerID points its code name and settings files at
 * caller-specific layouts. manager_ must be set before the container is built or CallerID is set,
 * because both read its SessionInfo. Most factory members return null or Abort while either
 * manager is missing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.BLL.Journal.journal_viewD_User__GENERATED;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_User__GENERATED
{
    public partial class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
    {
        /// <summary>
        /// This setter accepts null without a check, unlike Init. Later factory members then return
        /// null or Abort.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager
        {
            set
            {
                this.manager_ = value;
            }
            get
            {
                return this.manager_;
            }
        }

        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            set
            {
                this.guiManager_ = value;
            }
            get
            {
                return this.guiManager_;
            }
        }

        /// <summary>
        /// There is no setter; the value is whatever documentType_ holds and starts as the empty
        /// string.
        /// </summary>
        public String DocumentType
        {
            get
            {
                return this.documentType_;
            }
        }

        public String CallerID
        {
            get
            {
                return this.callerID_;
            }
            set
            {
                this.callerID_ = value;

                 // Reading JournalParametersContainer here builds it on first use, after callerID_
                 // already has the new value, so the code name ends in "_" plus the new ID and
                 // this block is skipped. A later change, for example from "A" to "B", leaves a
                 // code name ending in "_A". That fails the check, and the block rebuilds the
                 // layout helpers for "_B".
                 if (!JournalParametersContainer.CodeName.EndsWith(("_" + this.callerID_).ToString()))
                {
                    // Only the code name and the three settings file names are switched to the new
                    // caller. The columns, source and filter form built earlier stay as they are.
                    JournalParametersContainer.CodeName = "journal_viewD_User__GENERATED_" + this.callerID_;
                    this.layoutHelper_ = null;
                    this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_User__GENERATED_" + this.callerID_, "", "", this.manager_.SessionInfo.PathLayouts);
                    this.layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_User__GENERATED_" + this.callerID_, "", "", this.manager_.SessionInfo.PathLayouts);
                    // The file names come from the new helpers, so the journal's layout, filter
                    // and filter-data settings now load from and save to the caller-specific
                    // files.
                    this.journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    this.journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    this.journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// This getter builds the container once and then returns the cached instance. It needs
        /// manager_ to be set, because the layout helpers read its SessionInfo.PathLayouts.
        /// </summary>
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (this.journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // Both helpers use the caller-specific code name under the session's layout path.
                // The Journal helper supplies the settings file and the extra-properties filter
                // file, and the JournalFilterData helper supplies the filter-data file.
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_User__GENERATED_" + this.callerID_, "", "", this.manager_.SessionInfo.PathLayouts);
                this.layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_User__GENERATED_" + this.callerID_, "", "", this.manager_.SessionInfo.PathLayouts);

                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

                string headerText = String.Empty;

                #region Parameters Container

                headerText = "User";

                // The BLL journal manager is created here, and only here. Its parameters container
                // is wrapped by the GUI container, and the same instance is later handed to
                // JournalUserControl.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_User__GENERATED.JournalManager(this.manager_);

                this.journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                // All eleven Allow options set here are turned off.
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

                // The code name ends in "_" plus the caller ID, and the CallerID setter compares
                // this suffix to decide whether to rebuild the settings paths.
                this.journalParametersContainer_.CodeName = "journal_viewD_User__GENERATED_" + this.callerID_;
                this.journalParametersContainer_.JournalName = "User";

                this.journalParametersContainer_.SettingsFile = this.layoutHelper_.FileName;
                this.journalParametersContainer_.SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
                this.journalParametersContainer_.SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;

                try
                {
                    headerText = resources.GetString("journal_viewD_User__GENERATED_AccountRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                        headerText = "Account";
                }
                catch
                {

                }
                // Each column is added with no sort. The fourth argument is true for every column
                // except UserPassword, UserGoogleAuthID and UserLinkedinID.
                this.journalParametersContainer_.AddJournalColumn("AccountRef", "Account", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewD_User__GENERATED_UserEmail.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                        headerText = "Email";
                }
                catch
                {

                }
                this.journalParametersContainer_.AddJournalColumn("UserEmail", "Email", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewD_User__GENERATED_UserPassword.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                        headerText = "Password";
                }
                catch
                {

                }
                this.journalParametersContainer_.AddJournalColumn("UserPassword", "Password", BELLERIA.BLL.ColumnSortType.None, false, false, String.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewD_User__GENERATED_UserFirstName.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                        headerText = "User First Name";
                }
                catch
                {

                }
                this.journalParametersContainer_.AddJournalColumn("UserFirstName", "User First Name", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewD_User__GENERATED_UserLastName.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                        headerText = "User Last Name";
                }
                catch
                {

                }
                this.journalParametersContainer_.AddJournalColumn("UserLastName", "User Last Name", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewD_User__GENERATED_UserGoogleAuthID.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                        headerText = "Google Auth ID";
                }
                catch
                {

                }
                this.journalParametersContainer_.AddJournalColumn("UserGoogleAuthID", "Google Auth ID", BELLERIA.BLL.ColumnSortType.None, false, false, String.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewD_User__GENERATED_UserLinkedinID.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                        headerText = "Linkedin Auth ID";
                }
                catch
                {

                }
                this.journalParametersContainer_.AddJournalColumn("UserLinkedinID", "Linkedin Auth ID", BELLERIA.BLL.ColumnSortType.None, false, false, String.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewD_User__GENERATED_UserRole.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                        headerText = "User role";
                }
                catch
                {

                }
                this.journalParametersContainer_.AddJournalColumn("UserRole", "User role", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                BELLERIA.IFDFilter sourceFilter = null;

                // The source is registered under the view name viewD_User, which every
                // AddViewColumn call below refers to.
                this.journalParametersContainer_.AddSource("viewD_User", sourceFilter);

                // Each call links a journal column key from above to the column with the same name
                // in viewD_User, one call for each of the eight columns.
                this.journalParametersContainer_.AddViewColumn("AccountRef", "viewD_User", "AccountRef");
                this.journalParametersContainer_.AddViewColumn("UserEmail", "viewD_User", "UserEmail");
                this.journalParametersContainer_.AddViewColumn("UserPassword", "viewD_User", "UserPassword");
                this.journalParametersContainer_.AddViewColumn("UserFirstName", "viewD_User", "UserFirstName");
                this.journalParametersContainer_.AddViewColumn("UserLastName", "viewD_User", "UserLastName");
                this.journalParametersContainer_.AddViewColumn("UserGoogleAuthID", "viewD_User", "UserGoogleAuthID");
                this.journalParametersContainer_.AddViewColumn("UserLinkedinID", "viewD_User", "UserLinkedinID");
                this.journalParametersContainer_.AddViewColumn("UserRole", "viewD_User", "UserRole");

                #endregion

                #region FilterForm

                BELLERIA.GUI.Win.IGUIFilter2 filterForm2 = null;

                // The filter form is set up from the finished container, after the columns, source
                // and view columns are in place, and is then stored back on the container as its
                // FilterForm.
                JournalFilter my_filterForm = new JournalFilter();
                my_filterForm.Init(this.journalParametersContainer_);
                filterForm2 = my_filterForm;
                this.journalParametersContainer_.FilterForm = filterForm2;

                #endregion

                return journalParametersContainer_;
            }
        }

        /// <summary>
        /// This field stays null until the JournalParametersContainer getter first runs, and it
        /// serves as that getter's cache.
        /// </summary>
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
        protected String documentType_ = String.Empty;
        protected String callerID_ = String.Empty;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// This field is assigned only inside the JournalParametersContainer getter, so it is null
        /// until that getter has been read.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

        /// <summary>
        /// The constructor stores both managers without checking for null; Init is the checking
        /// alternative.
        /// </summary>
        public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            this.manager_ = manager;
            this.guiManager_ = guiManager;
        }

        /// <summary>
        /// Init returns false and leaves the current managers unchanged if either argument is null.
        /// </summary>
        public Boolean Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            if (manager == null || guiManager == null)
                return false;

            this.manager_ = manager;
            this.guiManager_ = guiManager;

            return true;
        }

        /// <summary>
        /// This method does nothing when a manager is missing. Otherwise it shows a new journal
        /// form modally and does not return until the form is closed.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return;

            Form form = this.JournalForm;
            form.ShowDialog();
        }

        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                // A new form is created on each read, and Init(this) lets it reach this manager.
                JournalForm mydialogForm = new JournalForm();
                mydialogForm.Init(this);

                return mydialogForm;
            }
        }

        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                // A new control is created on each read. It receives BLLJournalManager, which is
                // still null unless JournalParametersContainer has already been read.
                JournalUserControl myjournalControl = new JournalUserControl();
                myjournalControl.Init((BELLERIA.GUI.Win.IGUIJournalManager)this, BLLJournalManager);

                return myjournalControl;
            }
        }

        public DialogResult JournalFilterFormShow()
        {
            // Abort is returned when a manager is missing; otherwise the caller gets the result of
            // the modal filter dialog.
            if (manager_ == null || guiManager_ == null)
                return DialogResult.Abort;

            Form form = this.JournalFilterForm;
            return form.ShowDialog();
        }

        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterForm myfilterForm = new JournalFilterForm();
                // Reading JournalParametersContainer here builds the container on first use, so
                // this form and JournalFilterUserControl always get it fully set up.
                myfilterForm.Init(this.JournalParametersContainer);

                return myfilterForm;
            }
        }

        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterUserControl mydialogUserControl = new JournalFilterUserControl();
                mydialogUserControl.Init(this.JournalParametersContainer);

                return mydialogUserControl;
            }
        }

        public global::System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // This returns the resource manager of this journal assembly's generated
                // Properties.Resources class.
                return BELLERIA.GUI.Win.Journal.journal_viewD_User__GENERATED.Properties.Resources.ResourceManager;
            }
        }
    }
}
