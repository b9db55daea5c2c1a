using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;


using BELLERIA.Constants;

using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.BLL.Journal.journal_viewFDRolesActivity__GENERATED;


namespace BELLERIA.GUI.Win.Journal.journal_viewFDRolesActivity__GENERATED
{
    /// <summary>
    /// Builds the forms and controls for the journal of organisation selections and lazily creates the
    /// shared parameter container. Every view getter returns null, or Cancel, until both the
    /// document manager and the GUI manager are set.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        protected IDocumentManager   manager_    = null;  // Менеджер документа
        protected IGUIManager        guiManager_ = null;  // Менеджер GUI документа
        protected string             documentType_ = string.Empty;   // тип документа
        protected string             callerID_ = string.Empty;

        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;

        protected IBLLJournalManager BLLJournalManager = null;

        /// <summary>
        /// Null arguments are accepted here. The view getters then return null until Init or the
        /// setters supply both managers.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager; guiManager_ = guiManager;
        }

        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            // On a null argument the current managers are left unchanged and false is returned.
            if (manager == null || guiManager == null) return false;

            manager_ = manager; guiManager_ = guiManager; return true;
        }
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null) return;

            // A new form is created on each call and shown modally.
            Form f = JournalForm;
            f.ShowDialog();
        }
        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                // Each access creates a new form instance, so callers that need the same form must
                // keep the reference themselves.
                JournalForm f = new JournalForm();
                f.Init(this);
                return f;
            }
        }
        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalUserControl f = new JournalUserControl();
                // BLLJournalManager is still null unless JournalParametersContainer has already
                // been read.
                f.Init(this, BLLJournalManager);
                return f;
            }
        }
        public DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null) return DialogResult.Cancel;

            Form f = JournalFilterForm;
            return f.ShowDialog();
        }

        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterForm f = new JournalFilterForm();
                // Reading JournalParametersContainer here builds the container on first use.
                f.Init(JournalParametersContainer);
                return f;
            }
        }
        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterUserControl f = new JournalFilterUserControl();
                f.Init(JournalParametersContainer);
                return f;
            }
        }

        public IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }
        public IGUIManager GUIManager { get { return guiManager_; } set { guiManager_ = value; } }
        public string DocumentType { get { return documentType_; } }
        /// <summary>
        /// Setting the value first matters: if the container has not been built yet, the getter
        /// below builds it with this new caller ID, its CodeName already ends with "_" + callerID_,
        /// and the block is skipped. With an empty caller ID the suffix checked is just "_", which
        /// the default "journal_viewFDRolesActivity__GENERATED_" name already ends with.
        /// </summary>
        public string CallerID { get { return callerID_; } set { callerID_ = value; 
                if(!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {                    
                    // The caller ID is appended so that each caller gets its own journal name and
                    // its own layout files. For example, caller "X" yields
                    // "journal_viewFDRolesActivity__GENERATED_X".
                    JournalParametersContainer.CodeName = "journal_viewFDRolesActivity__GENERATED_" + callerID_;
                    layoutHelper_   = null;
                    // Both layout helpers are rebuilt with the new name, and manager_ must be
                    // non-null here, because its SessionInfo supplies the layout folder.
                    layoutHelper_   = new LayoutHelper((LayoutHelper.LayoutTypeEnum)1, "journal_viewFDRolesActivity__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_   = new LayoutHelper(( LayoutHelper.LayoutTypeEnum)7, "journal_viewFDRolesActivity__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // The three settings file paths must be re-read from the new helpers, or the
                    // container would keep loading and saving the previous caller's layout and
                    // filter files.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                }
            } 
        }

        /// <summary>
        ///  Параметры журнала для доступа из внешних модулей
        ///  В этом методе можно написать свои параметры журнала и создать контейнер параметров
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // This runs only on first access, and manager_ must already be set, since
                // manager_.SessionInfo is dereferenced without a check.
                layoutHelper_   = new LayoutHelper((LayoutHelper.LayoutTypeEnum)1, "journal_viewFDRolesActivity__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_   = new LayoutHelper(( LayoutHelper.LayoutTypeEnum)7, "journal_viewFDRolesActivity__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

                // BLLJournalManager is created only here, so JournalUserControl receives null
                // until this container has been accessed at least once.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewFDRolesActivity__GENERATED.JournalManager(manager_);

                // The GUI container wraps the business-layer container, so the columns and sources
                // added below go onto that wrapped parameter set.
                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                // Разрешения
                journalParametersContainer_.AllowAdd = false;
                // Every action is disabled, which makes the journal a read-only list: no adding,
                // opening, editing, deleting, filtering, reporting, searching, settings, drop or
                // refresh.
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

                // Колонки, источник и имя журнала: те, что задал журнал BLL (его JournalParametersContainer).
                journalParametersContainer_.CodeName = "journal_viewFDRolesActivity__GENERATED_" + callerID_;
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                // From here on the same instance is returned to every caller until CallerID
                // changes the file names in place.
                return journalParametersContainer_;
            }
        }

        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.BLL.Journal.journal_viewFDRolesActivity__GENERATED.Properties.Resources.ResourceManager;
            }
        }
    }
}
