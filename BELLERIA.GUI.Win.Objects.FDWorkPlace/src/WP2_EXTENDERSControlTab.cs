/*
 * Hosts a row list and a row editor for one row collection and switches between them. The list
 * normally fills the control; starting an add, edit or view from it hides the list and shows the
 * editor on a tab page, and closing the editor brings the list back. Loading goes through
 * ShowData, either directly or on a BackgroundWorker that passes the work back to the UI thread,
 * and ends in OnEnd_Loading, which sets the Loaded flag. The editor is set up on the first row
 * opened and reused after that through ChangeRow. Access rights from the document control are read
 * before either child is initialized and can make both read-only.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    public partial class WP2_EXTENDERSControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Passing no manager sends the other constructor down the plain InitializeComponent path,
        /// so events are not hooked and nothing is localized.
        /// </summary>
        public WP2_EXTENDERSControlTab() : this(null, null) {  }

        /// <summary>
        /// Stays null until an asynchronous ShowData creates it, and is set back to null only when
        /// the load fails.
        /// </summary>
        private BackgroundWorker init_worker = null;

        public WP2_EXTENDERSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both values must be stored before the controls are built, because
            // InitializeComponent hands them to the list control's constructor.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (!this.DesignMode && GUIObjectManager_ != null) // DesignMode == true -- only in inner designer - don't work when we call control to design page
                FDInitializeComponents();
            else InitializeComponent();

        }

        /// <summary>
        /// Set once FDInitializeComponents has run, so the later calls from InitFDControls and
        /// InitTabControls neither rebuild the children nor hook the language events again.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// The latest localization request. It is kept so it can be applied once the child controls
        /// exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// False until the first row is opened. That first row builds the editor with
        /// InitTabControls, and later rows reuse it with ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// The row passed by the most recent add, edit or view start. It is cleared when the editor
        /// closes.
        /// </summary>
        BLL.Document.IRow last_row = null;

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("WP2_EXTENDERSControlTab - controls created");
                // The constructor without a manager has already built them.
                if (WP2_EXTENDERSControl == null) InitializeComponent();
                // Applies a localization request that arrived before the children existed, as
                // stored by doLocalize.
                if (localizeParameters_in != null) laterDoLocalize(); // если до создания контролов нам прислали язык, то только теперь его можно поставить

                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from either child are passed on as this control's own event.
                WP2_EXTENDERSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                WP2_EXTENDERSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        // обработчик смены языка - прокидывает событие выше
        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }




        /// <summary>
        /// Set only in OnEnd_Loading, at the end of InitFDControls or InitTabControls.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// Has three paths. If loading is done, it only switches back to the list. A synchronous
        /// call loads now, or pumps messages until a running worker finishes. An asynchronous call
        /// starts a worker, but only if none exists yet.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                WP2_EXTENDERSControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                // A background load that is still running is waited for rather than run twice.
                if (init_worker == null || !init_worker.IsBusy) InitFDControls();
                else
                    while (!loaded_ && init_worker.IsBusy) Application.DoEvents();
            }
            else
            {
                // The worker is reset only after a failed load, so a second asynchronous ShowData
                // call before loading ends starts no second load.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();

                }
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread, which does not inherit the interface culture, so the culture
        /// is set here first. InitFDControls touches the controls, so it runs on the UI thread
        /// through Invoke.
        /// </summary>
        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Invoke waits until InitFDControls has run on the UI thread. An exception thrown
            // there comes back to this thread, so it arrives in RunWorkerCompleted as e.Error.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A failed load is reported and the worker released, so a later call can load again.
            if (e.Error != null)
            {
                init_worker = null;
                Application.OnThreadException(e.Error);
            }
        }
        public delegate void OnEndHandler();
        void OnEnd_Loading()
        {
            // When called from a non-UI thread, the method calls itself again through Invoke, so
            // the visibility and flag changes below always happen on the UI thread.
            if (this.InvokeRequired)
            {
                WP2_EXTENDERSControlTab.OnEndHandler dlg = new WP2_EXTENDERSControlTab.OnEndHandler(OnEnd_Loading);
                this.Invoke(dlg);
            }
            else
            {
                this.WP2_EXTENDERSRowControl_onTab.Visible = true;

                loaded_ = true;
                this.Refresh();
                // Reports this control as the active item only when it holds the focus.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private void InitFDControls()
        {
            FDInitializeComponents();

            // Must come before the list is initialized, because it may switch readOnly_ to true
            // and the list takes readOnly_ at Init.
            checkAllows();

            // Adds a backslash only when the layouts path lacks one. For example, a path "Layouts"
            // and a mode M give "Layouts\FDWorkPlace.WP2_EXTENDERSTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"FDWorkPlace.WP2_EXTENDERSTabControl_" + documentControl_.Mode + @"_.xml" : manager_.SessionInfo.PathLayouts + @"\FDWorkPlace.WP2_EXTENDERSTabControl_" + documentControl_.Mode + @"_.xml";
            ((LocalizableControlBase)WP2_EXTENDERSControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_EXTENDERSControlTab));
            WP2_EXTENDERSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            WP2_EXTENDERSControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // These three handlers let the list hand add, edit and view over to the editor on the
            // tab page instead of editing rows itself.
            WP2_EXTENDERSControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_EXTENDERSControl_OnExternalStartAdd);
            WP2_EXTENDERSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_EXTENDERSControl_OnExternalStartEdit);
            WP2_EXTENDERSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_EXTENDERSControl_OnExternalStartView);

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            WP2_EXTENDERSControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }
        private void InitTabControls(BLL.Document.IRow row)
        {
            FDInitializeComponents();

            // The editor below takes readOnly_ at Init, so any right read here reaches it as well.
            checkAllows();

            WP2_EXTENDERSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_EXTENDERSControlTab));
            WP2_EXTENDERSRowControl_onTab.ParentRowCollectionControl = this;
            WP2_EXTENDERSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            WP2_EXTENDERSRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            WP2_EXTENDERSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(WP2_EXTENDERSRowControl_onTab_OnLanguageChanged);
            WP2_EXTENDERSRowControl_onTab.OnClose += new EventHandler(WP2_EXTENDERSRowControl_onTab_OnClose);
            WP2_EXTENDERSRowControl_onTab.OnAfterSave += new RowEventHandler(WP2_EXTENDERSRowControl_onTab_OnAfterSave);

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            OnEnd_Loading();
        }
        private void ChangeTabControls(BLL.Document.IRow row)
        {
            // The editor is reused for the new row. It takes the current ReadOnly value, which may
            // have changed since the first Init.
            WP2_EXTENDERSRowControl_onTab.ChangeRow(row, this.ReadOnly);

            tabControlMain.SelectedTab = tabPageWP2_EXTENDERSControl;
        }

        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Looks up the rights once and caches them under the collection's type name. If there is
        /// no document control or no entry, nothing is cached, so the next call tries again. The
        /// return value tells whether rights were found.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
                    {
                        // The rights are read under the key that is checked.
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // The rights can only turn read-only on. A control that is already
                        // read-only stays so even when editing is allowed.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (currentAllows != null)
                return true;
            else return false;
        }
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }


        /// <summary>
        /// Only stores the request until the children exist. FDInitializeComponents then applies it
        /// through laterDoLocalize.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_EXTENDERSControlTab));
            WP2_EXTENDERSControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageWP2_EXTENDERSControl, "tabPageWP2_EXTENDERSControl");
            WP2_EXTENDERSRowControl_onTab.Localize(localizeParameters_in);
        }




        /// <summary>
        /// These two flags record what started the editor. is_new decides whether a save finishes
        /// an add or an edit in the list.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private void WP2_EXTENDERSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            WP2_EXTENDERSControl.Visible = false;
            tabControlMain.Visible = true;
            WP2_EXTENDERSRowControl_onTab.Focus();
        }
        private void WP2_EXTENDERSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            WP2_EXTENDERSControl.Visible = false;
            tabControlMain.Visible = true;
            WP2_EXTENDERSRowControl_onTab.Focus();
        }
        private void WP2_EXTENDERSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // View sets the same flags as edit, so a save after a view is finished as an edit.
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            WP2_EXTENDERSControl.Visible = false;
            tabControlMain.Visible = true;
            WP2_EXTENDERSRowControl_onTab.Focus();
        }

        void WP2_EXTENDERSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                WP2_EXTENDERSControl.FinishAdd(e.Row, DialogResult.OK);
                // Cleared after the first save, so any further save of the same row in the open
                // editor is finished as an edit.
                is_new = false;
            }
            else
                WP2_EXTENDERSControl.FinishEdit(e.Row, DialogResult.OK);
        }
        void WP2_EXTENDERSRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            // Resets the start state and shows the list again. The editor stays set up for the
            // next row.
            last_row = null;
            is_new = false;
            is_edit = false;
            WP2_EXTENDERSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageWP2_EXTENDERSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading has finished, a tab change is never blocked.
            if (!loaded_) return;

            // The change is cancelled when the editor will not give up its current row.
            if (!WP2_EXTENDERSRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }
        public override void ChangeRowCollection(BLL.Document.IRowCollection rowCollection)
        {
            // The base class is updated first, then the list gets the new collection. The view
            // goes back to the list, and any open editor is hidden.
            base.ChangeRowCollection(rowCollection);
            this.WP2_EXTENDERSControl.ChangeRowCollection(rowCollection);
            WP2_EXTENDERSControl.Visible = true;
            tabControlMain.Visible = false;
        }
        public override void ChangeRow(BLL.Document.IRow row)
        {
            // Only the base class gets the row. The editor is not updated here, just hidden behind
            // the list.
            base.ChangeRow(row);
            WP2_EXTENDERSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void WP2_EXTENDERSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
