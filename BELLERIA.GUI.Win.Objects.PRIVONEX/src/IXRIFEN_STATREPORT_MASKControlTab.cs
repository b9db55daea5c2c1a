/*
 * Hosts a grid control for a row collection and a hidden tab control that holds a single-row
 * editor, and swaps between the two when the grid hands add, edit or view requests out to an
 * external editor. Child controls are built lazily and only once by FDInitializeComponents;
 * localization requested before that point is stored and replayed once they exist. ShowData loads
 * the grid either on the calling thread or on a background worker, and OnEnd_Loading always
 * finishes on the UI thread. The is_new flag carries the kind of request from the start handlers
 * to the after-save handler, which completes it on the grid as either an add or an edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class IXRIFEN_STATREPORT_MASKControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Passes null for both the manager and the document control, so the other constructor
        /// takes its designer path and only runs InitializeComponent.
        /// </summary>
        public IXRIFEN_STATREPORT_MASKControlTab()
            : this(null, null)
        { }
        /// <summary>
        /// Created by the first unsynchronized ShowData call; later unsynchronized calls see it is
        /// not null and start nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;
        public delegate void OnEndHandler();
        /// <summary>
        /// Set by InitTabControls; from then on add, edit and view requests reuse the editor
        /// through ChangeTabControls instead of initializing it again.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so InitializeComponent and the event subscriptions run
        /// once, and tells doLocalize whether there are controls to localize yet.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Holds the most recent parameters passed to doLocalize, so laterDoLocalize can apply them
        /// once the controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Outside design mode and with a manager, building goes through FDInitializeComponents,
        /// which also localizes and wires the language events; otherwise only the designer layout
        /// is built.
        /// </summary>
        public IXRIFEN_STATREPORT_MASKControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (!DesignMode && GUIObjectManager_!=null)
                this.FDInitializeComponents();
            else
                this.InitializeComponent();
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("IXRIFEN_STATREPORT_MASKControlTab - controls created");
                this.InitializeComponent();

                // A localization that doLocalize received before the controls existed is applied
                // here, now that laterDoLocalize has controls to work on.
                if (localizeParameters_in != null)
                    this.laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Language changes from either child are raised again as this control's own event.
                this.IXRIFEN_STATREPORT_MASKControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.IXRIFEN_STATREPORT_MASKRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);


                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        private bool loaded_ = false;
        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only brings the grid back to the front. Before that, synchronized
        /// loads run InitFDControls on the caller's thread, and unsynchronized loads run it on a
        /// background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                this.IXRIFEN_STATREPORT_MASKControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                this.InitFDControls();
            }
            else
            {

                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// The worker thread sets its culture to the interface culture before InitFDControls, so
        /// the resource and localization lookups made on this thread use the interface language.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// When called from the worker, Invoke re-enters this method on the UI thread and waits for
        /// it. An item-select event is raised only if this control has focus at that moment.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            this.FDInitializeComponents();
            // checkAllows must run before the grid's Init below, because it may switch readOnly_
            // to true, and Init takes readOnly_ as an argument.
            checkAllows();
            // With PathLayouts "Layouts" or "Layouts\" and Mode M, both branches give
            // "Layouts\PRIVONEX.IXRIFEN_STATREPORT_MASKTabControl_M_.xml". Each layout mode
            // gets its own file.
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX.IXRIFEN_STATREPORT_MASKTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX.IXRIFEN_STATREPORT_MASKTabControl_" + documentControl_.Mode + "_.xml";

            //  ------  IXRIFEN_STATREPORT_MASKControl  --------
            this.IXRIFEN_STATREPORT_MASKControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKControlTab));
            this.IXRIFEN_STATREPORT_MASKControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            this.IXRIFEN_STATREPORT_MASKControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // These three events route the grid's add, edit and view requests to the tab editor,
            // since the designer sets ExternalRowEditor on the grid.
            this.IXRIFEN_STATREPORT_MASKControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_STATREPORT_MASKControl_OnExternalStartAdd);
            this.IXRIFEN_STATREPORT_MASKControl.OnExternalStartEdit +=new RowEventHandler(IXRIFEN_STATREPORT_MASKControl_OnExternalStartEdit);
            this.IXRIFEN_STATREPORT_MASKControl.OnExternalStartView += new RowEventHandler(IXRIFEN_STATREPORT_MASKControl_OnExternalStartView);

            //  ------  TAB IXRIFEN_STATREPORT_MASKControl  --------
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,true,true,false));
            //  -------------------------------------------
            this.IXRIFEN_STATREPORT_MASKControl.ShowData();
            lock (this)
            {
                this.OnEnd_Loading();
            }

        }

        /// <summary>
        /// First-time setup of the row editor for the given row. ParentRowCollectionControl is set
        /// before Init, and the save and close handlers are wired only here, once. OnEnd_Loading is
        /// called again, which makes the editor visible and marks the control as loaded.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            this.FDInitializeComponents();
            checkAllows();

            //  ------  TAB IXRIFEN_STATREPORT_MASKControl  --------
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKControlTab));
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.ParentRowCollectionControl = this;
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.OnLanguageChanged += new LanguageChanged(IXRIFEN_STATREPORT_MASKRowControl_onTab_OnLanguageChanged);
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.OnClose += new EventHandler(IXRIFEN_STATREPORT_MASKRowControl_onTab_OnClose);
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.OnAfterSave += new RowEventHandler(IXRIFEN_STATREPORT_MASKRowControl_onTab_OnAfterSave);
            //  -------------------------------------------
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the already initialized editor: it loads the new row with the current ReadOnly
        /// value and selects the only tab page.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            //  ------  TAB IXRIFEN_STATREPORT_MASKControl  --------
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.ChangeRow(row,this.ReadOnly);
            //  -------------------------------------------

            this.tabControlMain.SelectedTab = this.tabPageIXRIFEN_STATREPORT_MASKControl;
        }

        /// <summary>
        /// Cached after the first successful lookup; until then each checkAllows call looks it up
        /// again.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Access rights can only tighten readOnly_. If it is already true, it
                        // stays true. If it is false and AllowEdit is false, it becomes true.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
            }

            if (currentAllows != null) return true;
            return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// The parameters are always stored, but they are applied now only if the controls exist;
        /// otherwise FDInitializeComponents applies them after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKControlTab));

            this.IXRIFEN_STATREPORT_MASKControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageIXRIFEN_STATREPORT_MASKControl, "tabPageIXRIFEN_STATREPORT_MASKControl");

            IXRIFEN_STATREPORT_MASKRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// is_new is set to true so that the next save of this row calls FinishAdd on the grid. The
        /// editor is then shown in place of the grid and given focus.
        /// </summary>
        private void IXRIFEN_STATREPORT_MASKControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            this.IXRIFEN_STATREPORT_MASKControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is false, so a save made from here completes on the grid through FinishEdit.
        /// </summary>
        private void IXRIFEN_STATREPORT_MASKControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            this.IXRIFEN_STATREPORT_MASKControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Focus();
        }

        /// <summary>
        /// The flags are set exactly as for edit, so a save reached from view mode also completes
        /// through FinishEdit.
        /// </summary>
        private void IXRIFEN_STATREPORT_MASKControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            this.IXRIFEN_STATREPORT_MASKControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Focus();
        }


        /// <summary>
        /// Read by the after-save handler to choose between FinishAdd and FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;


        /// <summary>
        /// After an add, the first save calls FinishAdd and clears is_new, so any further save of
        /// the same row calls FinishEdit. For example: add, save, save gives FinishAdd and then
        /// FinishEdit.
        /// </summary>
        private void IXRIFEN_STATREPORT_MASKRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                this.IXRIFEN_STATREPORT_MASKControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                this.IXRIFEN_STATREPORT_MASKControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the request state and returns to the grid; the editor keeps its initialization
        /// for the next request.
        /// </summary>
        private void IXRIFEN_STATREPORT_MASKRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            this.IXRIFEN_STATREPORT_MASKControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Validation is skipped until loading has finished. After that, leaving the tab page is
        /// cancelled whenever the editor reports that its current row cannot be changed.
        /// </summary>
        private void tabPageIXRIFEN_STATREPORT_MASKControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!IXRIFEN_STATREPORT_MASKRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the new collection on to the grid and returns to the grid view, which hides any
        /// open editor.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.IXRIFEN_STATREPORT_MASKControl.ChangeRowCollection(rowCollection);
            this.IXRIFEN_STATREPORT_MASKControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base class changes the row, the grid is shown again and the tab editor is
        /// hidden.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            this.IXRIFEN_STATREPORT_MASKControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// The editor's language changes are raised again as this control's own event.
        /// </summary>
        private void IXRIFEN_STATREPORT_MASKRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
