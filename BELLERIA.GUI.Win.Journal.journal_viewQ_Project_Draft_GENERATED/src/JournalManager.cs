/*
 * Builds, on first demand, a parameter container that describes a journal of Q_Project documents
 * read from the viewQ_Project source, and hands out the forms and controls that show or filter
 * that journal. The JournalParametersContainer getter creates the container only once, along with
 * the business-layer journal manager and the layout helpers whose file names it stores. Setting
 * CallerID renames the container and repoints those files when the id changes. Each form or
 * control getter first checks that both managers are present and returns null if either is
 * missing.
 */
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Project_Draft_GENERATED
{
    /// <summary>
    /// The journal journal_viewQ_Project_Draft_GENERATED as the workplace's journal loader (MainMDI.ShowJournal) takes it: the
    /// documents of type Q_Project from viewQ_Project, with the columns its filter panel names.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        /// <summary>
        /// Stays null until the JournalParametersContainer getter first runs, and that getter then
        /// keeps returning this same instance.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
        protected string callerID_ = string.Empty;
        /// <summary>
        /// Supplies the settings file and the extra-properties file that is used as the filter
        /// settings file.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Supplies only the file that stores the filter data.
        /// </summary>
        protected LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Assigned only inside the JournalParametersContainer getter, so it stays null until that
        /// getter has been read.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;

        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        public IGUIManager GUIManager
        {
            get { return guiManager_; }
        }

        /// <summary>
        /// If either argument is null, returns false and leaves both stored managers unchanged;
        /// otherwise replaces both.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null) return false;
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }

        /// <summary>
        /// The caller's id names the layout files of the journal.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                // The new id is stored before the container is read, so a container built lazily
                // by the next line already carries the new id and the renaming below is skipped.
                callerID_ = value;
                // For an id of "7" the code name becomes
                // "journal_viewQ_Project_Draft_GENERATED_7", which ends with "_7", so only a
                // container created under an earlier id fails this test. Reading the container
                // needs manager_ to be set, because building it reads the session's layout path.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    journalParametersContainer_.CodeName = "journal_viewQ_Project_Draft_GENERATED_" + callerID_;
                    // Both helpers are recreated under the new name so that the three file names
                    // below follow the new id.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewQ_Project_Draft_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewQ_Project_Draft_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null) return journalParametersContainer_;
                // The layout file names come from the code name, which includes the current caller
                // id, and from the session's layout folder.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewQ_Project_Draft_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewQ_Project_Draft_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // The GUI container below wraps the parameter container exposed by this
                // business-layer manager.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewQ_Project_Draft_GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                journalParametersContainer_.CodeName = "journal_viewQ_Project_Draft_GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Q_Project";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                // Adds eleven columns, each with no sort order and the same true and false flags;
                // each one is mapped below to the view column of the same name.
                journalParametersContainer_.AddJournalColumn("Number", "Number", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("CreatedDT", "CreatedDT", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("CreatedBy", "CreatedBy", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("Name", "Name", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("IsActive", "IsActive", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("Owner", "Owner", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("StartDatePlan", "StartDatePlan", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("StartDateActual", "StartDateActual", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("FinishDatePlan", "FinishDatePlan", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("FinishDateActual", "FinishDateActual", ColumnSortType.None, true, false, string.Empty);
                journalParametersContainer_.AddJournalColumn("DeadLine", "DeadLine", ColumnSortType.None, true, false, string.Empty);

                // All eleven journal columns read from this single source, so a new column needs
                // both an AddJournalColumn call and an AddViewColumn call.
                journalParametersContainer_.AddSource("viewQ_Project", null);
                journalParametersContainer_.AddViewColumn("Number", "viewQ_Project", "Number");
                journalParametersContainer_.AddViewColumn("CreatedDT", "viewQ_Project", "CreatedDT");
                journalParametersContainer_.AddViewColumn("CreatedBy", "viewQ_Project", "CreatedBy");
                journalParametersContainer_.AddViewColumn("Name", "viewQ_Project", "Name");
                journalParametersContainer_.AddViewColumn("IsActive", "viewQ_Project", "IsActive");
                journalParametersContainer_.AddViewColumn("Owner", "viewQ_Project", "Owner");
                journalParametersContainer_.AddViewColumn("StartDatePlan", "viewQ_Project", "StartDatePlan");
                journalParametersContainer_.AddViewColumn("StartDateActual", "viewQ_Project", "StartDateActual");
                journalParametersContainer_.AddViewColumn("FinishDatePlan", "viewQ_Project", "FinishDatePlan");
                journalParametersContainer_.AddViewColumn("FinishDateActual", "viewQ_Project", "FinishDateActual");
                journalParametersContainer_.AddViewColumn("DeadLine", "viewQ_Project", "DeadLine");

                // The filter is initialised with the finished container, so this step must come
                // after all columns and the source have been added.
                JournalFilter filter = new JournalFilter();
                filter.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = filter;

                return journalParametersContainer_;
            }
        }

        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null) return;
            // Each call builds a fresh form through the JournalForm getter and blocks until that
            // form is closed.
            JournalForm.ShowDialog();
        }

        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                // Creates a new form on every read; nothing caches it.
                JournalForm form = new JournalForm();
                form.Init(this);
                return form;
            }
        }

        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalUserControl control = new JournalUserControl();
                // Passes the business-layer manager as it stands at this moment, which is null
                // unless JournalParametersContainer has already been read.
                control.Init(this, BLLJournalManager);
                return control;
            }
        }

        public DialogResult JournalFilterFormShow()
        {
            // Abort means that no dialog was shown because a manager is missing.
            if (manager_ == null || guiManager_ == null) return DialogResult.Abort;
            return JournalFilterForm.ShowDialog();
        }

        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalFilterForm form = new JournalFilterForm();
                // Reading JournalParametersContainer here builds the container if it does not
                // exist yet.
                form.Init(JournalParametersContainer);
                return form;
            }
        }

        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalFilterUserControl control = new JournalFilterUserControl();
                // Uses the same lazy creation as the filter form, so this control and any filter
                // form share one container.
                control.Init(JournalParametersContainer);
                return control;
            }
        }
    }
}
