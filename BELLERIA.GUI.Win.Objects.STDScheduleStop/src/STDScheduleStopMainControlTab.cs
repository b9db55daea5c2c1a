/*
 * Shows a list control for a row collection and, in its place, a hidden tab page holding a
 * single-row editor, swapping which one is visible when the list asks for an external add, edit or
 * view and when the editor closes. Child controls are built lazily through FDInitializeComponents.
 * The list side is set up by InitFDControls, either directly or through a BackgroundWorker that
 * marshals back with Invoke. The editor is set up only on the first external request. is_new
 * records which request opened the editor, so a save is reported back to the list as a finished
 * add or a finished edit.
 */
namespace BELLERIA.GUI.Win.Objects.STDScheduleStop
{
    #region using

    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    using BELLERIA.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.BLL.Common;
    using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

    #endregion

    public partial class STDScheduleStopMainControlTab : RowCollectionControlBase
    {

        /// <summary>
        /// Used to marshal InitFDControls and OnEnd_Loading onto the thread that owns the control
        /// through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Created by the first asynchronous ShowData call; while it exists, further asynchronous
        /// calls start nothing.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Set by InitTabControls; once true, later requests only load a new row through
        /// ChangeTabControls, so the editor's handlers are not subscribed again.
        /// </summary>
        private Boolean tabControlsInited_ = false;

        public STDScheduleStopMainControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Row of the latest add, edit or view request; cleared when the editor closes.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Lets FDInitializeComponents build the controls and subscribe to their language events at
        /// most once.
        /// </summary>
        private Boolean components_created = false;

        /// <summary>
        /// Last parameters given to doLocalize, kept so a localization asked for before the
        /// controls exist can be applied once they do.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set by OnEnd_Loading; until then ShowData starts initialization and tab-page validation
        /// is skipped.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Access entry for this collection, cached by checkAllows after the first successful
        /// lookup; it stays null without a document control or a matching entry.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// True only between an add request and its first save or close; it decides whether
        /// OnAfterSave calls FinishAdd or FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        public STDScheduleStopMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

            // With a manager outside design mode, controls come from the guarded path that also
            // localizes and wires events; otherwise only InitializeComponent runs and
            // components_created stays false.
            if (!this.DesignMode && this.GUIObjectManager_ != null)
            {
                this.FDInitializeComponents();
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
                System.Diagnostics.Debug.WriteLine("STDScheduleStopMainControlTab - controls created");
                this.InitializeComponent();

                // Applies localization that was requested earlier; it must follow
                // InitializeComponent because laterDoLocalize uses the child controls.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                this.STDScheduleStopMainControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.STDScheduleStopMainRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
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
            this.ShowData(true);
        }

        /// <summary>
        /// Already loaded: show the list and hide the tab. Synchronized: initialize on the calling
        /// thread. Otherwise initialize on a background worker, started only once.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                this.STDScheduleStopMainControl.Visible = true;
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
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// The worker thread gets the interface culture; InitFDControls itself runs on the UI
        /// thread, which owns the controls, once the control has a handle there.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

            // Invoke blocks the worker until InitFDControls has finished on the owning thread.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Calls itself again through Invoke from other threads, so the visibility change and
            // loaded_ are set on the owning thread.
            if (this.InvokeRequired)
            {
                OnEndHandler onEnd_handler = new OnEndHandler(OnEnd_Loading);
                this.Invoke(onEnd_handler, new object[] { });
            }
            else
            {
                this.STDScheduleStopMainRowControl_onTab.Visible = true;
                loaded_ = true;

                Refresh();
                // The item-select event is raised only when this control has focus, telling the
                // host which collection is active once data is ready.
                if (this.Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            this.FDInitializeComponents();

            // Runs before Init so that readOnly_, possibly tightened from the access entry, is
            // what the list control receives.
            this.checkAllows();

            // The separator is added only when PathLayouts lacks a trailing backslash: "L" or "L\"
            // with Mode M both give "L\STDScheduleStop.STDScheduleStopMainTabControl_M_.xml".
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDScheduleStop.STDScheduleStopMainTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\STDScheduleStop.STDScheduleStopMainTabControl_" + documentControl_.Mode + "_.xml";

            STDScheduleStopMainControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainControlTab));

            // The final true argument goes with ExternalRowEditor set in the designer, letting the
            // list hand add, edit and view to the events subscribed below.
            this.STDScheduleStopMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            STDScheduleStopMainControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDScheduleStopMainControl.OnExternalStartAdd += new RowEventHandler(STDScheduleStopMainControl_OnExternalStartAdd);
            STDScheduleStopMainControl.OnExternalStartEdit += new RowEventHandler(STDScheduleStopMainControl_OnExternalStartEdit);
            STDScheduleStopMainControl.OnExternalStartView += new RowEventHandler(STDScheduleStopMainControl_OnExternalStartView);

            this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            STDScheduleStopMainControl.ShowData();

            lock (this)
            {
                this.OnEnd_Loading();
            }
        }

        /// <summary>
        /// First-time setup of the row editor; its event subscriptions happen here once, since
        /// later requests go through ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            this.FDInitializeComponents();

            this.checkAllows();

            STDScheduleStopMainRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainControlTab));
            this.STDScheduleStopMainRowControl_onTab.ParentRowCollectionControl = this;
            this.STDScheduleStopMainRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            STDScheduleStopMainRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            STDScheduleStopMainRowControl_onTab.OnLanguageChanged += new LanguageChanged(STDScheduleStopMainRowControl_onTab_OnLanguageChanged);
            STDScheduleStopMainRowControl_onTab.OnClose += new EventHandler(STDScheduleStopMainRowControl_onTab_OnClose);
            STDScheduleStopMainRowControl_onTab.OnAfterSave += new RowEventHandler(STDScheduleStopMainRowControl_onTab_OnAfterSave);

            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            // Also sets loaded_ and makes the editor visible, as for the list side.
            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            // Reuses the existing editor with the current ReadOnly value and brings its page to
            // the front.
            this.STDScheduleStopMainRowControl_onTab.ChangeRow(row, this.ReadOnly);

            this.tabControlMain.SelectedTab = this.tabPageSTDScheduleStopMainControl;
        }

        /// <summary>
        /// Returns whether an access entry is cached. An entry can only make the control read-only,
        /// never undo it: readOnly_ false with AllowEdit false gives true, while readOnly_ true
        /// stays true whatever AllowEdit is.
        /// </summary>
        private Boolean checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = (GUIRowCollectionAccess)this.documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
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
            this.Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Parameters are always stored but applied now only if the controls exist; otherwise
            // FDInitializeComponents applies them after creating the controls.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(STDScheduleStopMainControlTab));

            this.STDScheduleStopMainControl.Localize(localizeParameters_in);

            // Reads the tab page's text and other localized properties from resources keyed by its
            // name.
            resources.ApplyResources(this.tabPageSTDScheduleStopMainControl, "tabPageSTDScheduleStopMainControl");
            this.STDScheduleStopMainRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Marks the request as an add, prepares the editor, then replaces the list with the tab
        /// and focuses the editor.
        /// </summary>
        private void STDScheduleStopMainControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.STDScheduleStopMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.STDScheduleStopMainRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same flow as an add, but a save is reported to the list as a finished edit.
        /// </summary>
        private void STDScheduleStopMainControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.STDScheduleStopMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.STDScheduleStopMainRowControl_onTab.Focus();
        }

        /// <summary>
        /// Uses the same flags as an edit, so saving a viewed row is reported through FinishEdit.
        /// </summary>
        private void STDScheduleStopMainControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.STDScheduleStopMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.STDScheduleStopMainRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first save, so later saves of the same row are reported as
        /// edits.
        /// </summary>
        private void STDScheduleStopMainRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                STDScheduleStopMainControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                STDScheduleStopMainControl.FinishEdit(e.Row, DialogResult.OK);

        }

        /// <summary>
        /// Resets the request state and brings the list back in place of the tab.
        /// </summary>
        private void STDScheduleStopMainRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            this.STDScheduleStopMainControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Keeps focus on the page while the editor refuses to give up its row; skipped until
        /// loading has finished.
        /// </summary>
        private void tabPageSTDScheduleStopMainControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!STDScheduleStopMainRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives the new collection to the list and returns to list view, hiding any open editor
        /// while leaving last_row, is_new and is_edit as they are.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            STDScheduleStopMainControl.ChangeRowCollection(rowCollection);

            this.STDScheduleStopMainControl.Visible = true;
            this.tabControlMain.Visible = false;

        }

        /// <summary>
        /// Returns to list view after the base class takes the new row.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            this.STDScheduleStopMainControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Passes the editor's language change on as this control's own event.
        /// </summary>
        private void STDScheduleStopMainRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
    }
}
