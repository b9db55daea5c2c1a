/*
 * Shows a grid of rows and a single-row editor in the same space, with only one of them visible at
 * a time. The grid lists the collection. When the grid asks for an external add, edit or view, the
 * grid is hidden and the tab page holding the row editor is shown until the editor closes. Without
 * a manager, or in design mode, the constructor only builds the layout; with a manager it also
 * localizes and hooks language events. The grid is bound on the first ShowData, either on the
 * calling thread or through a background worker that invokes the work back onto the UI thread. The
 * editor is bound the first time a row is opened and after that only switched to new rows, while
 * is_new carries the add-or-edit choice to the save handler that reports back to the grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.Resources.FD.GUI.Win.Objects;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class ROWCOLLEVENTSControlTab : RowCollectionControlBase
    {
        #region Init controls
        /// <summary>
        /// Parameterless delegate used with Invoke to run InitFDControls and OnEnd_Loading on the
        /// thread that owns the controls.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Created at most once by ShowData(false) while it stays set; the completion handler
        /// resets it to null on failure so a later call can start a new worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by the first InitTabControls, so later row openings take the cheaper
        /// ChangeTabControls path and the editor's handlers are subscribed only once.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so layout creation and handler wiring happen once, and
        /// tells doLocalize whether localization can be applied now or must wait.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept so laterDoLocalize can apply them once the
        /// child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set only by OnEnd_Loading; once true, ShowData just switches visibility, and the
        /// Validating handler starts checking the editor.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Cached rights for this collection; while it stays null, checkAllows looks again on each
        /// call.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True only between starting an add and its first save, so the save handler reports
        /// FinishAdd exactly once per added row.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only brings the grid back to the front. Otherwise a synchronized call
        /// builds everything on the calling thread, and an unsynchronized call starts the worker;
        /// repeated unsynchronized calls while the worker is set start nothing new.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                ROWCOLLEVENTSControl.Visible = true;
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
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Worker threads do not inherit the interface culture, so it is set here as well.
            // Controls are built and localized on the UI thread that owns them.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Control.Invoke rethrows exceptions from the UI thread here, so a failure in
            // InitFDControls ends up in e.Error of the completion handler.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls));
            else InitFDControls();
        }

        /// <summary>
        /// Success leaves init_worker set, and loaded_ then makes ShowData skip loading. Failure
        /// clears it so loading can be retried.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Debug.WriteLine("ROWCOLLEVENTSControlTab - loading failed: " + e.Error);
                init_worker = null;
            }
        }

        /// <summary>
        /// Re-enters itself through Invoke when called off the UI thread. It marks the control as
        /// loaded, and if the control has focus it announces this control as the active item.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler OnEnd = new OnEndHandler(OnEnd_Loading);
                this.Invoke(OnEnd);
                return;
            }
            ROWCOLLEVENTSRowControl_onTab.Visible = true;
            loaded_ = true;
            this.Refresh();
            if (this.Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Chains with null manager and document, so the constructor below takes the layout-only
        /// path.
        /// </summary>
        public ROWCOLLEVENTSControlTab()
            : this(null, null)
        {
        }
        public ROWCOLLEVENTSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both are assigned before InitializeComponent runs, because the designer code passes
            // GUIObjectManager and DocumentControl into the constructors of the child controls.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (this.DesignMode || GUIObjectManager_ == null) InitializeComponent();
            else FDInitializeComponents();
        }

        /// <summary>
        /// Idempotent: a second call does nothing once components_created is true.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("ROWCOLLEVENTSControlTab - controls created");
                
                InitializeComponent();

                // Applies localization that was requested through doLocalize before the child
                // controls existed.
                if (localizeParameters_in != null) this.laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Re-raises language changes from both children as this control's own event.
                ROWCOLLEVENTSControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                this.ROWCOLLEVENTSRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Order matters: create components, resolve rights, choose the layout file, bind the grid,
        /// wire its events, localize, show data, and finish loading.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            // Runs before Init because it can switch readOnly_ on, and Init receives readOnly_.
            checkAllows();

            // A backslash is added only when PathLayouts lacks one; with PathLayouts "C:\L" and
            // Mode X the file is "C:\L\OBJECTTYPE.ROWCOLLEVENTSTabControl_X_.xml".
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.ROWCOLLEVENTSTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.ROWCOLLEVENTSTabControl_" + documentControl_.Mode + "_.xml";

            ROWCOLLEVENTSControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSControlTab));

            ROWCOLLEVENTSControl.Init(
                guiManager_,
                rowCollection_,
                this.documentControl_,
                this.readOnly_,
                true);

            ((IActiveItem)ROWCOLLEVENTSControl).OnItemSelect +=
                new ActiveItemHandler(Piece_OnItemSelect);

            // The designer sets ExternalRowEditor on the grid, and these events route add, edit
            // and view to the editor on the tab page.
            ROWCOLLEVENTSControl.OnExternalStartAdd += new RowEventHandler(ROWCOLLEVENTSControl_OnExternalStartAdd);
            ROWCOLLEVENTSControl.OnExternalStartEdit += new RowEventHandler(ROWCOLLEVENTSControl_OnExternalStartEdit);
            ROWCOLLEVENTSControl.OnExternalStartView += new RowEventHandler(ROWCOLLEVENTSControl_OnExternalStartView);

            (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            ROWCOLLEVENTSControl.ShowData();

            // Locks on this instance while finishing. This runs on the UI thread.
            lock (this)
            {
                this.OnEnd_Loading();
            }
        }

        /// <summary>
        /// First-time binding of the editor to a row. It also wires the close and save handlers
        /// that send control back to the grid.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            this.ROWCOLLEVENTSRowControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSControlTab));

            // Gives the editor a reference back to this control.
            this.ROWCOLLEVENTSRowControl_onTab.ParentRowCollectionControl = this;

            this.ROWCOLLEVENTSRowControl_onTab.Init(
                guiManager_,
                row,
                this.rowCollection_,
                this.documentControl_,
                this.readOnly_);

            ((IActiveItem)ROWCOLLEVENTSRowControl_onTab).OnItemSelect +=
                new ActiveItemHandler(Piece_OnItemSelect);

            this.ROWCOLLEVENTSRowControl_onTab.OnLanguageChanged +=
                new LanguageChanged(this.ROWCOLLEVENTSRowControl_onTab_OnLanguageChanged);

            this.ROWCOLLEVENTSRowControl_onTab.OnClose += new EventHandler(ROWCOLLEVENTSRowControl_onTab_OnClose);

            this.ROWCOLLEVENTSRowControl_onTab.OnAfterSave += new RowEventHandler(ROWCOLLEVENTSRowControl_onTab_OnAfterSave);

            (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // Set before OnEnd_Loading so that any later row opening uses ChangeTabControls.
            tabControlsInited_ = true;

            this.OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the already bound editor and passes the current ReadOnly state along with the new
        /// row.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            this.ROWCOLLEVENTSRowControl_onTab.ChangeRow(row, this.ReadOnly);

            tabControlMain.SelectedTab = tabPageROWCOLLEVENTSControl;
        }

        /// <summary>
        /// Looks up rights once, through documentControl_.AllowedCollections. When an entry is
        /// found and the control is not already read-only, readOnly_ becomes the negation of
        /// AllowEdit; nothing here clears read-only. It returns false when there is no document
        /// control or no matching entry, and readOnly_ stays unchanged in that case.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = this.documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (!this.readOnly_)
                        {
                            this.readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true;
            return false;
        }

        /// <summary>
        /// Re-raises selection events from either child as this control's own.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }
        #endregion

        #region Localize
        /// <summary>
        /// Always stores the parameters. They are applied now only if the components exist;
        /// otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) this.laterDoLocalize();
        }

        /// <summary>
        /// Localizes the grid, takes the tab page's resources from this type's resource set, and
        /// then localizes the editor.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSControlTab));

            ROWCOLLEVENTSControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageROWCOLLEVENTSControl, "tabPageROWCOLLEVENTSControl");

            ROWCOLLEVENTSRowControl_onTab.Localize(localizeParameters_in);
        }
        #endregion

        #region (*CHILD*) events
        /// <summary>
        /// Records the row and marks it as new, binds or switches the editor, then hides the grid,
        /// shows the tab page and focuses the editor.
        /// </summary>
        private void ROWCOLLEVENTSControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            ROWCOLLEVENTSControl.Visible = false;
            tabControlMain.Visible = true;
            ROWCOLLEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same flow as an add, except that is_new is false, so a save reports FinishEdit.
        /// </summary>
        private void ROWCOLLEVENTSControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            ROWCOLLEVENTSControl.Visible = false;
            tabControlMain.Visible = true;
            ROWCOLLEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// Uses the same flags as an edit, so a save made from a view is reported to the grid as
        /// FinishEdit.
        /// </summary>
        private void ROWCOLLEVENTSControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                this.ChangeTabControls(e.Row);
            else
                this.InitTabControls(e.Row);

            ROWCOLLEVENTSControl.Visible = false;
            tabControlMain.Visible = true;
            ROWCOLLEVENTSRowControl_onTab.Focus();
        }

        /// <summary>
        /// Clears is_new after FinishAdd, so later saves of the same row in the open editor are
        /// reported as edits.
        /// </summary>
        private void ROWCOLLEVENTSRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                ROWCOLLEVENTSControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                ROWCOLLEVENTSControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Resets the editing state and returns to the grid view.
        /// </summary>
        private void ROWCOLLEVENTSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            this.last_row = null;

            is_new = false;
            is_edit = false;

            ROWCOLLEVENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageROWCOLLEVENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            // Before loading finishes, nothing blocks leaving the page; after that, the editor can
            // veto the change.
            if (!ROWCOLLEVENTSRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }
        #endregion

        #region (*ONTAB*) events
        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region (*GRID*) events
        /// <summary>
        /// After rebinding the base and the grid, the grid is shown again and any open editor is
        /// hidden.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            ROWCOLLEVENTSControl.ChangeRowCollection(rowCollection);
            ROWCOLLEVENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Returns to the grid view after the base handles the new row.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            ROWCOLLEVENTSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void ROWCOLLEVENTSRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion
    }
}
