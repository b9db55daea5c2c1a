/*
 * Shows an FDSTATUS row collection in a grid and, when the grid asks for an outside editor, swaps
 * the grid for a tab control holding a row editor page and a steps page. Loading starts from
 * ShowData, either directly or on a BackgroundWorker, and runs InitFDControls, which builds the
 * controls, applies access rights, initializes the grid and ends in OnEnd_Loading on the UI
 * thread. The grid's external add, edit and view events record the row in last_row and the mode in
 * is_new, which the editor's save, close and step-tab handlers then read. The editor page and the
 * steps page are each initialized on first use and afterwards only switched to the new row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
    public partial class FDSTATUSControlTab : RowCollectionControlBase
    {
        public FDSTATUSControlTab():this(null, null)
        {
        }
        private FDSTATUSControlOnTab FDSTATUSControl;
        private TabControl tabControlMain;
        private TabPage tabPageFDSTATUSControl;
        private FDSTATUSRowControl FDSTATUSRowControl_onTab;
        private TabPage tabPageFDSTATUS_STEP;
        private FDSTATUS_STEPControlOnTab FDSTATUS_STEPControl_onTab;
        /// <summary>
        /// Created on the first unsynchronized ShowData and never cleared, so later unsynchronized
        /// calls do not start a second load.
        /// </summary>
        private  BackgroundWorker init_worker = null;

        // control's flags
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row opened by the last external add, edit or view; the steps page reads its step
        /// collection, and close resets it to null.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so that InitFDControls and InitTabControls can both call
        /// it without rebuilding the controls.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Parameters from the latest doLocalize call, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool FDSTATUS_STEPTabInited = false;
        private bool loaded_ = false;
        /// <summary>
        /// Cached access entry for this collection type; once found, checkAllows stops looking it
        /// up.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True from an external add until the first save; it decides whether a save finishes an
        /// add or an edit in the grid.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Lets OnEnd_Loading pass itself to BeginInvoke.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guiObjectManager">Ссылка на менеджер. В дизайнере - это значение null.</param>
        /// <param name="documentControl">Ссылка на контрол документа.</param>
        public FDSTATUSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // The runtime path goes through FDInitializeComponents so that creation and
            // localization happen once; without a manager only the designer layout is built.
            if (!DesignMode && GUIObjectManager_ != null)
                // Конструктор библиотечной сборки
                FDInitializeComponents();
            else   // Конструктор дизайнера
                InitializeComponent();
        }

        /// <summary>
        /// Инициализация (статических) контролов формы.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FDSTATUSControlTab - controls created");
                InitializeComponent();
                // Localization requested through doLocalize before the controls existed was only
                // stored; it is replayed here.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Language changes from all three child controls are passed on as this control's
                // own event.
                FDSTATUSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FDSTATUSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FDSTATUS_STEPControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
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

        public void ShowData(bool synchronized)
        {
            // Once loaded, showing data only returns from the editor tabs to the grid.
            if (loaded_)
            {
                FDSTATUSControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
                InitFDControls();
            else
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    // InitFDControls then runs on a worker thread and OnEnd_Loading moves its last
                    // steps back to the UI thread.
                    init_worker.RunWorkerAsync();
                }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture so that resources and formatting during
            // initialization match the UI thread.
            Application.CurrentCulture =  Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // InitFDControls can finish on the background worker. Showing the row control, setting
            // loaded_ and refreshing must happen on the UI thread, so the call marshals itself
            // back through BeginInvoke.
            if (this.InvokeRequired)
            {
                OnEndHandler oend = new OnEndHandler(OnEnd_Loading);
                BeginInvoke(oend);
            }
            else
            {
                FDSTATUSRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // Only a focused control reports itself as the active item, so a background load
                // does not steal the selection.
                if (Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();
            // Must run before the grid's Init, because it can switch readOnly_ to true and that
            // value is passed on.
            checkAllows();
            // Builds the grid layout file name, adding a backslash only when PathLayouts lacks
            // one: "Layouts" or "Layouts\" with Mode shown as View both give
            // "Layouts\FDSTATUS.FDSTATUSTabControl_View_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDSTATUS." + "FDSTATUSTabControl" + "_"  + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDSTATUS." + "FDSTATUSTabControl" + "_"  + documentControl_.Mode + "_.xml";
            this.FDSTATUSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUSControlTab));
            FDSTATUSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            this.FDSTATUSControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FDSTATUSControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDSTATUSControl_OnExternalStartAdd);
            FDSTATUSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDSTATUSControl_OnExternalStartEdit);
            FDSTATUSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDSTATUSControl_OnExternalStartView);
            (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            FDSTATUSControl.ShowData();
            lock (this)
            {
                // Runs last, after the grid has shown its data, so loaded_ is set only when the
                // grid is ready.
                OnEnd_Loading();
            }
        }

        // Init and Change tabs functions

        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Runs on the first external add, edit or view; later rows go through
            // ChangeTabControls instead.
            FDInitializeComponents();
            checkAllows();

            FDSTATUSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUSControlTab));
            FDSTATUSRowControl_onTab.ParentRowCollectionControl = this;
            // readOnly_ has already been narrowed by checkAllows, so a collection without edit
            // rights opens the row editor read-only.
            FDSTATUSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            this.FDSTATUSRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FDSTATUSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FDSTATUSRowControl_onTab_OnLanguageChanged);
            FDSTATUSRowControl_onTab.OnClose += new EventHandler(FDSTATUSRowControl_onTab_OnClose);
            FDSTATUSRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDSTATUSRowControl_onTab_OnAfterSave);


            // control localize
            (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // From here on the external handlers only change the row, so the subscriptions above
            // are made once.
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private void InitFDSTATUS_STEPTab(BELLERIA.BLL.Document.IRow row)
        {
            FDSTATUS_STEPControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDSTATUS." + "FDSTATUS_STEP" + "OnTab_"  + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDSTATUS." + "FDSTATUS_STEP" + "OnTab_"  + documentControl_.Mode + "_.xml";
            this.FDSTATUS_STEPControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUS_STEPControlOnTab));
            FDSTATUS_STEPControl_onTab.TypeName = "FDSTATUS_STEP";
            // The row is cast to FDSTATUS to reach its step collection, so any other row type
            // throws here.
            FDSTATUS_STEPControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS) row).FDSTATUS_STEPCollection, documentControl_, readOnly_, immediatelySave_);
            this.FDSTATUS_STEPControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Steps can be edited only for a row that is no longer new; for a new synthetic row
            // the decision is taken from the row returned by GetLocalized instead.
            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow synthRow = row.GetLocalized("");
                this.tabPageFDSTATUS_STEP.Enabled = !synthRow.IsNew;
            }
            else
                this.tabPageFDSTATUS_STEP.Enabled = !row.IsNew;

            // Together with the steps control's Initialized flag, this sends later tab entries to
            // ChangeFDSTATUS_STEPTab.
            FDSTATUS_STEPTabInited = true;
        }

        private void ChangeFDSTATUS_STEPTab(BELLERIA.BLL.Document.IRow row)
        {
            // Reuses the initialized steps control and only swaps in the step collection of the
            // newly opened row.
            FDSTATUS_STEPControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDSTATUS.FDSTATUS)row).FDSTATUS_STEPCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow synthRow = row.GetLocalized("");
                this.tabPageFDSTATUS_STEP.Enabled = !synthRow.IsNew;
            }
            else
                this.tabPageFDSTATUS_STEP.Enabled = !row.IsNew;
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDSTATUSRowControl_onTab.ChangeRow(row, ReadOnly);
            // Each opened row starts on the editor page, even if the steps page was selected for
            // the previous row.
            tabControlMain.SelectedTab = tabPageFDSTATUSControl;
        }

        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    // With no document control or no entry for this type, nothing is cached,
                    // readOnly_ stays as it is and the result is false.
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Rights only narrow access: a control already read-only is not made
                        // editable, while missing edit rights make it read-only.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            else
                return false;
        }
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            // Before the controls exist the parameters are only stored; FDInitializeComponents
            // applies them later.
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUSControlTab));
            FDSTATUSControl.Localize(localizeParameters_in);   
            // Tab page captions come from the resources of this control, while the child controls
            // localize themselves.
            resources.ApplyResources(this.tabPageFDSTATUSControl, "tabPageFDSTATUSControl");
            FDSTATUSRowControl_onTab.Localize(localizeParameters_in);
            FDSTATUS_STEPControl_onTab.Localize(localizeParameters_in);        
            resources.ApplyResources(this.tabPageFDSTATUS_STEP, "tabPageFDSTATUS_STEP");
        }

        private void FDSTATUSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // The steps page reads last_row when entered, so it must be set before the editor is
            // shown.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            // The grid and the tab control share the same area, so exactly one of them is made
            // visible.
            FDSTATUSControl.Visible = false;
            tabControlMain.Visible = true;
            FDSTATUSRowControl_onTab.Focus();
        }

        private void FDSTATUSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Same flow as add, but a later save finishes an edit in the grid instead of an add.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDSTATUSControl.Visible = false;
            tabControlMain.Visible = true;
            FDSTATUSRowControl_onTab.Focus();
        }

        private void FDSTATUSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // View uses the edit flags as well; how the row may be changed depends on the
            // readOnly_ value passed to the row editor.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FDSTATUSControl.Visible = false;
            tabControlMain.Visible = true;
            FDSTATUSRowControl_onTab.Focus();
        }

        private void FDSTATUSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // The first save of an added row finishes the add and enables the steps page, which
            // stayed disabled while the row was new; clearing is_new sends the next save of the
            // same row to FinishEdit.
            if(is_new)
            {
                tabPageFDSTATUS_STEP.Enabled = true;
                FDSTATUSControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                FDSTATUSControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        private void FDSTATUSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing forgets the row and mode and returns to the grid; the editor controls stay
            // initialized for the next row.
            last_row = null;
            is_new = false;
            is_edit = false;
            FDSTATUSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageFDSTATUS_STEP_Enter(object sender, EventArgs e)
        {
            // The first entry, or a steps control not yet initialized, needs the full setup; later
            // entries only switch to last_row's collection.
            if (FDSTATUS_STEPTabInited && FDSTATUS_STEPControl_onTab.Initialized)
                ChangeFDSTATUS_STEPTab(last_row);
            else
                InitFDSTATUS_STEPTab(last_row);
            // Data is reloaded on every entry so the grid shows the steps of the current row.
            FDSTATUS_STEPControl_onTab.ShowData(true);
            FDSTATUS_STEPControl_onTab.Focus();
        }

        #region TabPages validating – checking datas before leaving

        private void tabPageFDSTATUSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Until loading has finished no check is made, so focus can move freely during
            // initialization.
            if (!loaded_)
                return;
            // Cancelling keeps focus on the editor page while the row editor reports that its row
            // cannot be left, for example with changes not yet accepted.
            if (!FDSTATUSRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        #endregion

        // Change data and buffers
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // The new collection goes to the base and to the grid, and the view returns to the
            // grid, leaving any open row editor behind.
            base.ChangeRowCollection(rowCollection);
            FDSTATUSControl.ChangeRowCollection(rowCollection);
            FDSTATUSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // Only the base gets the row; the grid is shown again and the editor tabs are hidden.
            base.ChangeRow(row);
            FDSTATUSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        #region events
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // Clicking the already selected steps tab fires no Enter, so the click handler runs
            // the same setup and refreshes the steps for last_row.
            if (tabControlMain.SelectedTab.Equals(tabPageFDSTATUS_STEP))
            {
                tabPageFDSTATUS_STEP_Enter(sender, e);
            }
                
        }

        private void FDSTATUSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            // The row editor's language change is passed on as this control's own event.
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion

    }
}
