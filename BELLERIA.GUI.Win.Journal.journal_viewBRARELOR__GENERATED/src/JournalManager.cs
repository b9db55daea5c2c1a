using System;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Journal;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Journal.journal_viewBRARELOR__GENERATED
{
    /// <summary>
    /// Journal "Описание правил отчёта" of the BRARELOR documents (report rules): the columns and the source
    /// of the BLL journal, its filter form, and the forms and controls that show it. Every view
    /// getter returns null, or Abort, until both the document manager and the GUI manager are set.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        private const string JOURNAL_CODE = "journal_viewBRARELOR__GENERATED";

        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
        protected string documentType_ = "BRARELOR";
        protected string callerID_ = string.Empty;
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;
        protected IBLLJournalManager BLLJournalManager = null;

        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null) return false;
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }

        public IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }
        public IGUIManager GUIManager { get { return guiManager_; } set { guiManager_ = value; } }
        public string DocumentType { get { return documentType_; } }

        /// <summary>
        /// The caller ID ends the code name and the names of the settings files, so each caller
        /// keeps its own layout and filters.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                callerID_ = value;
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = JOURNAL_CODE + "_" + callerID_;
                    setSettingsFiles();
                }
            }
        }

        /// <summary>
        /// Built on first use over the container of the BLL journal, which holds the columns and
        /// the source view; manager_ must be set by then. This journal has no BLL journal of its
        /// own: the report rules journal journal_viewIXRIFEN_REPORT_RULE__GENERATED reads the same
        /// view (viewBRARELOR) with the same columns.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewIXRIFEN_REPORT_RULE__GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                journalParametersContainer_.AllowAdd = true;
                journalParametersContainer_.AllowOpen = true;
                journalParametersContainer_.AllowEdit = true;
                journalParametersContainer_.AllowDelete = true;
                journalParametersContainer_.AllowAction = false;
                journalParametersContainer_.AllowFilter = true;
                journalParametersContainer_.AllowReport = true;
                journalParametersContainer_.AllowSearch = true;
                journalParametersContainer_.AllowSettings = true;
                journalParametersContainer_.AllowDrop = false;
                journalParametersContainer_.AllowRefresh = true;

                journalParametersContainer_.CodeName = JOURNAL_CODE + "_" + callerID_;
                journalParametersContainer_.JournalName = "Описание правил отчёта";
                setSettingsFiles();

                JournalFilter filter = new JournalFilter();
                filter.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = filter;

                return journalParametersContainer_;
            }
        }

        private void setSettingsFiles()
        {
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, JOURNAL_CODE + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
            layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, JOURNAL_CODE + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
            journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
            journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
            journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
        }

        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null) return;
            JournalForm.ShowDialog();
        }

        /// <summary>
        /// A new form on every read; the caller owns it.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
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
                // Reading the container first creates the BLL journal manager the control needs.
                IFDJournalParametersContainer container = JournalParametersContainer;
                control.Init(this, BLLJournalManager);
                return control;
            }
        }

        public DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null) return DialogResult.Abort;
            return JournalFilterForm.ShowDialog();
        }

        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalFilterForm form = new JournalFilterForm();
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
                control.Init(JournalParametersContainer);
                return control;
            }
        }

        public System.Resources.ResourceManager JournalResourceManager
        {
            get { return BELLERIA.GUI.Win.Journal.journal_viewBRARELOR__GENERATED.Properties.Resources.ResourceManager; }
        }
    }
}
