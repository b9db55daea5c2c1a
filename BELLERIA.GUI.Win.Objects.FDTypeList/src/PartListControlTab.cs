/*
 * Shows a PartList row collection in a grid and, when the grid asks for an external add, edit or
 * view, hides the grid and shows a tab control for that row. The tabs hold a row editor, the row's
 * field collection and its methods collection. Child controls are set up in stages.
 * FDInitializeComponents builds them once, InitFDControls prepares the grid, InitTabControls
 * prepares the row editor on the first external start, and each sub-tab is initialized on first
 * entry and afterwards only switched to the current row's collection. The fields last_row, is_new
 * and is_edit carry the row being edited from the grid's start events to the tab-entry and
 * after-save handlers. Localization requests that arrive before the child controls exist are
 * stored and applied once they are created.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public partial class PartListControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless constructor; with a null manager it takes the designer-only path of the
        /// main constructor.
        /// </summary>
        public PartListControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Idempotent setup guarded by components_created, so InitFDControls, InitTabControls and
        /// the constructor can all call it in any order.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("PartListControlTab - controls created");
                InitializeComponent();
                // A doLocalize call that came before the controls existed only stored its
                // parameters; they are applied here now that there are controls to localize.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false)); //   основные языковые установки    
                // Language changes in any child control are forwarded through
                // Control_OnLanguageChanged to this control's own subscribers.
                PartListControl.OnLanguageChanged += new global::BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                PartListRowControl_onTab.OnLanguageChanged += new global::BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                PartListFieldControl_onTab.OnLanguageChanged += new global::BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                PartMethodsControl_onTab.OnLanguageChanged += new global::BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        /// <summary>
        /// события языков
        /// </summary>
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            // Re-raises a child's language change with the child as sender.
            Rise_OnLanguageChanged(sender, e);
        }

        public PartListControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Full setup runs only with a manager outside design mode; the else path builds just
            // the designer layout, without setting components_created or hooking the language
            // events.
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
        /// Created at most once by ShowData(false); it is never reset, so a second asynchronous
        /// request while loading does not start another load.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row most recently handed over by the grid's add, edit or view event; the sub-tabs read
        /// their collections from it, and closing the editor sets it back to null.
        /// </summary>
        private IRow last_row = null;
        private bool components_created = false;
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Set after the first Init of each sub-tab; later entries only swap the collection,
        /// provided the child also reports itself Initialized.
        /// </summary>
        private bool PartListFieldTabInited = false;
        private bool PartMethodsTabInited = false;

        public bool Loaded { get { return loaded_; } }
        private bool loaded_ = false;

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// If already loaded, this only switches back to the grid view. Otherwise it loads now on
        /// the calling thread, or, when synchronized is false, hands the load to a background
        /// worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                PartListControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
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
        /// The control work still runs on the UI thread: InitFDControls is marshalled through
        /// Invoke when called off-thread, so the worker only sets cultures and waits.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not inherit the interface culture, so it is set there as
            // well.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            if (InvokeRequired)
                Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }

        private GUIRowCollectionAccess currentAllows = null;
        private bool is_new = false;
        private bool is_edit = false;
        public delegate void OnEndHandler();

        /// <summary>
        /// Re-invokes itself on the UI thread if needed. It then marks the control loaded and
        /// announces it as the active item if it currently has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);

                Invoke(c);
            }
            else
            {
                PartListRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Builds the layout settings file name from the layouts path and the document mode, adding
        /// a backslash only when the path lacks one. For example, a path "Layouts" and a mode
        /// "Edit" give "Layouts\FDTypeList.PartListTabControl_Edit_.xml". The grid is initialized
        /// and wired to the external start events before ShowData fills it.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.PartListTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDTypeList.PartListTabControl_" + documentControl_.Mode + "_.xml";
            PartListControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PartListControlTab));
            PartListControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            PartListControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            PartListControl.OnExternalStartAdd += new RowEventHandler(PartListControl_OnExternalStartAdd);
            PartListControl.OnExternalStartEdit += new RowEventHandler(PartListControl_OnExternalStartEdit);
            PartListControl.OnExternalStartView += new RowEventHandler(PartListControl_OnExternalStartView);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            PartListControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs once, on the first external add, edit or view. The event subscriptions made here
        /// are therefore not repeated, and later rows go through ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            PartListRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PartListControlTab));
            PartListRowControl_onTab.ParentRowCollectionControl = this;
            PartListRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            PartListRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            PartListRowControl_onTab.OnLanguageChanged += new global::BELLERIA.GUI.GUIEvents.LanguageChanged(PartListRowControl_onTab_OnLanguageChanged);
            PartListRowControl_onTab.OnClose += new EventHandler(PartListRowControl_onTab_OnClose);
            PartListRowControl_onTab.OnAfterSave += new RowEventHandler(PartListRowControl_onTab_OnAfterSave);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// The tab is enabled only once the row is no longer new. For a new synthetic row, the row
        /// returned by GetLocalized is checked instead, so a synthetic wrapper over an already
        /// saved row still allows editing fields.
        /// </summary>
        private void InitPartListFieldTab(IRow row)
        {
            PartListFieldControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.PartListFieldOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDTypeList.PartListFieldOnTab_" + documentControl_.Mode + "_.xml";
            PartListFieldControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PartListFieldControlTab));
            PartListFieldControl_onTab.TypeName = "PartListField";
            PartListFieldControl_onTab.Init(guiManager_, ((PartList)row).PartListFieldCollection, documentControl_, readOnly_, immediatelySave_);
            PartListFieldControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow l = row.GetLocalized(string.Empty);
                tabPagePartListField.Enabled = !l.IsNew;
            }
            else
                tabPagePartListField.Enabled = !row.IsNew;
            PartListFieldTabInited = true;
        }

        /// <summary>
        /// Same enable rule as InitPartListFieldTab, but it only swaps the grid's collection
        /// instead of repeating settings, resources and event wiring.
        /// </summary>
        private void ChangePartListFieldTab(IRow row)
        {
            PartListFieldControl_onTab.ChangeRowCollection(((PartList)row).PartListFieldCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow l = row.GetLocalized(string.Empty);
                tabPagePartListField.Enabled = !l.IsNew;
            }
            else
                tabPagePartListField.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Mirrors InitPartListFieldTab for the methods collection, with its own settings file and
        /// the same enable rule.
        /// </summary>
        private void InitPartMethodsTab(IRow row)
        {
            PartMethodsControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.PartMethodsOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDTypeList.PartMethodsOnTab_" + documentControl_.Mode + "_.xml";
            PartMethodsControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PartMethodsControlTab));
            PartMethodsControl_onTab.TypeName = "PartMethods";
            PartMethodsControl_onTab.Init(guiManager_, ((PartList)row).PartMethodsCollection, documentControl_, readOnly_, immediatelySave_);
            PartMethodsControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow l = row.GetLocalized(string.Empty);
                tabPagePartMethods.Enabled = !l.IsNew;
            }
            else
                tabPagePartMethods.Enabled = !row.IsNew;
            PartMethodsTabInited = true;
        }

        private void ChangePartMethodsTab(IRow row)
        {
            PartMethodsControl_onTab.ChangeRowCollection(((PartList)row).PartMethodsCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow l = row.GetLocalized(string.Empty);
                tabPagePartMethods.Enabled = !l.IsNew;
            }
            else
                tabPagePartMethods.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Reuses the already initialized row editor for a new row and always returns to the first
        /// tab, so a newly opened row starts on its main page.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            PartListRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPagePartListControl;
        }

        /// <summary>
        /// Looks up edit permissions once and caches them in currentAllows. If editing is not
        /// allowed, readOnly_ becomes true; this code never sets it back to false. The result tells
        /// whether permissions were found, and callers here ignore it.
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
            else
                return false;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Only stores the parameters when the child controls do not exist yet;
        /// FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }
        /// <summary>
        /// Localizes each child with the stored parameters and loads each tab page's text from this
        /// control's resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PartListControlTab));
            PartListControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPagePartListControl, "tabPagePartListControl");
            PartListRowControl_onTab.Localize(localizeParameters_in);
            PartListFieldControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPagePartListField, "tabPagePartListField");
            PartMethodsControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPagePartMethods, "tabPagePartMethods");
        }

        /// <summary>
        /// Records the row as new, shows it in the tab editor (initializing the editor on first
        /// use), swaps the grid for the tabs and focuses the editor.
        /// </summary>
        private void PartListControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            PartListControl.Visible = false;
            tabControlMain.Visible = true;
            PartListRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same flow as an add, but marks the row as edited, so a later save finishes an edit in
        /// the grid.
        /// </summary>
        private void PartListControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            PartListControl.Visible = false;
            tabControlMain.Visible = true;
            PartListRowControl_onTab.Focus();
        }

        /// <summary>
        /// Handled exactly like an edit; any read-only display comes from the editor's own
        /// settings, not from this handler.
        /// </summary>
        private void PartListControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            PartListControl.Visible = false;
            tabControlMain.Visible = true;
            PartListRowControl_onTab.Focus();
        }

        /// <summary>
        /// Each entry reloads the fields tab from last_row, so switching rows in the editor is
        /// reflected the next time the tab is opened.
        /// </summary>
        private void tabPagePartListField_Enter(object sender, EventArgs e)
        {
            if (PartListFieldTabInited && PartListFieldControl_onTab.Initialized)
                ChangePartListFieldTab(last_row);
            else
                InitPartListFieldTab(last_row);
            PartListFieldControl_onTab.ShowData(true);
            PartListFieldControl_onTab.Focus();
        }

        /// <summary>
        /// Each entry reloads the methods tab from last_row, in the same way as the fields tab.
        /// </summary>
        private void tabPagePartMethods_Enter(object sender, EventArgs e)
        {
            if (PartMethodsTabInited && PartMethodsControl_onTab.Initialized)
                ChangePartMethodsTab(last_row);
            else
                InitPartMethodsTab(last_row);
            PartMethodsControl_onTab.ShowData(true);
            PartMethodsControl_onTab.Focus();
        }

        /// <summary>
        /// Before loading finishes, leaving the first page is always allowed. Afterwards it is
        /// cancelled whenever the row editor reports that the row cannot be changed yet.
        /// </summary>
        private void tabPagePartListControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;
            if (!PartListRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// A click on the tab strip runs the enter handler of the selected page again, so the
        /// sub-tab is refreshed even when its Enter event does not fire.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPagePartListField))
            {
                tabPagePartListField_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPagePartMethods))
            {
                tabPagePartMethods_Enter(sender, e);
            }
        }

        /// <summary>
        /// A new collection always resets the view to the grid and discards the tab view.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            PartListControl.ChangeRowCollection(rowCollection);
            PartListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changing the row likewise returns to the grid view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            PartListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void PartListRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// The first save of a new row completes the grid's pending add and enables the sub-tabs,
        /// which stayed disabled while the row was unsaved. Clearing is_new makes later saves of
        /// the same row finish as edits.
        /// </summary>
        private void PartListRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPagePartListField.Enabled = true;
                tabPagePartMethods.Enabled = true;
                PartListControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else
                PartListControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Closing the editor clears the per-row state and shows the grid again; it does not call
        /// FinishAdd or FinishEdit on the grid.
        /// </summary>
        private void PartListRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            PartListControl.Visible = true;
            tabControlMain.Visible = false;
        }
    }
}
