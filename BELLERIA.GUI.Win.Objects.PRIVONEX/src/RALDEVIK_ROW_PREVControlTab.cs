/*
 * Hosts a row-collection grid and, hidden behind it, a tab page with a single-row editor, and
 * switches between the two. The grid raises add, edit and view requests, the editor is shown for
 * that row, and closing the editor brings the grid back. Loading is deferred: ShowData builds the
 * grid either on the calling thread or through a background worker that hands the work to the UI
 * thread, and OnEnd_Loading marks the control as loaded. Localization requested before the child
 * controls exist is stored and applied once they are created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using BELLERIA.BLL.Objects.PRIVONEX;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class RALDEVIK_ROW_PREVControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Signature used to run parameterless loading steps on the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Created by the first asynchronous ShowData call; the null check stops later calls from
        /// starting a second load.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Becomes true once the first row has been opened in the editor; after that, rows are
        /// swapped in through ChangeTabControls instead of initializing the editor again.
        /// </summary>
        private bool tabControlsInited_ = false;

        private BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so that InitializeComponent and the event subscriptions
        /// run once; doLocalize also checks it to decide whether localization can be applied yet.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, applied by laterDoLocalize once the child controls
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set by OnEnd_Loading; until then ShowData keeps trying to load, and the tab page's
        /// Validating handler does not block.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Cached access rights for this collection; stays null until checkAllows finds an entry,
        /// so the lookup is repeated on every call until then.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Set by an add request and cleared after the first save, so OnAfterSave calls FinishAdd
        /// instead of FinishEdit for a new row.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Parameterless constructor for the designer; with no manager it only builds the designer
        /// layout.
        /// </summary>
        public RALDEVIK_ROW_PREVControlTab()
          : this(null, null)
        {
        }
        /// <summary>
        /// Both arguments are stored before any initialization, because InitializeComponent passes
        /// this.GUIObjectManager and this.DocumentControl to the child controls it constructs.
        /// Outside the designer and with a manager, the full path runs, which also adds
        /// localization and forwards language events; otherwise only the layout is built.
        /// </summary>
        public RALDEVIK_ROW_PREVControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

            if (!this.DesignMode && this.GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                this.InitializeComponent();
            }
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("RALDEVIK_ROW_PREVControlTab - controls created");

                InitializeComponent();

                // Applies localization that was requested before the controls existed; until
                // components_created is true, doLocalize only records the parameters.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes in either child control are passed on to this control's own
                // listeners.
                RALDEVIK_ROW_PREVControl.OnLanguageChanged += Control_OnLanguageChanged;

                RALDEVIK_ROW_PREVRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

                components_created = true;
            }
        }

        #region В_СВЯЗИ_С_НЕРАВНОПРАВНЫМ_НАСЛЕДОВАНИЕМ
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        #endregion В_СВЯЗИ_С_НЕРАВНОПРАВНЫМ_НАСЛЕДОВАНИЕМ

        public bool Loaded
        {
            get
            {
                return this.loaded_;
            }
        }

        public void ShowData()
        {
            this.ShowData(true);
        }
        /// <summary>
        /// When already loaded, this only brings the grid back and hides the editor. Otherwise, a
        /// synchronized call loads on the calling thread, and an unsynchronized call starts the
        /// background worker once; further unsynchronized calls while it runs do nothing.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (this.loaded_)
            {
                this.RALDEVIK_ROW_PREVControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (this.init_worker == null)
                {
                    this.init_worker = new BackgroundWorker();
                    this.init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A BackgroundWorker thread does not take on the interface culture, so it is set here
            // first. InitFDControls itself sets up controls, so it runs on the UI thread once the
            // control has a handle.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Invoke blocks the worker until InitFDControls has finished on the UI thread.
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }
        /// <summary>
        /// Can be reached from a worker thread, so it re-enters itself through Invoke; the UI work
        /// below runs only on the control's own thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler odh = new OnEndHandler(OnEnd_Loading);
                this.Invoke(odh);
            }
            else
            {
                this.RALDEVIK_ROW_PREVRowControl_onTab.Visible = true;
                this.loaded_ = true;
                this.Refresh();
                // Selection is reported only when the control already has focus at the end of
                // loading.
                if (this.Focused) base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// checkAllows runs before the grid's Init so that readOnly_ already reflects the access
        /// rights it passes on. The grid's handlers are attached and localization is applied before
        /// ShowData displays the data.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            this.checkAllows();

            // The layout file depends on the document mode. For example, with PathLayouts
            // "Layouts" and Mode "Edit" the path is
            // "Layouts\PRIVONEX.RALDEVIK_ROW_PREVTabControl_Edit_.xml". With "Layouts\"
            // the separator is not doubled.
            this.SettingsFile = 
                (manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + @"PRIVONEX.RALDEVIK_ROW_PREVTabControl_" + this.documentControl_.Mode + @"_.xml" :
                manager_.SessionInfo.PathLayouts + @"\PRIVONEX.RALDEVIK_ROW_PREVTabControl_" + this.documentControl_.Mode + @"_.xml");

            this.RALDEVIK_ROW_PREVControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            this.RALDEVIK_ROW_PREVControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            this.RALDEVIK_ROW_PREVControl.OnItemSelect += Piece_OnItemSelect;
            RALDEVIK_ROW_PREVControl.OnExternalStartAdd += RALDEVIK_ROW_PREVControl_OnExternalStartAdd;
            RALDEVIK_ROW_PREVControl.OnExternalStartEdit += RALDEVIK_ROW_PREVControl_OnExternalStartEdit;
            RALDEVIK_ROW_PREVControl.OnExternalStartView += RALDEVIK_ROW_PREVControl_OnExternalStartView;

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

            this.RALDEVIK_ROW_PREVControl.ShowData();

            // Finishing the load is serialized with any other code that locks this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first open request only. It binds the editor to the row and to this control
        /// as its parent collection control, and gives it the same collection, document control and
        /// read-only state as the grid.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            this.checkAllows();

            this.RALDEVIK_ROW_PREVRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            this.RALDEVIK_ROW_PREVRowControl_onTab.ParentRowCollectionControl = this;
            this.RALDEVIK_ROW_PREVRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            this.RALDEVIK_ROW_PREVRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
            this.RALDEVIK_ROW_PREVRowControl_onTab.OnLanguageChanged += this.RALDEVIK_ROW_PREVRowControl_onTab_OnLanguageChanged;
            this.RALDEVIK_ROW_PREVRowControl_onTab.OnClose += this.RALDEVIK_ROW_PREVRowControl_onTab_OnClose;
            this.RALDEVIK_ROW_PREVRowControl_onTab.OnAfterSave += this.RALDEVIK_ROW_PREVRowControl_onTab_OnAfterSave;

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // From now on, requests go through ChangeTabControls, so the editor's event
            // subscriptions above are made only once.
            tabControlsInited_ = true;

            OnEnd_Loading();
        }
        /// <summary>
        /// Reuses the initialized editor: it loads the new row with the current ReadOnly value and
        /// brings the editor's tab page to the front.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            this.RALDEVIK_ROW_PREVRowControl_onTab.ChangeRow(row, this.ReadOnly);
            this.tabControlMain.SelectedTab = this.tabPageRALDEVIK_ROW_PREVControl;
        }

        /// <summary>
        /// When AllowedCollections contains typeName_, the rights are read and cached. A control
        /// that is already read-only stays so, and an editable one becomes read-only if AllowEdit
        /// is false. With no document control or no entry, it returns false and leaves readOnly_
        /// unchanged.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (this.documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = this.documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (readOnly_ == false)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true;
            else return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Only records the parameters until the child controls exist; FDInitializeComponents
        /// applies them afterwards.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (this.components_created) laterDoLocalize();
        }
        /// <summary>
        /// Needs the child controls and stored parameters; both callers ensure them before calling.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));

            this.RALDEVIK_ROW_PREVControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_ROW_PREVControl, "tabPageRALDEVIK_ROW_PREVControl");
            this.RALDEVIK_ROW_PREVRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Add request from the grid: the row is marked new so that the editor's first save calls
        /// FinishAdd. The grid is then hidden and the editor tab shown.
        /// </summary>
        private void RALDEVIK_ROW_PREVControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }

        /// <summary>
        /// Edit request: same switch as for adding, but a save goes to FinishEdit.
        /// </summary>
        private void RALDEVIK_ROW_PREVControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }
        /// <summary>
        /// View request is set up exactly like an edit, so a save from the editor goes to
        /// FinishEdit.
        /// </summary>
        private void RALDEVIK_ROW_PREVControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            RALDEVIK_ROW_PREVControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_ROW_PREVRowControl_onTab.Focus();
        }

        /// <summary>
        /// Example: after an add request, the first save calls FinishAdd and clears is_new, so a
        /// second save of the same row calls FinishEdit.
        /// </summary>
        private void RALDEVIK_ROW_PREVRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                RALDEVIK_ROW_PREVControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else RALDEVIK_ROW_PREVControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Clears the open-row state and returns to the grid; the editor stays initialized for the
        /// next request.
        /// </summary>
        private void RALDEVIK_ROW_PREVRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            RALDEVIK_ROW_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Nothing is checked before loading finishes. Afterwards, focus cannot leave the tab page
        /// while the editor reports that its row cannot be changed.
        /// </summary>
        private void tabPageRALDEVIK_ROW_PREVControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!RALDEVIK_ROW_PREVRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes the new collection to the base and to the grid, then returns to the grid view,
        /// hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.RALDEVIK_ROW_PREVControl.ChangeRowCollection(rowCollection);

            this.RALDEVIK_ROW_PREVControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// установить необходимую запись
        /// </summary>
        /// <param name="row"></param>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // Only the base handles the row; the view switches back to the grid.
            base.ChangeRow(row);

            this.RALDEVIK_ROW_PREVControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        private void RALDEVIK_ROW_PREVRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
    }
}
