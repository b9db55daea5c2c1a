/*
 * Shows a GENERATOR_TARGET list and, in its place, a hidden tab control that edits one row. The
 * list appears first. When it raises an external add, edit or view request, the tab control
 * replaces it: the first page holds a row editor, and three more pages hold the row's
 * GENREFERENCE, GENCONTROLS and GENMANUALCODE collections. Child controls are created once, in
 * FDInitializeComponents. ShowData initialises the list either on the calling thread or on a
 * BackgroundWorker, and OnEnd_Loading brings completion back to the UI thread. Child pages are set
 * up on first entry and later only rebound to the row kept in last_row. Closing the editor brings
 * the list back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.GENPACKAGE;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.GENPACKAGE
{
    public partial class GENERATOR_TARGETControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless form used by the designer; with a null object manager the constructor
        /// takes the plain InitializeComponent path.
        /// </summary>
        public GENERATOR_TARGETControlTab()
            : this(null, null)
        {
        }

        public GENERATOR_TARGETControlTab (IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

            // Outside the designer and with a manager present, creation goes through the guarded
            // FDInitializeComponents, which also localizes and wires language events; otherwise
            // the controls are only laid out.
            if (!this.DesignMode && this.GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                // This path does not set components_created, so a later FDInitializeComponents
                // call would run InitializeComponent again.
                InitializeComponent();
            }
        }
        /// <summary>
        /// List of GENERATOR_TARGET rows; visible by default and swapped with tabControlMain
        /// whenever a row is opened or closed.
        /// </summary>
        private GENERATOR_TARGETControlOnTab GENERATOR_TARGETControl;

        /// <summary>
        /// Starts hidden (Visible = false in InitializeComponent) and is shown only while a row is
        /// being added, edited or viewed.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlMain;

        private System.Windows.Forms.TabPage tabPageGENERATOR_TARGETControl;

        private GENERATOR_TARGETRowControl GENERATOR_TARGETRowControl_onTab;

        private System.Windows.Forms.TabPage tabPageGENREFERENCE;

        private GENREFERENCEControlTab GENREFERENCEControl_onTab;

        private System.Windows.Forms.TabPage tabPageGENCONTROLS;

        private GENCONTROLSControlTab GENCONTROLSControl_onTab;

        private System.Windows.Forms.TabPage tabPageGENMANUALCODE;

        private GENMANUALCODEControlTab GENMANUALCODEControl_onTab;

        /// <summary>
        /// Used with Invoke so OnEnd_Loading can re-run itself on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Created at most once; the null check in ShowData stops a second asynchronous load from
        /// starting.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// False until the row editor has had its first Init; after that, start events call
        /// ChangeTabControls instead of InitTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row currently open in the editor; the child-page Enter handlers read it, so it must be
        /// set by a start event before any child page is entered.
        /// </summary>
        private IRow last_row = null;

        /// <summary>
        /// Set only after the first FDInitializeComponents has subscribed every language event;
        /// doLocalize uses it to decide whether to apply now or defer.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters received by doLocalize, kept so they can be applied once the controls
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Per-page flags; together with each child's Initialized property they choose between a
        /// full Init and a ChangeRowCollection on page entry.
        /// </summary>
        private bool GENREFERENCETabInited = false;
        private bool GENCONTROLSTabInited = false;
        private bool GENMANUALCODETabInited = false;

        /// <summary>
        /// Access rights for this collection, cached once found; stays null while no document
        /// control or matching entry exists, so checkAllows retries on the next call.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True between an add request and the first successful save; OnAfterSave uses it to pick
        /// FinishAdd or FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Set by OnEnd_Loading on the UI thread; ShowData then only switches visibility instead of
        /// initialising again.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded { get { return loaded_; } }

        /// <summary>
        /// Idempotent creation step: every init path calls it first, and only the first call builds
        /// and wires the controls.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("GENERATOR_TARGETControlTab - controls created");
                InitializeComponent();
                // Parameters that arrived through doLocalize before the controls existed were only
                // stored, so they are applied here.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                // components_created is still false at this point, so any doLocalize reached from
                // here only records its parameters.
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Each child's language change is re-raised from this control, so a listener has
                // to subscribe only to the tab control.
                GENERATOR_TARGETControl.OnLanguageChanged += Control_OnLanguageChanged;
                GENERATOR_TARGETRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                GENREFERENCEControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                GENCONTROLSControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                GENMANUALCODEControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                // Set last, after all subscriptions, so that a repeat call cannot
                // double-subscribe.
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized false, the list is initialised on a worker thread and Loaded stays
        /// false until OnEnd_Loading has run on the UI thread.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                // Already loaded: show the list again and hide any open row editor, without
                // initialising anything.
                GENERATOR_TARGETControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A second asynchronous call made while the first worker is pending or finished
                // does nothing here.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread, not the UI thread.
        /// </summary>
        private void init_worker_DoWork (object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread takes on the interface culture so that resource lookups made
            // during InitFDControls match the UI language.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Final step of both the list load and the editor setup; it may be reached from the worker
        /// thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            // Invoke is synchronous, so a worker caller waits until the UI thread has finished the
            // branch below.
            if (this.InvokeRequired)
            {
                this.Invoke (new OnEndHandler (OnEnd_Loading));
            }
            else
            {
                GENERATOR_TARGETRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // A selection event is raised only if this control holds focus, naming this
                // control as the active row collection control.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument (ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        /// <summary>
        /// Prepares the list: rights first, then layout file, Init, event wiring, localization and
        /// data, and finally OnEnd_Loading.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            // checkAllows runs before Init because it may switch readOnly_ to true, and Init
            // receives readOnly_. The layout path below adds a backslash only when PathLayouts
            // lacks one: "Layouts" with Mode X gives
            // "Layouts\GENPACKAGE.GENERATOR_TARGETTabControl_X_.xml", and "Layouts\" gives the
            // same path.
            checkAllows();
            // Calc settings file paths
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "GENPACKAGE.GENERATOR_TARGETTabControl_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\GENPACKAGE.GENERATOR_TARGETTabControl_" + this.documentControl_.Mode + "_.xml";

            GENERATOR_TARGETControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETControlTab));
            GENERATOR_TARGETControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            GENERATOR_TARGETControl.OnItemSelect += Piece_OnItemSelect;
            GENERATOR_TARGETControl.OnExternalStartAdd += new RowEventHandler(GENERATOR_TARGETControl_OnExternalStartAdd);
            GENERATOR_TARGETControl.OnExternalStartEdit += new RowEventHandler(GENERATOR_TARGETControl_OnExternalStartEdit);
            GENERATOR_TARGETControl.OnExternalStartView += new RowEventHandler(GENERATOR_TARGETControl_OnExternalStartView);
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            GENERATOR_TARGETControl.ShowData();
            // OnEnd_Loading is called while holding the monitor on this control.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// First-time setup of the row editor page for the row from the start event; later rows go
        /// through ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            GENERATOR_TARGETRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETControlTab));
            GENERATOR_TARGETRowControl_onTab.ParentRowCollectionControl = this;
            // The editor gets the row, this control's whole collection and the read-only flag as
            // narrowed by checkAllows.
            GENERATOR_TARGETRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, this.readOnly_);
            GENERATOR_TARGETRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
            GENERATOR_TARGETRowControl_onTab.OnLanguageChanged += GENERATOR_TARGETRowControl_onTab_OnLanguageChanged;
            GENERATOR_TARGETRowControl_onTab.OnClose += GENERATOR_TARGETRowControl_onTab_OnClose;
            GENERATOR_TARGETRowControl_onTab.OnAfterSave += GENERATOR_TARGETRowControl_onTab_OnAfterSave;
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // Marking the editor as set up makes later add, edit and view requests reuse it via
            // ChangeRow.
            tabControlsInited_ = true;
            // Also sets Loaded and shows the editor if the list load had not finished yet.
            OnEnd_Loading();
        }

        /// <summary>
        /// Called on first entry to the page; the row must be a GENERATOR_TARGET, otherwise the
        /// cast throws.
        /// </summary>
        private void InitGENREFERENCETab(IRow row)
        {
            // Calc settings file paths
            GENREFERENCEControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "GENPACKAGE.GENREFERENCEOnTab_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\GENPACKAGE.GENREFERENCEOnTab_" + this.documentControl_.Mode + "_.xml";

            // Init control using given row collection and access parameters
            GENREFERENCEControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENREFERENCEControlTab));
            GENREFERENCEControl_onTab.TypeName = "GENREFERENCE";
            // The child list edits the open row's own GENREFERENCE collection, using the same
            // read-only and immediate-save settings as this control.
            GENREFERENCEControl_onTab.Init(guiManager_, ((GENERATOR_TARGET)row).GENREFERENCECollection, this.documentControl_, readOnly_, immediatelySave_);
            GENREFERENCEControl_onTab.OnItemSelect += Piece_OnItemSelect;

            // A new row is normally disabled here; for a new synthetic row, the decision uses its
            // GetLocalized(string.Empty) counterpart instead. The page stays disabled until
            // OnAfterSave enables it after the first save.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageGENREFERENCE.Enabled = !r.IsNew;
            }
            else
                tabPageGENREFERENCE.Enabled = !row.IsNew;

            GENREFERENCETabInited = true;
        }
        /// <summary>
        /// Rebinds the already-initialised child list to another row's collection, with the same
        /// enabling rule as InitGENREFERENCETab.
        /// </summary>
        private void ChangeGENREFERENCETab(IRow row)
        {
            GENREFERENCEControl_onTab.ChangeRowCollection(((GENERATOR_TARGET)row).GENREFERENCECollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageGENREFERENCE.Enabled = !r.IsNew;
            }
            else
                tabPageGENREFERENCE.Enabled = !row.IsNew;
        }
        /// <summary>
        /// Same steps as InitGENREFERENCETab, bound to the row's GENCONTROLS collection and page.
        /// </summary>
        private void InitGENCONTROLSTab(IRow row)
        {
            // Calc settings file paths
            GENCONTROLSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "GENPACKAGE.GENCONTROLSOnTab_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\GENPACKAGE.GENCONTROLSOnTab_" + this.documentControl_.Mode + "_.xml";

            // Init control using given row collection and access parameters
            GENCONTROLSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENCONTROLSControlTab));
            GENCONTROLSControl_onTab.TypeName = "GENCONTROLS";
            GENCONTROLSControl_onTab.Init(guiManager_, ((GENERATOR_TARGET)row).GENCONTROLSCollection, this.documentControl_, readOnly_, immediatelySave_);
            GENCONTROLSControl_onTab.OnItemSelect += Piece_OnItemSelect;

            if (row.IsNew && row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageGENCONTROLS.Enabled = !r.IsNew;
            }
            else
                tabPageGENCONTROLS.Enabled = !row.IsNew;

            GENCONTROLSTabInited = true;
        }
        /// <summary>
        /// Rebinds the GENCONTROLS list to another row, using the same enabling rule.
        /// </summary>
        private void ChangeGENCONTROLSTab(IRow row)
        {
            GENCONTROLSControl_onTab.ChangeRowCollection(((GENERATOR_TARGET)row).GENCONTROLSCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageGENCONTROLS.Enabled = !r.IsNew;
            }
            else
                tabPageGENCONTROLS.Enabled = !row.IsNew;
        }
        /// <summary>
        /// Same steps as InitGENREFERENCETab, bound to the row's GENMANUALCODE collection and page.
        /// </summary>
        private void InitGENMANUALCODETab(IRow row)
        {
            // Calc settings file paths
            GENMANUALCODEControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "GENPACKAGE.GENMANUALCODEOnTab_" + this.documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\GENPACKAGE.GENMANUALCODEOnTab_" + this.documentControl_.Mode + "_.xml";

            // Init control using given row collection and access parameters
            GENMANUALCODEControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENMANUALCODEControlTab));
            GENMANUALCODEControl_onTab.TypeName = "GENMANUALCODE";
            GENMANUALCODEControl_onTab.Init(guiManager_, ((GENERATOR_TARGET)row).GENMANUALCODECollection, this.documentControl_, readOnly_, immediatelySave_);
            GENMANUALCODEControl_onTab.OnItemSelect += Piece_OnItemSelect;

            if (row.IsNew && row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageGENMANUALCODE.Enabled = !r.IsNew;
            }
            else
                tabPageGENMANUALCODE.Enabled = !row.IsNew;

            GENMANUALCODETabInited = true;
        }
        /// <summary>
        /// Rebinds the GENMANUALCODE list to another row, using the same enabling rule.
        /// </summary>
        private void ChangeGENMANUALCODETab(IRow row)
        {
            GENMANUALCODEControl_onTab.ChangeRowCollection(((GENERATOR_TARGET)row).GENMANUALCODECollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow r = row.GetLocalized(string.Empty);
                tabPageGENMANUALCODE.Enabled = !r.IsNew;
            }
            else
                tabPageGENMANUALCODE.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Reuses the set-up editor for a new row, passing the current ReadOnly value.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            GENERATOR_TARGETRowControl_onTab.ChangeRow(row, ReadOnly);
            // Forces the editor page to be selected, so a row never opens on the child page left
            // from the previous row.
            this.tabControlMain.SelectedTab = this.tabPageGENERATOR_TARGETControl;
        }

        /// <summary>
        /// Returns true only when rights for this collection were found. It can make readOnly_ true
        /// when AllowEdit is false, but never makes it false again.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = this.documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            // If editing is prohibited for this collection, set readonly = true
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

        /// <summary>
        /// Relays selection changes from the list, the editor and the child lists to this control's
        /// listeners.
        /// </summary>
        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #region Localize
        /// <summary>
        /// Stores the parameters every time; they are applied at once only if the controls exist,
        /// otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            this.localizeParameters_in = localizeParameters;

            if (components_created) 
                laterDoLocalize();
        }
        /// <summary>
        /// Uses the parameters last stored by doLocalize; it needs the controls, so it runs only
        /// after InitializeComponent.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETControlTab));

            // Each child localizes itself, and then the page captions are read from this control's
            // resources.
            this.GENERATOR_TARGETControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageGENERATOR_TARGETControl, "tabPageGENERATOR_TARGETControl");

            this.GENERATOR_TARGETRowControl_onTab.Localize(localizeParameters_in);

            this.GENREFERENCEControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageGENREFERENCE, "tabPageGENREFERENCE");

            this.GENCONTROLSControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageGENCONTROLS, "tabPageGENCONTROLS");

            this.GENMANUALCODEControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageGENMANUALCODE, "tabPageGENMANUALCODE");
        }
        #endregion // Localize

        #region GENERATOR_TARGETControl_FDEvent_Handlers

        #region GENERATOR_TARGETControl_OnExternalStartAdd_EditOrView
        /// <summary>
        /// Opens the row editor for a row being added; the row is kept for the child pages, and
        /// is_new makes the next save finish the add.
        /// </summary>
        void GENERATOR_TARGETControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            // Only the first request of any kind performs the full editor Init.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            // Hides the list and shows the tabs, which is reversed by OnClose, ChangeRow,
            // ChangeRowCollection or ShowData after loading.
            GENERATOR_TARGETControl.Visible = false;
            tabControlMain.Visible = true;
            GENERATOR_TARGETRowControl_onTab.Focus();
        }
        /// <summary>
        /// Opens an existing row; with is_new false, a save reports FinishEdit to the list.
        /// </summary>
        void GENERATOR_TARGETControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            GENERATOR_TARGETControl.Visible = false;
            tabControlMain.Visible = true;
            GENERATOR_TARGETRowControl_onTab.Focus();
        }
        /// <summary>
        /// Handled exactly like edit: same flags and same editor path, with any read-only limit
        /// coming from readOnly_.
        /// </summary>
        void GENERATOR_TARGETControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            GENERATOR_TARGETControl.Visible = false;
            tabControlMain.Visible = true;
            GENERATOR_TARGETRowControl_onTab.Focus();
        }
        #endregion // GENERATOR_TARGETControl_OnExternalStartAdd_EditOrView

        /// <summary>
        /// For a row that was being added, the first save enables the three child pages, which
        /// stayed disabled while the row was new.
        /// </summary>
        void GENERATOR_TARGETRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageGENREFERENCE.Enabled = true;
                tabPageGENCONTROLS.Enabled = true;
                tabPageGENMANUALCODE.Enabled = true;
                // The add is completed on the list, and is_new is cleared so any later save of the
                // same row goes through FinishEdit.
                GENERATOR_TARGETControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                GENERATOR_TARGETControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Drops the open row and the mode flags and returns to the list view.
        /// </summary>
        void GENERATOR_TARGETRowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            GENERATOR_TARGETControl.Visible = true;
            tabControlMain.Visible = false;
        }
        #endregion // GENERATOR_TARGETControl_FDEvent_Handlers

        #region GENREFERENCEControl_FDEvent_Handlers
        /// <summary>
        /// Requires last_row to be set; with null, both branches fail on the cast or on IsNew.
        /// </summary>
        private void tabPageGENREFERENCE_Enter (object sender, System.EventArgs e)
        {
            // The child's Initialized is checked too, so a child that is not (or no longer)
            // initialised gets a full Init rather than a rebind.
            if (GENREFERENCETabInited && GENREFERENCEControl_onTab.Initialized)
                ChangeGENREFERENCETab(last_row);
            else
                InitGENREFERENCETab(last_row);
            // Data is loaded synchronously each time the page is entered, so it always reflects
            // last_row.
            GENREFERENCEControl_onTab.ShowData(true);
            GENREFERENCEControl_onTab.Focus();
        }
        #endregion // GENREFERENCEControl_FDEvent_Handlers

        #region GENCONTROLSControl_FDEvent_Handlers
        /// <summary>
        /// Same pattern as the GENREFERENCE page, for the GENCONTROLS collection.
        /// </summary>
        private void tabPageGENCONTROLS_Enter (object sender, System.EventArgs e)
        {
            if (GENCONTROLSTabInited && GENCONTROLSControl_onTab.Initialized)
                ChangeGENCONTROLSTab(last_row);
            else
                InitGENCONTROLSTab(last_row);
            GENCONTROLSControl_onTab.ShowData(true);
            GENCONTROLSControl_onTab.Focus();
        }
        #endregion // GENCONTROLSControl_FDEvent_Handlers

        #region GENMANUALCODEControl_FDEvent_Handlers
        /// <summary>
        /// Same pattern as the GENREFERENCE page, for the GENMANUALCODE collection.
        /// </summary>
        private void tabPageGENMANUALCODE_Enter (object sender, System.EventArgs e)
        {
            if (GENMANUALCODETabInited && GENMANUALCODEControl_onTab.Initialized)
                ChangeGENMANUALCODETab(last_row);
            else
                InitGENMANUALCODETab(last_row);
            GENMANUALCODEControl_onTab.ShowData(true);
            GENMANUALCODEControl_onTab.Focus();
        }
        #endregion // GENMANUALCODEControl_FDEvent_Handlers

        /// <summary>
        /// Before loading, nothing is checked. Afterwards, if the editor refuses to change rows,
        /// cancelling keeps focus on the editor page.
        /// </summary>
        private void tabPageGENERATOR_TARGETControl_Validating (object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_)
                return;

            if (!GENERATOR_TARGETRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }
        /// <summary>
        /// A header click reruns the Enter handler of whichever child page is selected; clicking
        /// the editor page does nothing here.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (this.tabControlMain.SelectedTab.Equals(this.tabPageGENREFERENCE))
            {
                tabPageGENREFERENCE_Enter(sender, e);
            }
            else if (this.tabControlMain.SelectedTab.Equals(this.tabPageGENCONTROLS))
            {
                tabPageGENCONTROLS_Enter(sender, e);
            }
            else if (this.tabControlMain.SelectedTab.Equals(this.tabPageGENMANUALCODE))
            {
                tabPageGENMANUALCODE_Enter(sender, e);
            }
        }

        /// <summary>
        /// The new collection goes to the base and to the list, and any open editor is hidden;
        /// last_row and the flags are left as they are.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            GENERATOR_TARGETControl.ChangeRowCollection(rowCollection);
            GENERATOR_TARGETControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base receives the row; the view switches back to the list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            GENERATOR_TARGETControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Relays the editor's language change. It is also subscribed through
        /// Control_OnLanguageChanged, so each change is raised twice.
        /// </summary>
        private void GENERATOR_TARGETRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
