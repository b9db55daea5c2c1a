/*
 * Hosts a row list and a single-row editor in the same area and switches between them. The list's
 * external add, edit and view requests hide the list and show the tab page with the editor for
 * that row, and the editor's close shows the list again. Controls are built once by
 * FDInitializeComponents. The list is set up by InitFDControls, either on the calling thread or on
 * a BackgroundWorker. The editor is bound lazily by InitTabControls on the first external request,
 * and later requests only swap its row through ChangeTabControls. Item-select and language-change
 * events from both child controls are re-raised by this control.
 */
#region BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWEVENTSControlTab
#pragma warning disable CS1591
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win;
    using BELLERIA.GUI.Win.Common;

    #region Interface Description
    /// <summary>
    /// Объект. ROWEVENTSControlTab - закладка для детали ROWEVENTS.
    /// </summary>
    #endregion
    public partial class ROWEVENTSControlTab: RowCollectionControlBase {
        /// <summary>
        /// List control; InitializeComponent sets its ExternalRowEditor to true, so add, edit and
        /// view requests reach this class as OnExternalStart events.
        /// </summary>
        private ROWEVENTSControlOnTab ROWEVENTSControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageROWEVENTSControl;
        /// <summary>
        /// Editor on the single tab page; it is created in InitializeComponent but bound to a row
        /// only in InitTabControls.
        /// </summary>
        private ROWEVENTSRowControl ROWEVENTSRowControl_onTab;

        /// <summary>
        /// Passing nulls makes the main constructor take the plain InitializeComponent branch.
        /// </summary>
        public ROWEVENTSControlTab()
            : this(null, null) {
        }

        #region InitThread
        /// <summary>
        /// Created only on the first asynchronous ShowData call; the null check there keeps later
        /// calls from starting another worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Stays false until InitTabControls has bound the editor; after that, external requests
        /// only change the editor's row.
        /// </summary>
        private bool tabControlsInited_ = false;
        private BELLERIA.BLL.Document.IRow last_row = null;
        #endregion

        #region BELLERIA
        #region Var&Properties
        /// <summary>
        /// Guards FDInitializeComponents so that InitializeComponent and the language-change
        /// subscriptions run once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so they can be applied once the controls
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set by OnEnd_Loading; once true, ShowData only switches back to the list, and Validating
        /// starts checking the editor.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Permissions for this collection, looked up from the document control by checkAllows and
        /// then cached.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Chooses whether the editor's next save finishes an add or an edit on the list.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        #endregion Var&Properties

        #region Constructor
        /// <summary>
        /// With a manager and outside design mode, controls are built through the guarded
        /// FDInitializeComponents; otherwise InitializeComponent is called directly.
        /// </summary>
        public ROWEVENTSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();
        }

        /// <summary>
        /// Parameters stored by an earlier doLocalize are applied right after creation. The control
        /// is then localized with the current culture, and both children's language changes are
        /// forwarded.
        /// </summary>
        private void FDInitializeComponents() {
            if (!components_created) {
                Debug.WriteLine("ROWEVENTSControlTab - controls created");
                InitializeComponent();
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                ROWEVENTSControl.OnLanguageChanged += Control_OnLanguageChanged;
                ROWEVENTSRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e) {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion Constructor

        #region ShowData
        public bool Loaded {
            get { return this.loaded_; }
        }

        /// <summary>
        /// Показывает документ. Используется синхронный вывод.
        /// </summary>
        public void ShowData() {
            ShowData(true);
        }
        /// <summary>
        /// Показывает документ
        /// </summary>
        /// <param name="synchronized">У TRUE используется синхронный запуск, у FALSE - асинхронный.</param>
        public void ShowData(bool synchronized) {
            // Once loading has finished, no reinitialization happens: the list is shown and the
            // editor tab hidden.
            if (loaded_) 
            {
                ROWEVENTSControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
                InitFDControls();
            else {
                if (init_worker == null) {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Обработчик OnDoWork для фонового процесса, инициирующего документ.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e) {
            // The interface culture is set on the worker thread so that controls and resources
            // built by InitFDControls use it.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        public delegate void OnEndHandler();
        /// <summary>
        /// Finishes loading on the UI thread. When called from the worker, it re-invokes itself
        /// through Invoke, which waits until the UI thread has run it.
        /// </summary>
        private void OnEnd_Loading() {
            if (InvokeRequired) {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            } else {
                ROWEVENTSRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Only a focused control reports itself as the active item.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Sets up the list in order: permissions, layout file path, Init, event subscriptions,
        /// localization, data display, and finally OnEnd_Loading.
        /// </summary>
        private void InitFDControls() {
            FDInitializeComponents();
            checkAllows();

            // The file name carries the document mode, and a backslash is inserted only when
            // PathLayouts lacks one. For example, path P and mode M give
            // P\OBJECTTYPE.ROWEVENTSTabControl_M_.xml.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + String.Format("OBJECTTYPE.ROWEVENTSTabControl_{0}_.xml", documentControl_.Mode) :
                manager_.SessionInfo.PathLayouts + String.Format("\\OBJECTTYPE.ROWEVENTSTabControl_{0}_.xml", documentControl_.Mode);

            ROWEVENTSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlTab));
            // checkAllows runs first because it may switch readOnly_ on, and that value is passed
            // here.
            ROWEVENTSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ROWEVENTSControl.OnItemSelect += Piece_OnItemSelect;

            ROWEVENTSControl.OnExternalStartAdd += ROWEVENTSControl_OnExternalStartAdd;
            ROWEVENTSControl.OnExternalStartEdit += ROWEVENTSControl_OnExternalStartEdit;
            ROWEVENTSControl.OnExternalStartView += ROWEVENTSControl_OnExternalStartView;
            
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            ROWEVENTSControl.ShowData();
            lock (this) { OnEnd_Loading(); }
        }

        /// <summary>
        /// Binds the editor to the first requested row. Its Init and subscriptions happen only
        /// here, since tabControlsInited_ routes later requests to ChangeTabControls.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row) {
            FDInitializeComponents();
            checkAllows();
            ROWEVENTSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlTab));
            ROWEVENTSRowControl_onTab.ParentRowCollectionControl = this;
            ROWEVENTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ROWEVENTSRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
            ROWEVENTSRowControl_onTab.OnLanguageChanged += ROWEVENTSRowControl_onTab_OnLanguageChanged;

            ROWEVENTSRowControl_onTab.OnClose += ROWEVENTSRowControl_onTab_OnClose;
            ROWEVENTSRowControl_onTab.OnAfterSave += ROWEVENTSRowControl_onTab_OnAfterSave;

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row) {
            // Switches the editor to the new row with the current ReadOnly state and brings its
            // page to the front.
            ROWEVENTSRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageROWEVENTSControl;
        }

        /// <summary>
        /// Looks up permissions only while none are cached. If they are found and the control is
        /// not already read-only, it becomes read-only when editing is not allowed; read-only is
        /// never cleared here. Returns whether permissions are known.
        /// </summary>
        private bool checkAllows() {
            if (currentAllows == null) {
                if (documentControl_ != null) {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_)) {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_) {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true;
            else return false;
        }

        /// <summary>
        /// Обработка события изменения текущего объекта, дальность распространения - документ.
        /// </summary>
        /// <param name="e">Параметры, включая указатель на текущий объект.</param>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e) {
            // Passes the child's selection up unchanged, so the document sees the child item as
            // active.
            Rise_OnItemSelect(e);
        }
        #endregion

        #region Localize
        /// <summary>
        /// Надстройка для локализации элемента ROWEVENTSControlTab.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters) {
            // Applied immediately only if the controls exist; otherwise FDInitializeComponents
            // applies the stored parameters after creating them.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlTab));
            ROWEVENTSControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageROWEVENTSControl, "tabPageROWEVENTSControl");
            ROWEVENTSRowControl_onTab.Localize(localizeParameters_in);

        }
        #endregion Localize
        #endregion BELLERIA - BELLERIA

        /// <summary>
        /// An add request marks the session as new so the next save finishes an add. The editor
        /// then replaces the list and takes focus.
        /// </summary>
        private void ROWEVENTSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) 
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            ROWEVENTSControl.Visible = false;
            tabControlMain.Visible = true;

            ROWEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// An edit request clears the new flag, so a save finishes an edit. The editor replaces the
        /// list.
        /// </summary>
        private void ROWEVENTSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            ROWEVENTSControl.Visible = false;
            tabControlMain.Visible = true;

            ROWEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// A view request sets the same flags as an edit, so a save made from here is finished as
        /// an edit on the list.
        /// </summary>
        private void ROWEVENTSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            ROWEVENTSControl.Visible = false;
            tabControlMain.Visible = true;

            ROWEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// Tells the list to finish the pending add or edit with OK. is_new is cleared so that
        /// further saves of the same row finish as edits.
        /// </summary>
        private void ROWEVENTSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {            
            if (is_new)
            {
                ROWEVENTSControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                ROWEVENTSControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the session state and returns to the list. The list is not told to finish
        /// anything here.
        /// </summary>
        private void ROWEVENTSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            ROWEVENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// No check is made before loading completes; afterwards, leaving the page is cancelled
        /// while the editor refuses to change row.
        /// </summary>
        private void tabPageROWEVENTSControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!ROWEVENTSRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives the new collection to the base and to the list, and returns to the list view,
        /// hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            ROWEVENTSControl.ChangeRowCollection(rowCollection);
            ROWEVENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Updates the base row and returns to the list view; the editor itself is not given the
        /// row here.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            ROWEVENTSControl.Visible = true;
            tabControlMain.Visible = false;

        }

        /// <summary>
        /// Language changes from the editor are re-raised from this control.
        /// </summary>
        private void ROWEVENTSRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e) {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
#pragma warning restore CS1591
#endregion BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWEVENTSControlTab
