/*
 * Hosts a list of type rows and a tabbed row editor in one control, showing only one of them at a
 * time: the list fills the control until it raises an add, edit or view request, which swaps in
 * the tab control, and closing the row editor swaps back. Loading goes through InitFDControls,
 * either on the calling thread or on a one-off BackgroundWorker, and ends in OnEnd_Loading, which
 * moves to the UI thread before marking the control loaded. The first tab edits the chosen row;
 * the other four show child collections of that row, are built the first time each is entered and
 * are pointed at the current row on later visits. last_row, is_new and is_edit carry the editing
 * state from the list's start events to the tab, save and close handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public partial class TypeListControlTab : RowCollectionControlBase
    {
		#region Fields
        /// <summary>
        /// Created by the first unsynchronized ShowData call and never cleared, so later
        /// unsynchronized calls before loading finishes do not start a second worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Signature used to re-enter OnEnd_Loading through Invoke when it is reached from a thread
		/// other than the UI thread.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Set once InitTabControls has wired the row editor; after that, start events only pass
		/// the new row to it through ChangeTabControls.
		/// </summary>
		private bool tabControlsInited_ = false;

		/// <summary>
		/// Row currently open in the tab control; the child tab Enter handlers read their
		/// collections from it, and OnClose resets it to null.
		/// </summary>
		private IRow last_row = null;
        /// <summary>
        /// Becomes true in OnEnd_Loading; until then ShowData keeps initializing and the row tab's
        /// Validating handler does nothing.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Permission entry cached by checkAllows; once it is found the lookup is not repeated.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True between an external add request and its first successful save; OnAfterSave uses it
        /// to choose between FinishAdd and FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        #endregion

		#region Constructor's
        /// <summary>
        /// Guards FDInitializeComponents so the designer controls and their event subscriptions are
        /// created only once, whichever init path gets there first.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept so that a localization requested before the
        /// controls exist can be applied as soon as they are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// One flag per child tab, set by its Init method, so that entering the tab again only
        /// re-points its control at the current row.
        /// </summary>
        private bool PartListTabInited = false;
        private bool TypeStatusesTabInited = false;
        private bool TypeModeTabInited = false;
        private bool TypeMethodsTabInited = false;
        public TypeListControlTab()
			:this(null,null)
		{}

		/// <summary>
		/// With a GUI object manager, builds the controls through FDInitializeComponents, which
		/// also localizes them and forwards their language events; without one, only the designer
		/// layout is created.
		/// </summary>
		public TypeListControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

            if (!this.DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
		}
        /// <summary>
        /// Builds the designer controls, applies any deferred localization, localizes with the
        /// current culture, and subscribes to the language event of all six child controls so it
        /// can be re-raised from this control.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("TypeListControlTab - controls created");

                InitializeComponent();

                if (localizeParameters_in != null) laterDoLocalize();

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                TypeListControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                TypeListRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                PartListControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                TypeStatusesControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                TypeModeControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                TypeMethodsControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        /// <summary>
        /// Re-raises a child control's language change as this control's own event.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        public bool Loaded
        {
            get { return loaded_; }
        }

		#region Methods
		/// <summary>
		/// Loads on the calling thread.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
        }

        /// <summary>
        /// When already loaded, this only shows the list again and hides the tab control. Before
        /// loading, true runs InitFDControls directly; false runs it on a BackgroundWorker and
        /// returns at once.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                TypeListControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
                InitFDControls();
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
        /// A worker thread does not carry the UI culture, so it is set here before any controls are
        /// built or localized on it.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Can be called from the worker thread, so it re-enters itself through Invoke on the UI
        /// thread; the visibility change, the loaded_ flag and the item-select event all happen
        /// there.
        /// </summary>
        private void OnEnd_Loading()
		{
			if(this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d, new object[]{});
			}
			else
			{
                TypeListRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
				if(Focused)
					Rise_OnItemSelect(new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
        }

        /// <summary>
        /// Full first-time load of the list part: ensure controls exist, read permissions (which
        /// can make readOnly_ true), set the layout file, initialize and show the list, then finish
        /// loading.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();

            // The layout path gets a backslash only when PathLayouts lacks one: for example
            // "D:\Layouts" and "D:\Layouts\" both give "D:\Layouts\FDTypeList.TypeListTabControl_"
            // + Mode + "_.xml", so each document mode has its own layout file.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.TypeListTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "FDTypeList.TypeListTabControl_" + documentControl_.Mode + "_.xml";

            TypeListControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeListControlTab));

            // The list is told to use an external row editor, so add, edit and view are reported
            // through the three events subscribed below instead of being handled inside the list.
            TypeListControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            ((IActiveItem)TypeListControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            TypeListControl.OnExternalStartAdd += new RowEventHandler(TypeListControl_OnExternalStartAdd);
            TypeListControl.OnExternalStartEdit += new RowEventHandler(TypeListControl_OnExternalStartEdit);
            TypeListControl.OnExternalStartView += new RowEventHandler(TypeListControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            TypeListControl.ShowData();

            // The lock on this instance is held around the call to finish loading.
            lock (this) { OnEnd_Loading(); }
        }

        /// <summary>
        /// First-time wiring of the row editor tab for the given row; later rows are passed through
        /// ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            // init controls :
            TypeListRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeListControlTab));
            TypeListRowControl_onTab.ParentRowCollectionControl = this;
            // The editor receives the owning collection and permissions together with the row;
            // ParentRowCollectionControl is set before Init.
            TypeListRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            ((IActiveItem)TypeListRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            TypeListRowControl_onTab.OnLanguageChanged += new LanguageChanged(TypeListRowControl_onTab_OnLanguageChanged);
            TypeListRowControl_onTab.OnClose += new EventHandler(TypeListRowControl_onTab_OnClose);
            TypeListRowControl_onTab.OnAfterSave += new RowEventHandler(TypeListRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // Set before OnEnd_Loading so a start event raised later takes the ChangeTabControls
            // path.
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Builds the parts tab the first time it is entered. The row is cast to TypeList to reach
        /// its PartListCollection, so it must be a TypeList.
        /// </summary>
        private void InitPartListTab(IRow row)
        {
            PartListControl_onTab.SettingsFile =
                manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "FDTypeList.PartListOnTab_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\" + "FDTypeList.PartListOnTab_" + documentControl_.Mode + "_.xml";

            PartListControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PartListControlTab));
            PartListControl_onTab.TypeName = "PartList";
            PartListControl_onTab.Init(guiManager_, ((TypeList)row).PartListCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)PartListControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // A row that is new but synthetic is judged by its localized counterpart: the tab is
            // enabled when that counterpart already exists. Any other new row keeps the tab
            // disabled until OnAfterSave enables it.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPagePartList.Enabled = !row_loc.IsNew;
            }
            else
                tabPagePartList.Enabled = !row.IsNew;

            PartListTabInited = true;
        }

        /// <summary>
        /// Later visits only replace the collection shown and apply the same enabling rule as
        /// InitPartListTab.
        /// </summary>
        private void ChangePartListTab(IRow row)
        {
            PartListControl_onTab.ChangeRowCollection(((TypeList)row).PartListCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPagePartList.Enabled = !row_loc.IsNew;
            }
            else
                tabPagePartList.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Same pattern as InitPartListTab, for the row's TypeStatusesCollection and its own layout
        /// file.
        /// </summary>
        private void InitTypeStatusesTab(IRow row)
        {
            TypeStatusesControl_onTab.SettingsFile =
                manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "FDTypeList.TypeStatusesOnTab_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\" + "FDTypeList.TypeStatusesOnTab_" + documentControl_.Mode + "_.xml";

            TypeStatusesControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeStatusesControlTab));
            TypeStatusesControl_onTab.TypeName = "TypeStatuses";
            TypeStatusesControl_onTab.Init(guiManager_, ((TypeList)row).TypeStatusesCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)TypeStatusesControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPageTypeStatuses.Enabled = !row_loc.IsNew;
            }
            else
                tabPageTypeStatuses.Enabled = !row.IsNew;

            TypeStatusesTabInited = true;
        }

        /// <summary>
        /// Re-points the statuses tab at the row's collection and reapplies the enabling rule.
        /// </summary>
        private void ChangeTypeStatusesTab(IRow row)
        {
            TypeStatusesControl_onTab.ChangeRowCollection(((TypeList)row).TypeStatusesCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPageTypeStatuses.Enabled = !row_loc.IsNew;
            }
            else
                tabPageTypeStatuses.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Same pattern as InitPartListTab, for the row's TypeModeCollection.
        /// </summary>
        private void InitTypeModeTab(IRow row)
        {
            TypeModeControl_onTab.SettingsFile =
                manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "FDTypeList.TypeModeOnTab_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\" + "FDTypeList.TypeModeOnTab_" + documentControl_.Mode + "_.xml";

            TypeModeControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeControlTab));
            TypeModeControl_onTab.TypeName = "TypeMode";
            TypeModeControl_onTab.Init(guiManager_, ((TypeList)row).TypeModeCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)TypeModeControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPageTypeMode.Enabled = !row_loc.IsNew;
            }
            else
                tabPageTypeMode.Enabled = !row.IsNew;

            TypeModeTabInited = true;
        }

        /// <summary>
        /// Re-points the mode tab at the row's collection and reapplies the enabling rule.
        /// </summary>
        private void ChangeTypeModeTab(IRow row)
        {
            TypeModeControl_onTab.ChangeRowCollection(((TypeList)row).TypeModeCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPageTypeMode.Enabled = !row_loc.IsNew;
            }
            else
                tabPageTypeMode.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Same pattern as InitPartListTab, for the row's TypeMethodsCollection.
        /// </summary>
        private void InitTypeMethodsTab(IRow row)
        {
            TypeMethodsControl_onTab.SettingsFile =
                manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "FDTypeList.TypeMethodsOnTab_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\" + "FDTypeList.TypeMethodsOnTab_" + documentControl_.Mode + "_.xml";

            TypeMethodsControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeMethodsControlTab));
            TypeMethodsControl_onTab.TypeName = "TypeMethods";
            TypeMethodsControl_onTab.Init(guiManager_, ((TypeList)row).TypeMethodsCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)TypeMethodsControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPageTypeMethods.Enabled = !row_loc.IsNew;
            }
            else
                tabPageTypeMethods.Enabled = !row.IsNew;

            TypeMethodsTabInited = true;
        }

        /// <summary>
        /// Re-points the methods tab at the row's collection and reapplies the enabling rule.
        /// </summary>
        private void ChangeTypeMethodsTab(IRow row)
        {
            TypeMethodsControl_onTab.ChangeRowCollection(((TypeList)row).TypeMethodsCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_loc = row.GetLocalized(string.Empty);
                tabPageTypeMethods.Enabled = !row_loc.IsNew;
            }
            else
                tabPageTypeMethods.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Passes the row to the already wired editor and returns to the editor tab, so a new row
        /// never opens on a child tab still showing the previous row's data.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            TypeListRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageTypeListControl;
        }

		/// <summary>
		/// Looks up permissions for this collection type the first time an entry exists and caches
		/// it. It can only turn readOnly_ on, never off; returns whether an entry is cached.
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
			if (currentAllows != null)
				return true;
			return false;
		}

        /// <summary>
        /// Re-raises selection changes from any child control as this control's own item-select
        /// event.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters in every case, but applies them only when the controls exist;
        /// otherwise FDInitializeComponents applies them after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
        /// <summary>
        /// Localizes each child control and reloads each tab page's resources, for example its
        /// caption, from this class's resource set.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeListControlTab));

            TypeListControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageTypeListControl, "tabPageTypeListControl");
            TypeListRowControl_onTab.Localize(localizeParameters_in);
            PartListControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPagePartList, "tabPagePartList");
            TypeStatusesControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageTypeStatuses, "tabPageTypeStatuses");
            TypeModeControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageTypeMode, "tabPageTypeMode");
            TypeMethodsControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageTypeMethods, "tabPageTypeMethods");
        }
        #endregion

        /// <summary>
        /// Opens the editor for a row the list has just started adding; is_new makes the next save
        /// call FinishAdd.
        /// </summary>
        private void TypeListControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // The list is hidden only after the editor is ready, so both are never shown together.
            TypeListControl.Visible = false;
            tabControlMain.Visible = true;

            TypeListRowControl_onTab.Focus();
        }

        /// <summary>
        /// Opens the editor for an existing row; saves then call FinishEdit.
        /// </summary>
        private void TypeListControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            TypeListControl.Visible = false;
            tabControlMain.Visible = true;

            TypeListRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same state as edit; whether the row can be changed is left to the editor's
        /// read-only setting.
        /// </summary>
        private void TypeListControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            TypeListControl.Visible = false;
            tabControlMain.Visible = true;

            TypeListRowControl_onTab.Focus();
        }

        /// <summary>
        /// After the first save of a new row its child tabs are enabled and the list is told to
        /// finish the add; is_new is then cleared so further saves of the same row finish as edits.
        /// </summary>
        private void TypeListRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                tabPagePartList.Enabled = true;
                tabPageTypeStatuses.Enabled = true;
                tabPageTypeMode.Enabled = true;
                tabPageTypeMethods.Enabled = true;

                TypeListControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                TypeListControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the editing state and returns to the list; the tab controls stay wired for the
        /// next row.
        /// </summary>
        private void TypeListRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            TypeListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Builds the parts tab on first entry, or re-points it when it was built and its control
        /// still reports Initialized, then shows the collection synchronously.
        /// </summary>
        private void tabPagePartList_Enter(object sender, EventArgs e)
        {
            if (PartListTabInited && PartListControl_onTab.Initialized)
                ChangePartListTab(last_row);
            else
                InitPartListTab(last_row);

            PartListControl_onTab.ShowData(true);
            PartListControl_onTab.Focus();

        }

        /// <summary>
        /// Same lazy build-or-repoint step for the statuses tab.
        /// </summary>
        private void tabPageTypeStatuses_Enter(object sender, EventArgs e)
        {
            if (TypeStatusesTabInited && TypeStatusesControl_onTab.Initialized)
                ChangeTypeStatusesTab(last_row);
            else
                InitTypeStatusesTab(last_row);

            TypeStatusesControl_onTab.ShowData(true);
            TypeStatusesControl_onTab.Focus();
        }

        /// <summary>
        /// Same lazy build-or-repoint step for the mode tab.
        /// </summary>
        private void tabPageTypeMode_Enter(object sender, EventArgs e)
        {
            if (TypeModeTabInited && TypeModeControl_onTab.Initialized)
                ChangeTypeModeTab(last_row);
            else
                InitTypeModeTab(last_row);

            TypeModeControl_onTab.ShowData(true);
            TypeModeControl_onTab.Focus();
        }

        /// <summary>
        /// Same lazy build-or-repoint step for the methods tab.
        /// </summary>
        private void tabPageTypeMethods_Enter(object sender, EventArgs e)
        {
            if (TypeMethodsTabInited && TypeMethodsControl_onTab.Initialized)
                ChangeTypeMethodsTab(last_row);
            else
                InitTypeMethodsTab(last_row);

            TypeMethodsControl_onTab.ShowData(true);
            TypeMethodsControl_onTab.Focus();
        }

        /// <summary>
        /// After loading, leaving the row editor tab is cancelled when the editor says the row
        /// cannot be changed, so the user stays on the editor.
        /// </summary>
        private void tabPageTypeListControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!TypeListRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        /// <summary>
        /// Clicking a tab header runs the Enter handler of the selected child tab again, refreshing
        /// it even when it was already selected; the row editor tab has no such branch.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPagePartList))
            {
                tabPagePartList_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageTypeStatuses))
            {
                tabPageTypeStatuses_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageTypeMode))
            {
                tabPageTypeMode_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageTypeMethods))
            {
                tabPageTypeMethods_Enter(sender, e);
            }
        }

        /// <summary>
        /// A new collection always returns the control to the list view, closing any open editor
        /// view without clearing last_row or the flags.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
           
            TypeListControl.ChangeRowCollection(rowCollection);
            TypeListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changing the row likewise returns to the list view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            TypeListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Re-raises the row editor's language change as this control's event.
        /// </summary>
        private void TypeListRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
