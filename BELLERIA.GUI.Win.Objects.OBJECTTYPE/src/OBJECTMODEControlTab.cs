/*
 * Hosts a grid of OBJECTMODE rows that, on an add, edit or view request from the grid, is hidden
 * and replaced by a tab control. The tab control's first page edits the chosen row, and its other
 * three pages show that row's STRUCTRESTRICTION, TYPEMENURESTRICT and METHODRESTRICTION
 * collections. FDInitializeComponents builds the controls once; ShowData then loads the grid
 * either on the calling thread or on a background worker, and OnEnd_Loading marks the control
 * loaded on the UI thread. The row editor is set up on the first request and rebound afterwards;
 * each child page is set up on its first entry and later rebound to last_row. Localization
 * requested before the controls exist is stored and replayed once they are built, and a save in
 * the editor completes the grid's pending add or edit.
 */
using System;
using System.Diagnostics;

using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;

using System.Xml.Serialization;
using System.Resources;

using BELLERIA.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

/// Типовой шаблон кода - генерируется автоматически
/// Коллекция элеменов:
/// ОБОЛОЧКА ОБЪЕКТА (OBJECTMODECollection)
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    using System.Windows.Forms;

    public partial class OBJECTMODEControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Passes nulls for both dependencies, so the constructor below takes the plain
        /// InitializeComponent branch and components_created stays false.
        /// </summary>
        public OBJECTMODEControlTab() : this(null, null) { }
        /// <summary>
        /// Конструктор для редактора
        /// </summary>
        /// <param name="guiObjectManager">guiObjectManager</param>
        public OBJECTMODEControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Stored before either branch runs, because InitializeComponent passes the
            // GUIObjectManager and DocumentControl properties into the constructors of the child
            // controls.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // At run time with a manager, the guarded builder creates and localizes the controls
            // once; in the designer or without a manager, only the layout is built.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent(); //IContainer
            }
        }

        /// <summary>
        /// Set once FDInitializeComponents has built the controls. InitFDControls and
        /// InitTabControls check it so the controls are not built twice, and doLocalize uses it to
        /// choose between applying now and deferring.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Holds the last parameters given to doLocalize, so a request made before the controls
        /// exist can be replayed by laterDoLocalize after they are built.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("OBJECTMODEControlTab - controls created");
                this.InitializeComponent();
                // Replays any localization requested before the controls existed, then localizes
                // again for the current culture.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // A language change in any of the five child controls is re-raised through
                // Control_OnLanguageChanged to this control's own subscribers.
                this.OBJECTMODEControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.OBJECTMODERowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.STRUCTRESTRICTIONControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.TYPEMENURESTRICTControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.METHODRESTRICTIONControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        /// <summary>
        /// Re-raises a child's language change as this control's own, keeping the child as sender.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Created at most once, because ShowData(false) starts a worker only while this is null,
        /// so repeated asynchronous calls before loading ends do not start a second load.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Set only in OnEnd_Loading on the UI thread. After that, ShowData just toggles
        /// visibility, and the first page's Validating check becomes active.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded { get { return loaded_; } }

        /// <summary>
        /// The parameterless form loads on the calling thread.
        /// </summary>
        public void ShowData() { ShowData(true); }
        public void ShowData(bool synchronized)
        {
            // When already loaded, this only returns to the grid view and hides any open row
            // editor.
            if (loaded_)
            {
                this.OBJECTMODEControl.Visible = true;
                this.tabControlMain.Visible = false;
            } 
            else if (synchronized)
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

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's cultures to the interface culture, so the localization that
            // InitFDControls runs on this thread uses it.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            this.InitFDControls();
        }

        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            // When reached from the background worker, Invoke reruns this method on the UI thread
            // and blocks until it ends, so the visibility and loaded_ changes happen on the UI
            // thread.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                this.OBJECTMODERowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // Announces this control as the active item only if it holds focus when loading
                // ends.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            if (!components_created)
                FDInitializeComponents();

            // Runs before the grid's Init because it may switch readOnly_ to true, and readOnly_
            // is passed to Init.
            checkAllows();

            // 24.12.2019 : SettingsFile идентификатор документа
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                    manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.OBJECTMODETabControl_" + documentControl_.Mode + "_.xml" :
                    manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.OBJECTMODETabControl_" + documentControl_.Mode + "_.xml";

            // The layout file set just above joins PathLayouts and a name containing
            // documentControl_.Mode with a single backslash between them. The grid then gets this
            // type's resources and is initialised on the whole collection with the
            // permission-adjusted readOnly_.
            this.OBJECTMODEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTMODEControlTab));
            this.OBJECTMODEControl.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);
            this.OBJECTMODEControl.OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);

            // 28.10.2015 - для контролов OBJECTMODE Collection, когда выступает в роли владельца для WORKPIECE : обработчики событий в винформ исходники
            this.OBJECTMODEControl.OnExternalStartAdd += new RowEventHandler(OBJECTMODEControl_OnExternalStartAdd);
            // Add, edit and view requests from the grid go to the handlers that swap the grid for
            // the tab editor.
            this.OBJECTMODEControl.OnExternalStartEdit += new RowEventHandler(OBJECTMODEControl_OnExternalStartEdit);
            this.OBJECTMODEControl.OnExternalStartView += new RowEventHandler(OBJECTMODEControl_OnExternalStartView);

            this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // Loads the grid; OnEnd_Loading then marks the whole control as loaded.
            this.OBJECTMODEControl.ShowData();

            // OnEnd_Loading runs while the lock on this instance is held. When it marshals through
            // Invoke, the lock is kept until the UI thread has finished.
            lock (this) {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Becomes true after InitTabControls sets up the row editor; from then on, add, edit and
        /// view requests only rebind it through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// The row last opened by an add, edit or view request. The child pages bind to its
        /// collections when entered, and closing the editor clears it.
        /// </summary>
        private IRow last_row = null;

        /// <summary>
        /// True after the first InitSTRUCTRESTRICTIONTab. The Enter handler then rebinds instead of
        /// calling Init again, which would also add another OnItemSelect subscription.
        /// </summary>
        private bool STRUCTRESTRICTIONTabInited = false;
        private void InitSTRUCTRESTRICTIONTab(IRow row)
        {
            // With PathLayouts "Layouts" the path becomes
            // "Layouts\OBJECTTYPE.STRUCTRESTRICTIONOnTab_" plus the mode plus "_.xml"; with
            // "Layouts\" the backslash is not doubled.
            STRUCTRESTRICTIONControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.STRUCTRESTRICTIONOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.STRUCTRESTRICTIONOnTab_" + documentControl_.Mode + "_.xml";

            STRUCTRESTRICTIONControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STRUCTRESTRICTIONControlTab));
            STRUCTRESTRICTIONControl_onTab.TypeName = "STRUCTRESTRICTION"; // 02.03.2020 для определения по типу иконки
            // The cast throws InvalidCastException unless the row is an OBJECTMODE; the page works
            // on that row's own STRUCTRESTRICTION collection.
            STRUCTRESTRICTIONControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTMODE)row).STRUCTRESTRICTIONCollection, documentControl_, readOnly_, immediatelySave_);
            STRUCTRESTRICTIONControl_onTab.OnItemSelect
                += new ActiveItemHandler(this.Piece_OnItemSelect);

            // The page is enabled only once the owning row is no longer new. For a new synthetic
            // row, the row returned by GetLocalized(String.Empty) is checked instead. A new row
            // keeps the page disabled until OnAfterSave enables it.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow non_loc_row = row.GetLocalized(String.Empty);
                tabPageSTRUCTRESTRICTION.Enabled = !non_loc_row.IsNew;
            } else tabPageSTRUCTRESTRICTION.Enabled = !row.IsNew;

            STRUCTRESTRICTIONTabInited = true;
        }

        private void ChangeSTRUCTRESTRICTIONTab(IRow row)
        {
            // Rebinds the already set-up page to another row's collection without changing its
            // layout file or event subscriptions, then applies the same enable rule as the Init
            // method.
            STRUCTRESTRICTIONControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTMODE)row).STRUCTRESTRICTIONCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow non_loc_row = row.GetLocalized(String.Empty);
                tabPageSTRUCTRESTRICTION.Enabled = !non_loc_row.IsNew;
            }
            else tabPageSTRUCTRESTRICTION.Enabled = !row.IsNew;
        }

        private bool TYPEMENURESTRICTTabInited = false;
        /// <summary>
        /// Follows the same steps and enable rule as InitSTRUCTRESTRICTIONTab, but uses the
        /// TYPEMENURESTRICT collection and layout file.
        /// </summary>
        private void InitTYPEMENURESTRICTTab(IRow row)
        {
            TYPEMENURESTRICTControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.TYPEMENURESTRICTOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.TYPEMENURESTRICTOnTab_" + documentControl_.Mode + "_.xml";

            TYPEMENURESTRICTControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTControlTab));
            TYPEMENURESTRICTControl_onTab.TypeName = "TYPEMENURESTRICT"; // 02.03.2020 для определения по типу иконки
            TYPEMENURESTRICTControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTMODE)row).TYPEMENURESTRICTCollection, documentControl_, readOnly_, immediatelySave_);
            TYPEMENURESTRICTControl_onTab.OnItemSelect
                += new ActiveItemHandler(this.Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow non_loc_row = row.GetLocalized(String.Empty);
                tabPageTYPEMENURESTRICT.Enabled = !non_loc_row.IsNew;
            } else tabPageTYPEMENURESTRICT.Enabled = !row.IsNew;

            TYPEMENURESTRICTTabInited = true;
        }

        private void ChangeTYPEMENURESTRICTTab(IRow row)
        {
            // Rebinding follows the same pattern as ChangeSTRUCTRESTRICTIONTab.
            TYPEMENURESTRICTControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTMODE)row).TYPEMENURESTRICTCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow non_loc_row = row.GetLocalized(String.Empty);
                tabPageTYPEMENURESTRICT.Enabled = !non_loc_row.IsNew;
            }
            else tabPageTYPEMENURESTRICT.Enabled = !row.IsNew;
        }

        private bool METHODRESTRICTIONTabInited = false;
        /// <summary>
        /// Follows the same steps and enable rule as InitSTRUCTRESTRICTIONTab, but uses the
        /// METHODRESTRICTION collection and layout file.
        /// </summary>
        private void InitMETHODRESTRICTIONTab(IRow row)
        {
            METHODRESTRICTIONControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.METHODRESTRICTIONOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.METHODRESTRICTIONOnTab_" + documentControl_.Mode + "_.xml";

            METHODRESTRICTIONControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(METHODRESTRICTIONControlTab));
            METHODRESTRICTIONControl_onTab.TypeName = "METHODRESTRICTION"; // 02.03.2020 для определения по типу иконки
            METHODRESTRICTIONControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTMODE)row).METHODRESTRICTIONCollection, documentControl_, readOnly_, immediatelySave_);
            METHODRESTRICTIONControl_onTab.OnItemSelect
                += new ActiveItemHandler(this.Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow non_loc_row = row.GetLocalized(String.Empty);
                tabPageMETHODRESTRICTION.Enabled = !non_loc_row.IsNew;
            } else tabPageMETHODRESTRICTION.Enabled = !row.IsNew;

            METHODRESTRICTIONTabInited = true;
        }

        private void ChangeMETHODRESTRICTIONTab(IRow row)
        {
            // Rebinding follows the same pattern as ChangeSTRUCTRESTRICTIONTab.
            METHODRESTRICTIONControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.OBJECTTYPE.OBJECTMODE)row).METHODRESTRICTIONCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow non_loc_row = row.GetLocalized(String.Empty);
                tabPageMETHODRESTRICTION.Enabled = !non_loc_row.IsNew;
            }
            else tabPageMETHODRESTRICTION.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Sets up the row editor the first time a row is opened. It repeats the control and
        /// permission checks of InitFDControls, since readOnly_ is passed to the editor.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            if (!components_created) FDInitializeComponents();

            checkAllows();

            OBJECTMODERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTMODEControlTab));
            OBJECTMODERowControl_onTab.ParentRowCollectionControl = this;
            OBJECTMODERowControl_onTab.Init(this.guiManager_, row, this.rowCollection_, this.documentControl_, this.readOnly_);
            OBJECTMODERowControl_onTab.OnItemSelect
                        += new ActiveItemHandler(this.Piece_OnItemSelect);
            OBJECTMODERowControl_onTab.OnLanguageChanged += new LanguageChanged(OBJECTMODERowControl_onTab_OnLanguageChanged);

            // Closing and saving in the editor drive the return to the grid and the completion of
            // the grid's pending add or edit.
            OBJECTMODERowControl_onTab.OnClose += new System.EventHandler(OBJECTMODERowControl_onTab_OnClose);
            OBJECTMODERowControl_onTab.OnAfterSave += new RowEventHandler(OBJECTMODERowControl_onTab_OnAfterSave);

            this.Localize(new LocalizeParameters(Application.CurrentCulture, /*force*/ false, /*recurse*/ true, /*reset*/ false, /*save_reset*/ true));

            tabControlsInited_ = true;

            // Marks the control loaded and shows the editor; from the UI thread this runs
            // directly.
            OnEnd_Loading();
        }

        /// <summary>
        /// A save after an add finishes the grid's add and enables the three child pages, which
        /// stayed disabled while the row was new. Any other save, including one after a view,
        /// finishes an edit.
        /// </summary>
        private void OBJECTMODERowControl_onTab_OnAfterSave(object sender, RowEventArgument e) {
            if (is_new)
            {
                this.tabPageSTRUCTRESTRICTION.Enabled = true;
                this.tabPageTYPEMENURESTRICT.Enabled = true;
                this.tabPageMETHODRESTRICTION.Enabled = true;

                this.OBJECTMODEControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else this.OBJECTMODEControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        /// <summary>
        /// Clears the editing state so the next request starts fresh, then swaps back to the grid.
        /// </summary>
        private void OBJECTMODERowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            this.last_row = null;
            is_new = false;
            is_edit = false;

            this.OBJECTMODEControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Reuses the built editor for another row with the current ReadOnly value and always
        /// returns to the first page. The child pages rebind to the new row when they are next
        /// entered.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            OBJECTMODERowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = this.tabPageOBJECTMODEControl;
        }

        /// <summary>
        /// Permissions for this collection, looked up from the document control once and cached; it
        /// stays null when there is no document control or no matching entry.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        this.currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Permissions can only tighten readOnly_: a read-only control stays
                        // read-only, and an editable one becomes read-only when AllowEdit is
                        // false.
                        if (!readOnly_)
                        {
                            readOnly_ = (!this.currentAllows.AllowEdit);
                        }
                    }
                }
            }
            // True when permissions were found, either now or in an earlier call.
            return currentAllows != null;
        }

        /// <summary>
        /// is_new decides in OnAfterSave whether the grid's add or its edit is finished; both flags
        /// are cleared when the editor closes.
        /// </summary>
        private bool is_new = false, is_edit = false;
        /// <summary>
        /// Records the row for the child pages, builds or rebinds the editor, then hides the grid,
        /// shows the tab control and focuses the editor.
        /// </summary>
        private void OBJECTMODEControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            this.OBJECTMODEControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.OBJECTMODERowControl_onTab.Focus();
        }

        /// <summary>
        /// Differs from the add handler only in marking an edit, so a later save finishes an edit
        /// in the grid.
        /// </summary>
        private void OBJECTMODEControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            this.OBJECTMODEControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.OBJECTMODERowControl_onTab.Focus();
        }

        /// <summary>
        /// Sets the same flags as an edit, so a save after viewing finishes an edit in the grid.
        /// </summary>
        private void OBJECTMODEControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            this.OBJECTMODEControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.OBJECTMODERowControl_onTab.Focus();
        }

        /// <summary>
        /// Passes a selection made in any child control up as this control's own selection.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Always stores the parameters but applies them now only if the controls exist; otherwise
        /// FDInitializeComponents applies them right after building.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Applies the stored parameters to each child control and reloads each tab page's
        /// resources from this type's resource set, so localizeParameters_in must already be set.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTMODEControlTab));

            this.OBJECTMODEControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageOBJECTMODEControl, "tabPageOBJECTMODEControl");
            this.OBJECTMODERowControl_onTab.Localize(localizeParameters_in);
            this.STRUCTRESTRICTIONControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageSTRUCTRESTRICTION, "tabPageSTRUCTRESTRICTION");
            this.TYPEMENURESTRICTControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageTYPEMENURESTRICT, "tabPageTYPEMENURESTRICT");
            this.METHODRESTRICTIONControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageMETHODRESTRICTION, "tabPageMETHODRESTRICTION");
        }

        /// <summary>
        /// Sets the page up on first entry, or again if its control reports it is not initialized,
        /// and otherwise rebinds it to last_row; it then reloads fully and takes focus.
        /// </summary>
        private void tabPageSTRUCTRESTRICTION_Enter(object sender, EventArgs e)
        {
            if (STRUCTRESTRICTIONTabInited && STRUCTRESTRICTIONControl_onTab.Initialized) ChangeSTRUCTRESTRICTIONTab(last_row);
            else InitSTRUCTRESTRICTIONTab(last_row);
            this.STRUCTRESTRICTIONControl_onTab.ShowData(true); // 08.02.2018 - активировать отображение, в данном случае полное, по вкладке, но можно синхронное если реализовано
            this.STRUCTRESTRICTIONControl_onTab.Focus();
        }

        /// <summary>
        /// Same flow as the STRUCTRESTRICTION page, for the TYPEMENURESTRICT collection.
        /// </summary>
        private void tabPageTYPEMENURESTRICT_Enter(object sender, EventArgs e)
        {
            if (TYPEMENURESTRICTTabInited && TYPEMENURESTRICTControl_onTab.Initialized) ChangeTYPEMENURESTRICTTab(last_row);
            else InitTYPEMENURESTRICTTab(last_row);
            this.TYPEMENURESTRICTControl_onTab.ShowData(true); // 08.02.2018 - активировать отображение, в данном случае полное, по вкладке, но можно синхронное если реализовано
            this.TYPEMENURESTRICTControl_onTab.Focus();
        }

        /// <summary>
        /// Same flow as the STRUCTRESTRICTION page, for the METHODRESTRICTION collection.
        /// </summary>
        private void tabPageMETHODRESTRICTION_Enter(object sender, EventArgs e)
        {
            if (METHODRESTRICTIONTabInited && METHODRESTRICTIONControl_onTab.Initialized) ChangeMETHODRESTRICTIONTab(last_row);
            else InitMETHODRESTRICTIONTab(last_row);
            this.METHODRESTRICTIONControl_onTab.ShowData(true); // 08.02.2018 - активировать отображение, в данном случае полное, по вкладке, но можно синхронное если реализовано
            this.METHODRESTRICTIONControl_onTab.Focus();
        }

        /// <summary>
        /// Nothing is checked before loading finishes. After that, the page cannot be left while
        /// the editor reports that the current row cannot be changed.
        /// </summary>
        private void tabPageOBJECTMODEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            // 26.03.2020 Для определения как следует остаться на вкладке при провале проверки полей
            if (!this.OBJECTMODERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Each click on a header reruns the matching Enter handler, so that child page rebinds and
        /// reloads on every click as well as on Enter. The first page has no branch here.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab.Equals(this.tabPageSTRUCTRESTRICTION))
            {
                tabPageSTRUCTRESTRICTION_Enter(sender, e);
            } else if (this.tabControlMain.SelectedTab.Equals(this.tabPageTYPEMENURESTRICT))
            {
                tabPageTYPEMENURESTRICT_Enter(sender, e);
            } else if (this.tabControlMain.SelectedTab.Equals(this.tabPageMETHODRESTRICTION))
            {
                tabPageMETHODRESTRICTION_Enter(sender, e);
            }
        }

        /// <summary>
        /// After the base class and the grid take the new collection, the view returns to the grid;
        /// last_row and the add and edit flags keep their values.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            OBJECTMODEControl.ChangeRowCollection(rowCollection);
            this.OBJECTMODEControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class handles the row; this control just returns to the grid view.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            this.OBJECTMODEControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Forwards the editor's language change the same way as Control_OnLanguageChanged.
        /// </summary>
        private void OBJECTMODERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
