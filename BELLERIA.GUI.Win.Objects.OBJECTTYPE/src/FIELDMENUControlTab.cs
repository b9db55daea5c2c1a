/*
 * Switches between a list of FIELDMENU rows and a two-page tab set that edits one row and its
 * FIELDPARAMMAP child collection. Child controls are built only once by FDInitializeComponents,
 * and ShowData loads the list either directly or after a background worker, with OnEnd_Loading
 * marking the control loaded. When the list raises an external add, edit or view request, the row
 * is kept in last_row, the row editor is initialised on first use and re-bound after that, and the
 * list is hidden while the tabs are shown. A save reports back to the list through FinishAdd or
 * FinishEdit, and closing the editor brings the list back. The parameter-map page is bound to
 * last_row's child collection each time it is entered.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

using BELLERIA.BLL.Objects.OBJECTTYPE;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Summary description for FIELDMENUControlTab.
	/// </summary>
	public partial class FIELDMENUControlTab: RowCollectionControlBase
	{
		#region Control Define

		/// <summary>
		/// List of rows shown when no row is open. InitializeComponent sets its ExternalRowEditor
		/// to true, and its OnExternalStartAdd, OnExternalStartEdit and OnExternalStartView events
		/// are what open the tab set here.
		/// </summary>
		private FIELDMENUControlOnTab FIELDMENUControl;

		/// <summary>
		/// Starts hidden and is shown only while a row is open; it is always toggled opposite to
		/// FIELDMENUControl's visibility.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlMain;
		#endregion
		private System.Windows.Forms.TabPage tabPageFIELDMENUControl;
		private System.Windows.Forms.TabPage tabPageFIELDPARAMMAP;
		
		#region Row Define
		
		/// <summary>
		/// Single-row editor on the first page. It is bound by InitTabControls the first time a row
		/// is opened and re-bound with ChangeRow after that.
		/// </summary>
		private FIELDMENURowControl FIELDMENURowControl_onTab;

		#endregion
		/// <summary>
		/// Grid for the open row's FIELDPARAMMAP collection. It is bound only when its page is
		/// entered.
		/// </summary>
		private FIELDPARAMMAPControlTab FIELDPARAMMAPControl_onTab;

        #region Init

        /// <summary>
        /// With a null manager, the two-argument constructor only runs InitializeComponent.
        /// </summary>
        public FIELDMENUControlTab()
            : this(null, null)
        { }

        #endregion

        /// <summary>
        /// Created at most once, so a second asynchronous ShowData call made while it exists starts
        /// nothing.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Chooses between InitTabControls, which does the full first-time setup, and
        /// ChangeTabControls, which only re-binds the editor.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row currently open in the editor, which the parameter-map page binds to. It is null
        /// after the editor is closed.
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// Makes the first save after an add complete through FinishAdd. It is cleared after that
        /// save, so later saves of the same row go through FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        public FIELDMENUControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both references are stored before any child control is built, because
            // InitializeComponent passes the manager and document control into the child
            // constructors.
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;
            if (!this.DesignMode && this.GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        private bool components_created = false;
        /// <summary>
        /// Builds the children once. If doLocalize ran before the controls existed, its stored
        /// parameters are applied now, and then the current culture is applied. The
        /// language-changed events of all three children are forwarded. The flag is set last.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("FIELDMENUControlTab - controls created");
                InitializeComponent();
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                this.FIELDMENUControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.FIELDMENURowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.FIELDPARAMMAPControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(Object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #region Public Method

        /// <summary>
        /// Set only by OnEnd_Loading. It stays false until the list or the editor has finished
        /// loading once.
        /// </summary>
        bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData() { ShowData(true); }
        /// <summary>
        /// Once loaded, the call only returns to list view. Otherwise a synchronized call loads on
        /// the calling thread. An unsynchronized call hands the work to init_worker, whose
        /// completion handler runs InitFDControls.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                FIELDMENUControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new System.ComponentModel.BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        init_worker.RunWorkerAsync();
                    }
                }
        }
        /// <summary>
        /// Runs on a worker thread and copies the interface culture onto it; the controls are
        /// loaded afterwards on the UI thread in init_worker_RunWorkerCompleted.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            InitFDControls();
        }

        /// <summary>
        /// Can be reached from another thread, so it re-invokes itself through Invoke and returns.
        /// On the control's thread it reveals the row editor, sets loaded_ and repaints. If this
        /// control has focus, it raises item-select with itself as the active collection control.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler f = new OnEndHandler(OnEnd_Loading);
                this.Invoke(f, new object[] { });
                return;
            }

            this.FIELDMENURowControl_onTab.Visible = true;
            loaded_ = true;
            Refresh();
            if (this.Focused) this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Order matters here. checkAllows may force readOnly_ on before that flag is passed to the
        /// list's Init. Handlers are attached before ShowData, and loading ends with OnEnd_Loading.
        /// ShowData reaches this method only while loaded_ is false.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // Builds the layout file path without doubling the separator. For example, PathLayouts
            // "D:\L" and "D:\L\" both give "D:\L\OBJECTTYPE.FIELDMENUTabControl_" + Mode +
            // "_.xml".
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDMENUTabControl_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDMENUTabControl_" + this.documentControl_.Mode + "_.xml";
            FIELDMENUControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENUControlTab));
            FIELDMENUControl.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);
            (FIELDMENUControl as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FIELDMENUControl.OnExternalStartAdd += new RowEventHandler(FIELDMENUControl_OnExternalStartAdd);
            FIELDMENUControl.OnExternalStartEdit += new RowEventHandler(FIELDMENUControl_OnExternalStartEdit);
            FIELDMENUControl.OnExternalStartView += new RowEventHandler(FIELDMENUControl_OnExternalStartView);


            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            FIELDMENUControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        /// <summary>
        /// First-time setup of the row editor for the given row. It attaches the close and
        /// after-save handlers that return to the list or report the save. It then sets
        /// tabControlsInited_ so that later opens use ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {

            FDInitializeComponents();
            checkAllows();
            FIELDMENURowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENUControlTab));
            FIELDMENURowControl_onTab.ParentRowCollectionControl = this;
            FIELDMENURowControl_onTab.Init(this.guiManager_, row, this.rowCollection_, this.documentControl_, this.readOnly_);
            (FIELDMENURowControl_onTab as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FIELDMENURowControl_onTab.OnLanguageChanged += new LanguageChanged(FIELDMENURowControl_onTab_OnLanguageChanged);
            FIELDMENURowControl_onTab.OnClose += new EventHandler(FIELDMENURowControl_onTab_OnClose);
            FIELDMENURowControl_onTab.OnAfterSave += new RowEventHandler(FIELDMENURowControl_onTab_OnAfterSave);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private bool FIELDPARAMMAPTabInited = false;
        /// <summary>
        /// The row must be a non-null FIELDMENU, because its FIELDPARAMMAPCollection is read
        /// through a cast. The grid gets its own layout file, built with the same separator rule as
        /// the list's file, along with its resources and the immediatelySave_ flag.
        /// </summary>
        private void InitFIELDPARAMMAPTab(IRow row)
        {
            FIELDPARAMMAPControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDPARAMMAPOnTab_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDPARAMMAPOnTab_" + this.documentControl_.Mode + "_.xml";
            this.FIELDPARAMMAPControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDPARAMMAPControlTab));
            this.FIELDPARAMMAPControl_onTab.TypeName = "FIELDPARAMMAP";
            this.FIELDPARAMMAPControl_onTab.Init(this.guiManager_, (row as FIELDMENU).FIELDPARAMMAPCollection, this.documentControl_, readOnly_, immediatelySave_);
            (this.FIELDPARAMMAPControl_onTab as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // The page is enabled only for a row that is not new. For a new synthetic row, the
            // IsNew of the row returned by GetLocalized(string.Empty) decides instead. For
            // example, a fresh non-synthetic row leaves the page disabled until OnAfterSave
            // enables it.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow source = row.GetLocalized(string.Empty);
                this.tabPageFIELDPARAMMAP.Enabled = !source.IsNew;
            }
            else
                this.tabPageFIELDPARAMMAP.Enabled = !row.IsNew;
            
            FIELDPARAMMAPTabInited = true;
        }

        /// <summary>
        /// Re-binds the already initialised grid to the new row's collection and applies the same
        /// enable rule, without repeating setup or handler attachment.
        /// </summary>
        private void ChangeFIELDPARAMMAPTab(IRow row)
        {
            this.FIELDPARAMMAPControl_onTab.ChangeRowCollection((row as FIELDMENU).FIELDPARAMMAPCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow source = row.GetLocalized(string.Empty);
                this.tabPageFIELDPARAMMAP.Enabled = !source.IsNew;
            }
            else
                this.tabPageFIELDPARAMMAP.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Re-binds the editor with the current ReadOnly value and reselects the first page, so
        /// each open starts on the row editor even if the parameter page was last shown.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            FIELDMENURowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = tabPageFIELDMENUControl;
        }

        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Caches the access entry for this collection type from
        /// documentControl_.AllowedCollections. If editing is not allowed, readOnly_ is switched
        /// on, and this method never switches it off. If there is no document control or no entry,
        /// the cache stays null, the lookup is retried on the next call, and the method returns
        /// false.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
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

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }



        #endregion

        #region InterfaceLocalize

        /// <summary>
        /// Holds the most recent parameters so that localization requested before the controls
        /// exist can be replayed by FDInitializeComponents.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Always records the parameters, but applies them only once the child controls have been
        /// created.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();

        }

        /// <summary>
        /// Passes the stored parameters to the three child controls and reapplies the resource
        /// texts of both tab pages.
        /// </summary>
        private void laterDoLocalize()
        {
            LocalizeParameters par = localizeParameters_in;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENUControlTab));
            this.FIELDMENUControl.Localize(par);
            resources.ApplyResources(this.tabPageFIELDMENUControl, "tabPageFIELDMENUControl");
            this.FIELDMENURowControl_onTab.Localize(par);
            this.FIELDPARAMMAPControl_onTab.Localize(par);
            resources.ApplyResources(this.tabPageFIELDPARAMMAP, "tabPageFIELDPARAMMAP");

        }

        #endregion

        #region RowCollectionControl Events


        /// <summary>
        /// Marks the row as new so that its first save completes the add. Add, edit and view all
        /// end the same way: the list is hidden, the tabs are shown and the editor gets focus.
        /// </summary>
        private void FIELDMENUControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            FIELDMENUControl.Visible = false;
            tabControlMain.Visible = true;
            FIELDMENURowControl_onTab.Focus();
        }

        private void FIELDMENUControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            FIELDMENUControl.Visible = false;
            tabControlMain.Visible = true;
            FIELDMENURowControl_onTab.Focus();
        }

        /// <summary>
        /// Uses the same flags as edit, so a save made from a viewed row is reported through
        /// FinishEdit.
        /// </summary>
        private void FIELDMENUControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            FIELDMENUControl.Visible = false;
            tabControlMain.Visible = true;
            FIELDMENURowControl_onTab.Focus();
        }

        #endregion


        #region FIELDMENUControlTab Events

        /// <summary>
        /// The list stays hidden after a save and returns only when the editor is closed. The first
        /// save of a new row also enables the parameter page.
        /// </summary>
        private void FIELDMENURowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {

            if (is_new)
            {
                tabPageFIELDPARAMMAP.Enabled = true;
                FIELDMENUControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FIELDMENUControl.FinishEdit(e.Row, DialogResult.OK);


        }

        /// <summary>
        /// “Æ©‚ÌÚ×Control‚Ì‚O‚É–ß‚è‚Ü‚·
        /// </summary>
        /// <param name="sender">“¯‹`</param>
        /// <param name="e">“¯‹`</param>
        private void FIELDMENURowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears all editing state and shows the list again. last_row is null from here until
            // another row is opened.
            last_row = null;
            is_new = false;
            is_edit = false;
            FIELDMENUControl.Visible = true;
            tabControlMain.Visible = false;
        }
        #endregion



        /// <summary>
        /// Runs the full setup the first time, or again whenever the grid reports that it is not
        /// initialised. Otherwise it only re-binds the grid to last_row's collection. In either
        /// case the grid is then reloaded and focused.
        /// </summary>
        private void tabPageFIELDPARAMMAP_Enter(object sender, EventArgs e)
        {
            if (FIELDPARAMMAPTabInited && FIELDPARAMMAPControl_onTab.Initialized)
                ChangeFIELDPARAMMAPTab(last_row);
            else
                InitFIELDPARAMMAPTab(last_row);
            this.FIELDPARAMMAPControl_onTab.ShowData(true);
            this.FIELDPARAMMAPControl_onTab.Focus();
        }
        /// <summary>
        /// Keeps the user on the row editor page when the editor says its row cannot be changed
        /// yet. This check is skipped until loading has finished.
        /// </summary>
        private void tabPageFIELDMENUControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!FIELDMENURowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Gives the new collection to the list and returns to list view, hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.FIELDMENUControl.ChangeRowCollection(rowCollection);
            FIELDMENUControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            FIELDMENUControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void FIELDMENURowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Clicking the tabs while the parameter page is selected runs the page's Enter logic
        /// again, re-binding and reloading its grid.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(this.tabPageFIELDPARAMMAP))
            {
                tabPageFIELDPARAMMAP_Enter(sender, e);
            }
        }

  }
}
