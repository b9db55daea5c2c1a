/*
 * Shows, inside a tab, a journal of workplace rows that reference the current application
 * document. Loading runs on the caller's thread or through a background worker that marshals back
 * to the UI thread. Until loading ends the journal is hidden behind a "Loading..." label;
 * OnEnd_Loading swaps them and sets loaded_. InitFDControls wires the journal manager, its
 * permission flags and event forwarding, while activateFilter puts a mandatory filter keyed to the
 * document ID on the journal. ChangeRowCollection re-runs that filter and refreshes only when the
 * owning document differs from the one recorded in last_parent_id.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    public partial class FDApplicationWorkplacesControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless constructor for the designer; the null manager makes the main constructor
        /// skip journal setup and show the journal straight away.
        /// </summary>
        public FDApplicationWorkplacesControlOnTab()
            : this(null, null)
        {

        }

        /// <summary>
        /// nacítání dat
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Created by whichever of InitFDControls or doLocalize runs first, then reused both as the
        /// journal's resource set and for localizing the label.
        /// </summary>
        System.ComponentModel.ComponentResourceManager resources_ = null;

        /// <summary>
        /// Built in InitFDControls from the journal layout type, typeName_, document mode, language
        /// code and layout path; its FileName becomes SettingsFile.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// True while a background load is pending, so ShowData returns early instead of starting a
        /// second load.
        /// </summary>
        bool in_load = false;

        /// <summary>
        /// Set only by OnEnd_Loading; once true, ShowData does nothing.
        /// </summary>
        bool loaded_ = false;

        protected string active_filter_id = System.Guid.NewGuid().ToString();
        /// <summary>
        /// Random per instance, so every activateFilter call fetches this control's own group in
        /// MandatoryFilter again instead of adding a new one.
        /// </summary>
        protected string active_extended_filter_id = System.Guid.NewGuid().ToString();

        /// <summary>
        /// Document ID the current filter was built for; it stays Guid.Empty until activateFilter
        /// first runs, so the first collection with a non-empty document ID triggers a refilter.
        /// </summary>
        protected Guid last_parent_id = System.Guid.Empty;

        public FDApplicationWorkplacesControlOnTab(IGUIObjectManager manager, BELLERIA.GUI.Win.IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before InitializeComponent because InitFDControls later reads its Mode and
            // IFormHost.
            documentControl_ = documentControl;

            InitializeComponent();

            // At runtime the journal stays hidden (the designer sets Visible to false) until
            // OnEnd_Loading; only the language event is hooked here, and the rest waits for
            // InitFDControls.
            if (!DesignMode && manager != null)
            {
                //inicializace journal

                journalControlFDApplicationWorkplaces.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);

                Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager there is nothing to load, so the journal is shown at once.
                journalControlFDApplicationWorkplaces.Visible = true;
            }
        }

        void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Synchronized runs InitFDControls on the calling thread; otherwise one BackgroundWorker
        /// is created and started, and because init_worker is not reset afterwards, later
        /// unsynchronized calls do nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (in_load)
                return;
            if (loaded_)
                return;

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    // Set before the worker starts, so a ShowData call arriving during the load
                    // returns at the first check; init_worker_DoWork clears it in its finally
                    // block.
                    in_load = true;
                    init_worker = new System.ComponentModel.BackgroundWorker();

                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);

                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Sets the interface culture on the worker thread, which does not take the UI thread's
        /// culture, then runs initialization on the UI thread.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // InitFDControls touches controls, so Invoke runs it on the UI thread and blocks until
            // it returns; the finally block clears in_load even if it throws.
            try { if (InvokeRequired) Invoke(new MethodInvoker(InitFDControls)); else InitFDControls(); }
            finally { in_load = false; }
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// When called off the UI thread, re-invokes itself there. It then swaps the loading label
        /// for the journal, marks the control loaded and, if it has focus, raises OnItemSelect so
        /// listeners treat it as the active row collection control.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] {});
            }
            else
            {
                labelProcessInfo.Visible = false;
                journalControlFDApplicationWorkplaces.Visible = true;

                loaded_ = true;

                Refresh();

                if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            // Must be set before LayoutHelper is built, because the layout file is derived from it
            // together with the mode and the language.
            typeName_ = "FDApplicationWorkplaces";

            layoutHelper_ = new LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;

            if (resources_ == null) resources_ = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDApplication.FDApplicationWorkplacesControlOnTab));

            journalControlFDApplicationWorkplaces.InterfaceResourceSet = resources_;

            //inicializace journalu

            BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication.JournalManager journalMng = new BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication.JournalManager(manager_, guiManager_);

            // Assigned before the parameters are read, because JournalParametersContainer comes
            // from the control's JournalManager.
            journalControlFDApplicationWorkplaces.JournalManager = (IGUIJournalManager)journalMng;

            IFDJournalParametersContainer journalParameters = journalControlFDApplicationWorkplaces.JournalManager.JournalParametersContainer;

            // Adding and deleting rows are switched off for this journal; editing, opening,
            // filtering and the other actions stay on.
            journalParameters.AllowAction = true;
            journalParameters.AllowAdd = false;
            journalParameters.AllowDelete = false;
            journalParameters.AllowDrop = true;
            journalParameters.AllowEdit = true;
            journalParameters.AllowFilter = true;
            journalParameters.AllowJournal = true;
            journalParameters.AllowOpen = true;
            journalParameters.AllowReport = true;
            journalParameters.AllowSearch = true;
            journalParameters.AllowSettings = true;
            journalParameters.AllowRefresh = true;

            // Runs before journal Init, so the journal is initialized with the document filter
            // already in place.
            activateFilter();

            //.../inicializace journalu

            journalControlFDApplicationWorkplaces.Init(journalControlFDApplicationWorkplaces.JournalManager);

            // The cast requires documentControl_.IFormHost to be a Form; any other type throws
            // InvalidCastException here.
            journalControlFDApplicationWorkplaces.ParentDockForm = (Form)documentControl_.IFormHost;

            journalControlFDApplicationWorkplaces.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(journalControlFDApplicationWorkplaces_OnLanguageChanged);
            journalControlFDApplicationWorkplaces.IJournal.OnAfterDeleteJournalRow += new JournalRowEventHandler(IJournal_OnAfterDeleteJournalRow);
            journalControlFDApplicationWorkplaces.IJournal.OnAfterNewJournalRow += new JournalRowEventHandler(IJournal_OnAfterNewJournalRow);
            journalControlFDApplicationWorkplaces.IJournal.OnAfterNewBeforeShowJournalRow += new DocumentCancelEventHandler(IJournal_OnAfterNewBeforeShowJournalRow);

            // Localizes again now that the journal has its manager and resource set, passing the
            // session's multi-language setting.
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        #region IRowCollectionControl Members

        /// <summary>
        /// Refilters and refreshes only when the new collection belongs to a different document
        /// than last_parent_id. Example: a second collection for document A keeps the current rows,
        /// while switching to document B rebuilds the filter with B's ID and reloads. A null
        /// collection only updates the base state.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            if (rowCollection != null)
            {
                if (last_parent_id != rowCollection_.Document.DocumentID)
                {
                    activateFilter();

                    journalControlFDApplicationWorkplaces.IJournal.RefreshJournal();
                }
            }
        }

        #endregion InterfaceRowCollectionControl Members

        private void activateFilter()
        {
            // Recorded first, so ChangeRowCollection compares later collections against the
            // document this filter targets.
            last_parent_id = rowCollection_.Document.DocumentID;

            // The AND root filter is created on the first call and reused by later calls.
            if (journalControlFDApplicationWorkplaces.MandatoryFilter == null)
            {
                journalControlFDApplicationWorkplaces.MandatoryFilter = new BELLERIA.BLL.Common.FDFilter(FDFilterGroup_operand.AND);
            }

            IFDFilterGroup extended_filter = journalControlFDApplicationWorkplaces.MandatoryFilter.GetGroup(active_extended_filter_id, FDFilterGroup_operand.AND, true);
            // Clearing the children makes each call replace the previous document condition rather
            // than AND it with a second ID, which no row could match for two different IDs.
            extended_filter.ChildGroups.Clear();

            IFDFilterGroup systemFilter = null;

            //RefBy Document
            IFDFilterGroup refByDocument_filter = extended_filter.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "210f6ccb88504ac9932258e92ee77185");
            // Limits journal rows to those whose FDApplicationRef_ID equals the current document's
            // ID.
            refByDocument_filter.AddFilter("FDApplicationRef_ID", FDFilter_operand.equal, Document.DocumentID);

        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void IJournal_OnAfterNewBeforeShowJournalRow(object sender, BELLERIA.GUI.GUIEvents.DocumentCancelEventArgument e)
        {

        }

        private void IJournal_OnAfterNewJournalRow(object sender, BELLERIA.GUI.GUIEvents.JournalRowEventArgument e)
        {

        }

        private void IJournal_OnAfterDeleteJournalRow(object sender, BELLERIA.GUI.GUIEvents.JournalRowEventArgument e)
        {

        }


        private void journalControlFDApplicationWorkplaces_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Creates the shared resource manager if loading has not done so yet. Label resources are
        /// reapplied only when interface text is localized, but the resources and parameters are
        /// passed to the journal in every case.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (resources_ == null) resources_ = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDApplication.FDApplicationWorkplacesControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
                resources_.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            journalControlFDApplicationWorkplaces.InterfaceResourceSet = resources_;
            journalControlFDApplicationWorkplaces.Localize(localizeParameters);
        }
    }
}
