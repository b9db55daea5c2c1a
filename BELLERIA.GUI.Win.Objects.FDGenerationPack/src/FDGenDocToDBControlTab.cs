/*
 * Hosts a list of rows that can switch to a single-row editor on the same surface. The list
 * control fills the area, and a hidden tab control holding the row editor takes its place while a
 * row is added, edited or viewed. The list's add, edit and view requests arrive here as events:
 * the first request builds the editor through InitTabControls, and later requests reuse it through
 * ChangeTabControls. A save in the editor is reported back to the list as a finished add or edit,
 * chosen by is_new, and closing the editor shows the list again. ShowData loads the list either
 * directly or through a background worker that hands the work back to the UI thread. Localization
 * parameters are kept in localizeParameters_in and applied to the child controls only once those
 * controls exist.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
    public partial class FDGenDocToDBControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Row most recently handed to the editor by an add, edit or view request; cleared when the
        /// editor closes.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Created on the first unsynchronized ShowData call and then kept, so a non-null value
        /// means a background load was already started.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Parameterless signature used to marshal InitFDControls and OnEnd_Loading onto the UI
        /// thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Set once InitTabControls has run, so later requests reuse the editor through
        /// ChangeTabControls instead of initializing it and subscribing its events again.
        /// </summary>
        bool tabControlsInited_ = false;

        /// <summary>
        /// Passing nulls sends the constructor below into its InitializeComponent branch.
        /// </summary>
        public FDGenDocToDBControlTab()
            : this(null, null) { }

        /// <summary>
        /// Guards FDInitializeComponents, so the child controls are built and wired only once,
        /// whichever init path calls it first.
        /// </summary>
        bool components_created = false;

        /// <summary>
        /// Last parameters passed to doLocalize, kept so laterDoLocalize can apply them once the
        /// child controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set by OnEnd_Loading; until then ShowData keeps trying to load, and the tab page's
        /// Validating never cancels.
        /// </summary>
        bool loaded_ = false;

        /// <summary>
        /// Access rights for this collection, cached by checkAllows after the first successful
        /// lookup.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        #region public FDGenDocToDBControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)

        public FDGenDocToDBControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both values are stored before either branch reaches InitializeComponent, which
            // constructs the child controls from this control's GUIObjectManager and
            // DocumentControl.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        #endregion public FDGenDocToDBControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("FDGenDocToDBControlTab - controls created");

                InitializeComponent();
                // Parameters that reached doLocalize before the controls existed were only stored,
                // so they are applied now.
                if (localizeParameters_in != null) laterDoLocalize();

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes raised by either child control are passed on to this control's
                // own listeners.
                FDGenDocToDBControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                FDGenDocToDBRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Loads synchronously on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// When synchronized is false, loading is started from a background worker. Only one worker is ever
        /// started, so repeated calls before loading finishes do not start a second load. Once
        /// loaded_ is set, the call only brings the list back into view.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // After loading, only the view is switched: the list is shown and the editor tab is
            // hidden.
            if (loaded_)
            {
                FDGenDocToDBControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new System.ComponentModel.BackgroundWorker();
                        init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread does not take on the UI thread's culture, so the interface culture
            // is set here; InitFDControls then runs on the UI thread, so the worker never holds the
            // lock below while it waits for that thread.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Invoke blocks the worker until InitFDControls has finished on the UI thread.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Called from another thread, control properties must still be changed on the UI
            // thread, so the call is marshalled through Invoke and runs again there.
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c);
            }
            else
            {
                FDGenDocToDBRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // An item-select event naming this control as the active row collection control is
                // raised only when this control holds focus.
                if (Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Builds and fills the list in this order: components, rights, settings path,
        /// initialization, event wiring, localization and display, then marks loading finished.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            // checkAllows runs before Init, so readOnly_, which it may switch on, is already
            // settled when it is passed to the list.
            checkAllows();

            // Joins the layout folder and a per-mode file name, adding a backslash only when the
            // folder lacks one: folder "Layouts" with Mode "M" gives
            // "Layouts\FDGenerationPack.FDGenDocToDBTabControl_M_.xml", and "Layouts\" gives the
            // same result.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
            ? manager_.SessionInfo.PathLayouts + "FDGenerationPack.FDGenDocToDBTabControl_" + documentControl_.Mode + "_.xml"
            : manager_.SessionInfo.PathLayouts + "\\FDGenerationPack.FDGenDocToDBTabControl_" + documentControl_.Mode + "_.xml";

            FDGenDocToDBControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDGenDocToDBControlTab));
            FDGenDocToDBControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            FDGenDocToDBControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // The list's external add, edit and view requests are served by the tab-hosted row
            // editor through these handlers.
            FDGenDocToDBControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDGenDocToDBControl_OnExternalStartAdd);
            FDGenDocToDBControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDGenDocToDBControl_OnExternalStartEdit);
            FDGenDocToDBControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDGenDocToDBControl_OnExternalStartView);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            FDGenDocToDBControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Sets up the row editor for the first requested row. It binds the editor to this
        /// collection control, subscribes to its select, language, close and save events, and then
        /// runs OnEnd_Loading.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            FDGenDocToDBRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDGenDocToDBControlTab));
            FDGenDocToDBRowControl_onTab.ParentRowCollectionControl = this;
            // Because checkAllows runs just above, the editor opens read-only whenever the
            // collection's rights disallow editing.
            FDGenDocToDBRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            FDGenDocToDBRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            FDGenDocToDBRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FDGenDocToDBRowControl_onTab_OnLanguageChanged);
            FDGenDocToDBRowControl_onTab.OnClose += new EventHandler(FDGenDocToDBRowControl_onTab_OnClose);
            FDGenDocToDBRowControl_onTab.OnAfterSave += new RowEventHandler(FDGenDocToDBRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the initialized editor for another row and brings its tab page to the front;
        /// ReadOnly is read at the time of the call.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDGenDocToDBRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = tabPageFDGenDocToDBControl;
        }

        bool is_new = false;

        bool is_edit = false;

        /// <summary>
        /// Looks up the collection's rights only until they are found, then keeps using the cached
        /// result. It can switch readOnly_ on but never off. With no document control or no
        /// matching entry, nothing changes and the next call tries again. The return value tells
        /// whether rights are known.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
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
            }
            if (currentAllows != null) return true;
            return false;
        }

        /// <summary>
        /// Passes selection events from either child control on as this control's own.
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // While the child controls do not exist yet, the parameters are only stored;
            // FDInitializeComponents applies them after creating the controls.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FDGenDocToDBControlTab));

            FDGenDocToDBControl.Localize(localizeParameters_in);

            // The tab page's text is loaded from this control's resources under the tab page's
            // name.
            resourceManager.ApplyResources(this.tabPageFDGenDocToDBControl, "tabPageFDGenDocToDBControl");

            FDGenDocToDBRowControl_onTab.Localize(localizeParameters_in);
        }

        #region private void FDGenDocToDBControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)

        /// <summary>
        /// Starts an add: is_new makes the next save finish as an add. The list is hidden and the
        /// tab holding the editor takes its place.
        /// </summary>
        private void FDGenDocToDBControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDGenDocToDBControl.Visible = false;
            tabControlMain.Visible = true;

            FDGenDocToDBRowControl_onTab.Focus();
        }

        #endregion private void FDGenDocToDBControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)

        #region private void FDGenDocToDBControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)

        /// <summary>
        /// Starts an edit with the same view switch as an add, but a save is reported back through
        /// FinishEdit.
        /// </summary>
        private void FDGenDocToDBControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDGenDocToDBControl.Visible = false;
            tabControlMain.Visible = true;

            FDGenDocToDBRowControl_onTab.Focus();
        }

        #endregion private void FDGenDocToDBControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)

        #region private void FDGenDocToDBControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)

        /// <summary>
        /// Viewing sets the same flags as editing, so a save made while viewing a row is also
        /// reported through FinishEdit.
        /// </summary>
        private void FDGenDocToDBControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDGenDocToDBControl.Visible = false;
            tabControlMain.Visible = true;

            FDGenDocToDBRowControl_onTab.Focus();
        }

        #endregion private void FDGenDocToDBControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)

        #region private void FDGenDocToDBRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)

        /// <summary>
        /// is_new is cleared after the first save, so saving a newly added row twice while the
        /// editor stays open gives FinishAdd and then FinishEdit.
        /// </summary>
        private void FDGenDocToDBRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                FDGenDocToDBControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                FDGenDocToDBControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        #endregion private void FDGenDocToDBRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)

        #region private void FDGenDocToDBRowControl_onTab_OnClose(object sender, EventArgs e)

        /// <summary>
        /// Resets the per-row state and returns to the list; the editor stays initialized for the
        /// next request.
        /// </summary>
        private void FDGenDocToDBRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            FDGenDocToDBControl.Visible = true;
            tabControlMain.Visible = false;
        }

        #endregion private void FDGenDocToDBRowControl_onTab_OnClose(object sender, EventArgs e)

        #region private void tabPageFDGenDocToDBControl_Validating(object sender, CancelEventArgs e)

        /// <summary>
        /// Before loading, nothing is checked. After loading, cancelling keeps focus on the tab
        /// page while the editor reports that its row cannot be left.
        /// </summary>
        private void tabPageFDGenDocToDBControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!FDGenDocToDBRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        #endregion private void tabPageFDGenDocToDBControl_Validating(object sender, CancelEventArgs e)

        #region private void tabControlMain_Click(object sender, EventArgs e)

        /// <summary>
        /// Wired to the tab control's Click event in InitializeComponent; it takes no action.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        #endregion private void tabControlMain_Click(object sender, EventArgs e)

        #region public override void ChangeRowCollection(IRowCollection rowCollection)

        /// <summary>
        /// The new collection goes to the base and to the list, and the view switches back to the
        /// list, hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            FDGenDocToDBControl.ChangeRowCollection(rowCollection);
            FDGenDocToDBControl.Visible = true;

            tabControlMain.Visible = false;
        }

        #endregion public override void ChangeRowCollection(IRowCollection rowCollection)

        #region public override void ChangeRow(IRow row)

        /// <summary>
        /// The row goes only to the base, and the view switches back to the list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);

            FDGenDocToDBControl.Visible = true;

            tabControlMain.Visible = false;
        }

        #endregion public override void ChangeRow(IRow row)

        #region private void FDGenDocToDBRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)

        /// <summary>
        /// Forwards language changes from the row editor to this control's listeners.
        /// </summary>
        private void FDGenDocToDBRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion private void FDGenDocToDBRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    }
}
