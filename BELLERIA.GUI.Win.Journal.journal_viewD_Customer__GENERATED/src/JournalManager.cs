/*
 * Configures a read-only customer journal over the viewD_Customer source and hands out the forms
 * and user controls that display and filter it. The parameter container is built on the first read
 * of JournalParametersContainer and then cached. That build reads manager_.SessionInfo, so a
 * document manager must be set first, and it also creates the BLL journal manager that
 * JournalUserControl passes on. Setting CallerID reads the container too and re-points its code
 * name and layout file paths to that caller. Each form and control property builds a new instance
 * per read and yields null, Abort or nothing while either manager is missing.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewD_Customer__GENERATED
{
    public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
    {
        public BELLERIA.BLL.IDocumentManager Manager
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

        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get
            {
                return guiManager_;
            }
            set
            {
                guiManager_ = value;
            }
        }

        public string DocumentType
        {
            get
            {
                return documentType_;
            }
        }

        /// <summary>
        /// Stores the caller. When the cached code name does not already end with an underscore
        /// plus this ID, it renames the journal and recreates both layout helpers so the settings,
        /// extra-property and filter-data files belong to that caller. Example: ID 42 gives the
        /// code name journal_viewD_Customer__GENERATED_42.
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

                // Reading JournalParametersContainer here builds it on first use with callerID_
                // already assigned above, so the code name ends with the new ID and this branch is
                // skipped. The branch runs only when the ID changes after the build. With an empty
                // ID the test is against a lone underscore, which the default code name already
                // ends with.
                if (JournalParametersContainer.CodeName.EndsWith("_" + callerID_) == false)
                {
                    JournalParametersContainer.CodeName = "journal_viewD_Customer__GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    // Both helpers are rebuilt before the file names below are read from them, so
                    // all three paths follow the new code name.
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Customer__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Customer__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// Builds the journal definition once and caches it; later reads return the same object, so
        /// changes made through CallerID persist.
        /// </summary>
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                // These helpers supply the settings file paths set below and use callerID_ as it
                // is at this moment.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Customer__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Customer__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                System.ComponentModel.ComponentResourceManager guiInfo_ = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.JournalUserControl));
                // The BLL journal manager is created only here, so BLLJournalManager stays null
                // until this getter has run once.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Customer__GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // Every Allow flag is set to false for this journal.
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
                journalParametersContainer_.CodeName = "journal_viewD_Customer__GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Customer";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                string hText_ = string.Empty;
                // Each column header is looked up in the JournalUserControl resources under the
                // code-name prefix, the field name and .HeaderText. It falls back to fixed English
                // text when the lookup throws or yields blank text.
                try
                {
                    hText_ = guiInfo_.GetString("journal_viewD_Customer__GENERATED_CustomerFirstName.HeaderText");
                    if (string.IsNullOrWhiteSpace(hText_))
                    {
                        hText_ = "Customer First Name";
                    }
                }
                catch
                {
                }
                // This first lookup has an empty catch, so this check supplies the fallback when
                // GetString threw; the later columns set the fallback in their catch instead.
                if (string.IsNullOrWhiteSpace(hText_))
                    hText_ = "Customer First Name";
                // Columns are added as first name, last name, email and account, each unsorted and
                // with the same flags.
                journalParametersContainer_.AddJournalColumn("CustomerFirstName", hText_, BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                try
                {
                    hText_ = guiInfo_.GetString("journal_viewD_Customer__GENERATED_CustomerLastName.HeaderText");
                    if (string.IsNullOrWhiteSpace(hText_))
                    {
                        hText_ = "Customer Last Name";
                    }
                }
                catch
                {
                    hText_ = "Customer Last Name";
                }
                journalParametersContainer_.AddJournalColumn("CustomerLastName", hText_, BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                try
                {
                    hText_ = guiInfo_.GetString("journal_viewD_Customer__GENERATED_CustomerEmail.HeaderText");
                    if (string.IsNullOrWhiteSpace(hText_))
                    {
                        hText_ = "Customer Email";
                    }
                }
                catch
                {
                    hText_ = "Customer Email";
                }
                journalParametersContainer_.AddJournalColumn("CustomerEmail", hText_, BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                try
                {
                    hText_ = guiInfo_.GetString("journal_viewD_Customer__GENERATED_AccountRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(hText_))
                    {
                        hText_ = "Account";
                    }
                }
                catch
                {
                    hText_ = "Account";
                }
                journalParametersContainer_.AddJournalColumn("AccountRef", hText_, BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                // The source is registered with a null filter, so no fixed filter is attached to
                // viewD_Customer here.
                BELLERIA.IFDFilter filter = null;
                journalParametersContainer_.AddSource("viewD_Customer", filter);
                // Maps each journal column to the same-named column of viewD_Customer, using the
                // names given to AddJournalColumn above.
                journalParametersContainer_.AddViewColumn("CustomerFirstName", "viewD_Customer", "CustomerFirstName");
                journalParametersContainer_.AddViewColumn("CustomerLastName", "viewD_Customer", "CustomerLastName");
                journalParametersContainer_.AddViewColumn("CustomerEmail", "viewD_Customer", "CustomerEmail");
                journalParametersContainer_.AddViewColumn("AccountRef", "viewD_Customer", "AccountRef");
                // The filter form is initialized with the container and then stored on it as its
                // FilterForm.
                JournalFilter filterForm_ = new JournalFilter();
                filterForm_.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = filterForm_;
                return journalParametersContainer_;
            }
        }

        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
        protected string documentType_ = string.Empty;
        protected string callerID_ = string.Empty;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

        public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        /// <summary>
        /// Replaces both managers only when neither is null; otherwise it returns false and keeps
        /// the previous ones.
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
        /// Shows a new JournalForm modally and blocks until it closes; does nothing when either
        /// manager is missing.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return;

            System.Windows.Forms.Form modalForm_ = JournalForm;
            modalForm_.ShowDialog();
        }

        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalForm retForm_ = new JournalForm();
                retForm_.Init(this);

                return retForm_;
            }
        }

        /// <summary>
        /// Passes BLLJournalManager, which is null unless JournalParametersContainer was read
        /// earlier, for example through CallerID or a filter form property.
        /// </summary>
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalUserControl retUC_ = new JournalUserControl();
                retUC_.Init(this,BLLJournalManager);

                return retUC_;
            }
        }

        /// <summary>
        /// Returns Abort without showing anything when either manager is missing; otherwise returns
        /// the result of the modal filter dialog.
        /// </summary>
        public System.Windows.Forms.DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return System.Windows.Forms.DialogResult.Abort;

            System.Windows.Forms.Form modalFilterForm_ = JournalFilterForm;

            return modalFilterForm_.ShowDialog();
        }

        /// <summary>
        /// Reading JournalParametersContainer here builds the cached container on first use, so
        /// opening a filter form can be the call that creates it.
        /// </summary>
        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterForm retForm_ = new JournalFilterForm();
                retForm_.Init(JournalParametersContainer);

                return retForm_;
            }
        }

        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterUserControl retUC_ = new JournalFilterUserControl();
                retUC_.Init(JournalParametersContainer);

                return retUC_;
            }
        }


        /// <summary>
        /// Exposes the resource manager of this project's Properties.Resources, which is separate
        /// from the JournalUserControl resources used for column headers.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.GUI.Win.Journal.journal_viewD_Customer__GENERATED.Properties.Resources.ResourceManager;
            }
        }
    }
}
