/*
 * Hosts a grid of filter groups and, when the grid asks for an external add, edit or view, hides
 * it and shows a two-page tab control: a row editor for the chosen group and a grid of that
 * group's filter items. Controls are built once through FDInitializeComponents. ShowData then
 * loads the grid either on the calling thread or on a BackgroundWorker, and OnEnd_Loading finishes
 * on the UI thread by setting loaded_. The editor page and the item page are each set up on first
 * use and only re-pointed at later rows. last_row, is_new and is_edit carry the row being edited
 * between the start handlers, the save handler and the item page.
 */
#region
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.BLL.Objects.FDPartJournal;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
#endregion

namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
    public partial class FDPJFilterGroupControlTab : RowCollectionControlBase
    {
        #region Controls
        /// <summary>
        /// Passes null for both the object manager and the document control, so the constructor
        /// takes the plain InitializeComponent branch.
        /// </summary>
        public FDPJFilterGroupControlTab() : this(null, null)
        {
        }
        #endregion Controls

        #region Variables for asynchronized loading
        /// <summary>
        /// Signature used to marshal OnEnd_Loading back onto the UI thread with Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Created at most once by ShowData, and never cleared afterwards.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set when InitTabControls has wired the row editor; later add, edit or view starts only
        /// re-point it with ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// The group row last handed to the editor; the item page reads its
        /// FDPJFilterItemCollection.
        /// </summary>
        private IRow last_row = null;
        #endregion Variables for asynchronized loading

        #region Construction
        public FDPJFilterGroupControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // At design time or without an object manager only the designer layout is built, with
            // no localization or event wiring.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Guards FDInitializeComponents, which the constructor, InitFDControls and InitTabControls
        /// all call, so InitializeComponent runs once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so they can be applied once the child controls
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool FDPJFilterItemTabInited = false;
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("FDPJFilterGroupControlTab - controls created");
                InitializeComponent();
                // Applies a localization that was requested before the controls existed.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Language changes from any of the three child controls are re-raised as this
                // control's own event.
                FDPJFilterGroupControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FDPJFilterGroupRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FDPJFilterItemControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion Construction

        #region Internals
        /// <summary>
        /// Becomes true only in OnEnd_Loading; once set, ShowData just switches back to the grid
        /// instead of loading again.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Cached collection rights found by checkAllows; it stays null while no entry exists.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Tells the save handler whether to finish an add or an edit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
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

        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                FDPJFilterGroupControl.Visible = true;
                tabControlMain.Visible = false;
            }

            // A synchronous call while a background load was started builds nothing a second time.
            else if (synchronized && init_worker == null)
            {
                InitFDControls();
            }
            else
            {
                // A worker that already exists is not restarted, so repeated asynchronous calls
                // during loading do nothing.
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
            // The worker thread gets the interface culture so resources loaded during
            // InitFDControls match the interface language.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // When the load ran on the worker, this method is re-invoked on the control's UI
            // thread and the final state change happens there.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                FDPJFilterGroupRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // The item-selection event is raised only if this control has focus when loading
                // ends.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // May set readOnly_ to true before it is passed to the grid's Init below.
            checkAllows();
 
            // The name is PathLayouts, a backslash only if PathLayouts lacks a trailing one, then
            // FDPartJournal.FDPJFilterGroupTabControl_, the Mode and _.xml; for PathLayouts
            // "Layouts" it starts "Layouts\FDPartJournal.FDPJFilterGroupTabControl_". Each
            // document mode gets its own file.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"FDPartJournal.FDPJFilterGroupTabControl_" + documentControl_.Mode + @"_.xml" : manager_.SessionInfo.PathLayouts + @"\FDPartJournal.FDPJFilterGroupTabControl_" + documentControl_.Mode + @"_.xml";
            FDPJFilterGroupControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDPJFilterGroupControlTab));
            FDPJFilterGroupControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            FDPJFilterGroupControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // The grid raises these three starts instead of using an editor of its own, since the
            // designer sets ExternalRowEditor; each handler swaps the grid for the tab control.
            FDPJFilterGroupControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDPJFilterGroupControl_OnExternalStartAdd);
            FDPJFilterGroupControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDPJFilterGroupControl_OnExternalStartEdit);
            FDPJFilterGroupControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDPJFilterGroupControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            FDPJFilterGroupControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            FDPJFilterGroupRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDPJFilterGroupControlTab));
            FDPJFilterGroupRowControl_onTab.ParentRowCollectionControl = this;
            FDPJFilterGroupRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FDPJFilterGroupRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FDPJFilterGroupRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FDPJFilterGroupRowControl_onTab_OnLanguageChanged);
            FDPJFilterGroupRowControl_onTab.OnClose += new EventHandler(FDPJFilterGroupRowControl_onTab_OnClose);
            // Saves in the editor are reported back to the grid through FinishAdd or FinishEdit.
            FDPJFilterGroupRowControl_onTab.OnAfterSave += new RowEventHandler(FDPJFilterGroupRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            // Marked done so later starts call ChangeTabControls instead of subscribing these
            // handlers again.
            tabControlsInited_ = true;
            OnEnd_Loading();
        }
        private void InitFDPJFilterItemTab(IRow row)
        {
            FDPJFilterItemControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"FDPartJournal.FDPJFilterItemOnTab_" + documentControl_.Mode + @"_.xml" : manager_.SessionInfo.PathLayouts + @"\FDPartJournal.FDPJFilterItemOnTab_" + documentControl_.Mode + @"_.xml";
            FDPJFilterItemControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDPJFilterItemControlTab));
            FDPJFilterItemControl_onTab.TypeName = "FDPJFilterItem";
            // The cast requires the row to be an FDPJFilterGroup; the item grid is bound to that
            // group's own item collection.
            FDPJFilterItemControl_onTab.Init(guiManager_, ((FDPJFilterGroup)row).FDPJFilterItemCollection, documentControl_, readOnly_, immediatelySave_);
            FDPJFilterItemControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Items can be edited only for a stored row: the page is disabled for a new row, and
            // for a new synthetic row the IsNew of the row returned by GetLocalized decides
            // instead.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPageFDPJFilterItem.Enabled = !row_loc.IsNew;
            }
            else
                tabPageFDPJFilterItem.Enabled = !row.IsNew;
            FDPJFilterItemTabInited = true;
        }
        private void ChangeFDPJFilterItemTab(IRow row)
        {
            // Swaps the already-initialized item grid to the new group's items instead of calling
            // Init again; the enabled rule matches InitFDPJFilterItemTab.
            FDPJFilterItemControl_onTab.ChangeRowCollection(((FDPJFilterGroup)row).FDPJFilterItemCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPageFDPJFilterItem.Enabled = !row_loc.IsNew;
            }
            else
                tabPageFDPJFilterItem.Enabled = !row.IsNew;
        }
        private void ChangeTabControls(IRow row)
        {
            // Re-points the existing editor with the current ReadOnly and returns to the editor
            // page, so a new start never opens on the item page.
            FDPJFilterGroupRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageFDPJFilterGroupControl;
        }

        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    // Without an entry for typeName_, currentAllows stays null and the lookup is
                    // tried again on the next call.
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        // The allowance is looked up under the same typeName_ key that the guard
                        // above tests.
                        currentAllows = documentControl_.AllowedCollections[typeName_];
                        // 1.4.1 Се DocumentStatus определяет права коллекций
                        if (!readOnly_)
                        {
                            // Rights can only make the control read-only, never editable again.
                            // Example: readOnly_ false with AllowEdit false gives true; readOnly_
                            // true stays true whatever AllowEdit is.
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            // Says whether rights were found; the callers in this class ignore the result.
            if (currentAllows != null)
                return true;
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are stored even before the child controls exist;
            // FDInitializeComponents applies them once InitializeComponent has run.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
        private void laterDoLocalize()
        {
            // Tab page captions come from this control's resources, while each child localizes
            // itself with the same parameters.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDPJFilterGroupControlTab));
            FDPJFilterGroupControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDPJFilterGroupControl, "tabPageFDPJFilterGroupControl");
            FDPJFilterGroupRowControl_onTab.Localize(localizeParameters_in);
            FDPJFilterItemControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDPJFilterItem, "tabPageFDPJFilterItem");
        }
        #endregion Internals

        #region EventHandling
        private void FDPJFilterGroupControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // The three start handlers differ only in their flags: add sets is_new, while edit and
            // view both set is_edit.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            // The grid and the tab control fill the same area, so only one of them is made
            // visible.
            FDPJFilterGroupControl.Visible = false;
            tabControlMain.Visible = true;
            FDPJFilterGroupRowControl_onTab.Focus();
        }

        private void FDPJFilterGroupControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDPJFilterGroupControl.Visible = false;
            tabControlMain.Visible = true;
            FDPJFilterGroupRowControl_onTab.Focus();
        }

        private void FDPJFilterGroupControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDPJFilterGroupControl.Visible = false;
            tabControlMain.Visible = true;
            FDPJFilterGroupRowControl_onTab.Focus();
        }
        private void FDPJFilterGroupRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                // The new row has just been stored, so its item page can now be opened.
                tabPageFDPJFilterItem.Enabled = true;
                FDPJFilterGroupControl.FinishAdd(e.Row, DialogResult.OK);
                // Cleared so later saves of the same row report an edit, not a second add.
                is_new = false;
            }
            else
                FDPJFilterGroupControl.FinishEdit(e.Row, DialogResult.OK);
        }
        private void FDPJFilterGroupRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clearing last_row leaves the item page with no row until the next start.
            last_row = null;
            is_new = false;
            is_edit = false;
            FDPJFilterGroupControl.Visible = true;
            tabControlMain.Visible = false;
        }
        private void tabPageFDPJFilterItem_Enter(object sender, EventArgs e)
        {
            // Full init runs the first time, or when the child reports it is not initialized;
            // otherwise only the collection and the enabled state change.
            if (FDPJFilterItemTabInited && FDPJFilterItemControl_onTab.Initialized)
                ChangeFDPJFilterItemTab(last_row);
            else
                InitFDPJFilterItemTab(last_row);
            // Items are reloaded each time the page is entered, so they follow the current
            // last_row.
            FDPJFilterItemControl_onTab.ShowData(true);
            FDPJFilterItemControl_onTab.Focus();
        }
        #endregion EventHandling

        #region Override
        //
        // Поведение при потере фокуса на вкладке FDPJFilterGroupControl = закрытию связанного редактора 
        // плюс закрытие не будет прервано если поле, которое лишилось фокуса, проверяет вводимые данные
        //
        private void tabPageFDPJFilterGroupControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return; // возможно, Validating наступает до загрузки данных
            // Cancelling keeps focus on the editor page while the editor refuses to change rows.
            if (!FDPJFilterGroupRowControl_onTab.CanChangeRow()) e.Cancel = true; 
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // A click on the tab strip with the item page selected runs the same reload as
            // entering the page.
            if ((this.tabControlMain.SelectedTab).Equals(this.tabPageFDPJFilterItem))
            {
                tabPageFDPJFilterItem_Enter(sender, e);
            }
        }
        //
        // Поведение при смене набора строк = закрытию связанного редактора (без проверки)
        //
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            // The grid gets the new collection too, and any open editor is hidden without
            // CanChangeRow being asked.
            FDPJFilterGroupControl.ChangeRowCollection(rowCollection);
            FDPJFilterGroupControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // Unlike ChangeRowCollection, nothing is forwarded to the grid; only the view returns
            // to it.
            base.ChangeRow(row);
            FDPJFilterGroupControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void FDPJFilterGroupRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion Override

	}
}
