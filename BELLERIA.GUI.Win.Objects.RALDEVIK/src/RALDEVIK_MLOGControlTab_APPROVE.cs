/*
 * Hosts a row list and a single-row editor in one control and shows one at a time: the list first,
 * then the editor on a hidden tab page whenever the list asks for an add, edit or view. Child
 * controls are created lazily through FDInitializeComponents, and the list is loaded by ShowData
 * either on the calling thread or on a BackgroundWorker, with OnEnd_Loading marshalling the end of
 * loading back to the UI thread. The editor is set up only on its first use and is reused after
 * that. The is_new and is_edit flags carry the current operation from the start events to
 * OnAfterSave, which reports the saved row back to the list as a finished add or edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public partial class RALDEVIK_MLOGControlTab_APPROVE : RowCollectionControlBase
    {


        #region Variables

        /// <summary>
        /// Created at most once, so repeated unsynchronized ShowData calls never start a second
        /// load.
        /// </summary>
        private BackgroundWorker init_worker = null;


        /// <summary>
        /// Becomes true after the first InitTabControls, so later add, edit or view requests only
        /// swap the row through ChangeTabControls and do not subscribe the editor's events again.
        /// </summary>
        private bool tabControlsInited_ = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so InitializeComponent and the language handler wiring run
        /// only once on this path.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Localization parameters received before the child controls exist; they are stored here
        /// and applied once the controls are created.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set only in OnEnd_Loading; until then ShowData keeps loading and the tab page's
        /// Validating handler does nothing.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Cached rights for this collection type; while it stays null, checkAllows looks it up
        /// again on each call.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;
        bool is_new = false;
        bool is_edit = false;


        #endregion


        #region Init

        public RALDEVIK_MLOGControlTab_APPROVE(): this(null,null)
        {

        }
        public RALDEVIK_MLOGControlTab_APPROVE(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {

            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // At run time with a manager, the controls are built together with localization and
            // event wiring; in the designer, or without a manager, only the plain designer layout
            // is built.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                // Call this if the control is going to show in runtime
                // it will be called later if the control is shown only in designer
                FDInitializeComponents();
            }
            else InitializeComponent();


        }


        // Create all BELLERIA fdControls after the first call of this function.
        // It will help to decrease the total loading time of the control, if this control is not
        // marked as visible
        private void FDInitializeComponents()
        {

            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_MLOGControlTab_APPROVE - controls created");
                InitializeComponent();
                // Replays any doLocalize call that arrived before the child controls existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

            
                this.RALDEVIK_MLOGControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
            
                this.RALDEVIK_MLOGRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;

            }

        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Control State

        public bool Loaded
        {
            get { return this.loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_MLOGControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
                InitFDControls();
            else
            {
                // Init in separate thread
                //
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }

        }
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A BackgroundWorker thread does not take the UI culture, so it is set here before
            // InitFDControls builds and localizes the controls.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();

        }

        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            // When called from the worker thread, the method re-enters itself on the UI thread
            // through Invoke, so the code below always runs on the thread that owns the control.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] {});
            }
            else
            {
                this.RALDEVIK_MLOGRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Selection is announced only if this control already has focus when loading ends.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {

            FDInitializeComponents();
            // Runs before Init so that readOnly_ may already be set to true from the user's rights
            // when it is passed to the list.
            checkAllows();

            // Setting File
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + @"RALDEVIK.RALDEVIK_MLOGTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + @"\RALDEVIK.RALDEVIK_MLOGTabControl_" + documentControl_.Mode + "_.xml";

            RALDEVIK_MLOGControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            RALDEVIK_MLOGControl.Init(guiManager_, rowCollection_, documentControl_,readOnly_,true);
            RALDEVIK_MLOGControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // The list is set in the designer to use an external row editor, so these three events
            // are how add, edit and view reach this control.
            RALDEVIK_MLOGControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_MLOGControl_OnExternalStartAdd);
            RALDEVIK_MLOGControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_MLOGControl_OnExternalStartEdit);
            RALDEVIK_MLOGControl.OnExternalStartView += new RowEventHandler(RALDEVIK_MLOGControl_OnExternalStartView);
            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            RALDEVIK_MLOGControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }


        }


        /// <summary>
        /// Runs on the first add, edit or view request, with the row from that request; it wires
        /// the editor's save, close, language and selection events once.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            RALDEVIK_MLOGRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            RALDEVIK_MLOGRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_MLOGRowControl_onTab.Init(guiManager_, row,  rowCollection_, documentControl_,readOnly_);
            RALDEVIK_MLOGRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_MLOGRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_MLOGRowControl_onTab_OnLanguageChanged);
            RALDEVIK_MLOGRowControl_onTab.OnClose += new EventHandler(RALDEVIK_MLOGRowControl_onTab_OnClose);
            RALDEVIK_MLOGRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_MLOGRowControl_onTab_OnAfterSave);

            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            
            tabControlsInited_ = true;

            OnEnd_Loading();

        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Reuses the existing editor with the new row and the current ReadOnly state, then
            // makes sure its tab page is selected.
            this.RALDEVIK_MLOGRowControl_onTab.ChangeRow(row,ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_MLOGControl;
        }



        /// <summary>
        /// Returns true only when rights for the collection were found; rights can only make the
        /// control read-only, never lift a read-only state that was already set.
        /// </summary>
        private bool checkAllows()
        {
            // проверяем права

            if (currentAllows == null)
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }



            if (currentAllows != null)
                return true;
            else
                return false;

        }

        #endregion


        #region Events

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #endregion


        #region Localize

        /// <summary>
        /// Stores the parameters on each call; they are applied right away only once the child
        /// controls exist, and otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {

            // Resources come from the RALDEVIK_MLOGControlTab type rather than this class,
            // matching the resource set given to both child controls.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));



            RALDEVIK_MLOGControl.Localize(localizeParameters_in);


            resources.ApplyResources(this.tabPageRALDEVIK_MLOGControl, "tabPageRALDEVIK_MLOGControl");

            this.RALDEVIK_MLOGRowControl_onTab.Localize(localizeParameters_in);


        }

        #endregion
        #region Events

        /// <summary>
        /// Each of the three start handlers records the row and the operation, prepares the editor,
        /// and swaps the visible list for the tab control.
        /// </summary>
        private void RALDEVIK_MLOGControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            // Marks an add, so the next save is reported to the list through FinishAdd.
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_MLOGControl.Visible = false;
            tabControlMain.Visible = true;

            this.RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        private void RALDEVIK_MLOGControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;            
            is_new = false;
            is_edit = true;


            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_MLOGControl.Visible = false;
            tabControlMain.Visible = true;

            this.RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        private void RALDEVIK_MLOGControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // A view sets the same flags as an edit, so a save made after a view is reported
            // through FinishEdit.
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_MLOGControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        private void RALDEVIK_MLOGRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                // is_new is cleared after the first save, so saving the same row a second time
                // before closing goes to FinishEdit; for example, add then save calls FinishAdd,
                // and a second save calls FinishEdit.
                RALDEVIK_MLOGControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_MLOGControl.FinishEdit(e.Row, DialogResult.OK);

        }

        private void RALDEVIK_MLOGRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the operation state and returns to the list; the editor stays set up for the
            // next request.
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
        }


        private void tabPageRALDEVIK_MLOGControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading ends the editor has no row, so its check is skipped.
            if (!loaded_) return;

            // Cancelling Validating keeps focus on the tab page while the editor reports that its
            // row cannot be left yet.
            if (!this.RALDEVIK_MLOGRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }


        #endregion
        #region Public Methods

        /// <summary>
        /// A new collection is given to the list and the list view is shown again, so the editor
        /// never stays open on a row from the old collection.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_MLOGControl.ChangeRowCollection(rowCollection);
            RALDEVIK_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base class takes the new row, the list view is shown and the editor tab is
        /// hidden.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {

            base.ChangeRow(row);
            RALDEVIK_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
           
        }

        #endregion

        private void RALDEVIK_MLOGRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            // Passes the editor's language change on to this control's own subscribers, as
            // Control_OnLanguageChanged does for the list.
            Rise_OnLanguageChanged(sender, e);
        }


    }
}
