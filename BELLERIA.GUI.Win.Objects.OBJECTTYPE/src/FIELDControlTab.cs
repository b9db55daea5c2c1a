/*
 * Shows a list of FIELD rows in a grid. When the grid asks for an external add, edit or view, the
 * grid is swapped for a tab control. Its first page edits the chosen row, and each of its other
 * nine pages shows one child collection of that row. Loading goes through ShowData, either on the
 * caller's thread or on a BackgroundWorker that marshals back to the UI thread, then through
 * InitFDControls and OnEnd_Loading, which sets loaded_. Child tabs are built the first time they
 * are entered and afterwards only pointed at the current row's collections. Item-selection and
 * language-change events from the child controls are raised again as this control's own events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Контрол FIELDControlTabControl, предназначен для отображения табличного представления списка объектов
    /// и взаимодействия с базой данных
    /// </summary>
    public class FIELDControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless delegate used to marshal work onto the UI thread, both for the worker's
        /// Invoke in init_worker_DoWork and for OnEnd_Loading's BeginInvoke to itself.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Created on the first asynchronous ShowData and never reset here, so later asynchronous
        /// calls while it exists start no second load.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Becomes true after InitTabControls has run once. From then on, opening another row goes
        /// through ChangeTabControls, so the row editor's events are not subscribed again.
        /// </summary>
        bool tabControlsInited_ = false;

        /// <summary>
        ///Кодовый конструктор класса
        /// </summary>
        public FIELDControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        ///Конструктор класса с параметрами(Локальный класс контроллера и родительский ДатаСет)
        /// </summary>
        /// <param name="guiObjectManager">Локальный класс контроллера</param>
        /// <param name="documentControl">Родительский ДатаСет</param>
        public FIELDControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both values are stored before any components are built, because InitializeComponent
            // passes GUIObjectManager and DocumentControl into the constructors of every child
            // control.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // With a manager present, the guarded FDInitializeComponents path builds the controls
            // and wires language events. The parameterless constructor passes nulls and only gets
            // the bare designer layout.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                // The designer path builds the layout without localization or event wiring.
                // components_created stays false, so a later FDInitializeComponents call would run
                // InitializeComponent a second time.
                InitializeComponent();

            }

        }

        /// <summary>
        /// The FIELD row currently open in the tab editor. Each child tab's Init/Change method
        /// reads its child collection from this row. It is set by the three ExternalStart handlers
        /// and cleared on close.
        /// </summary>
        private BLL.Document.IRow last_row = null;
        /// <summary>
        /// Guard that lets FDInitializeComponents be called from the constructor, InitFDControls
        /// and InitTabControls while building controls and subscribing language handlers only once.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Last parameters passed to doLocalize. They are kept so that localization requested
        /// before the child controls exist can be replayed by FDInitializeComponents once they do.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Idempotent setup. It builds the designer controls, replays any pending localization,
        /// localizes with the current culture, and routes the language-change event of the grid,
        /// the row editor and all nine child controls into Control_OnLanguageChanged.
        /// </summary>
        private void FDInitializeComponents()
        {
            // Without this check, a second call would create a fresh set of child controls and add
            // more language handlers.
            if (!components_created)
            {
                Debug.WriteLine("FIELDControlTab - controls created");

                // InitializeComponent must run before laterDoLocalize and before the subscriptions
                // below, since both dereference the child controls it creates.
                InitializeComponent();

                // A non-null value means doLocalize was called earlier while components_created
                // was false. Its parameters are applied now that the controls exist.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                //Локализуем контрол
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Every one of these subscriptions funnels into the same forwarder, so a language
                // change in any child surfaces as this control's event, with the child as sender.
                FIELDControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDMENUControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDVALIDATORControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDSRCDEFControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FldExtendersControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDEVENTSControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDFILTERGROUPControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDUIEVENTSControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FLDDEFAULTControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELD_BACKREFControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                // Set only after all subscriptions, so an exception above leaves the flag false
                // and a later call retries the whole setup.
                components_created = true;
            }
        }

        /// <summary>
        /// Passes the original sender and argument upward unchanged, so listeners can tell which
        /// child switched language.
        /// </summary>
        void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Read-only view of loaded_, which OnEnd_Loading sets only on the UI thread.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// Convenience overload that loads on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only switches back to the grid view. Before that, it loads either on
        /// the caller's thread or once on a background worker, depending on synchronized.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                // The grid and tabControlMain fill the same area, so showing one always hides the
                // other here.
                FIELDControl.Visible = true;
                tabControlMain.Visible = false;

            }
            else
                if (synchronized)
                {
                    // Runs the whole load on the caller's thread. OnEnd_Loading then sets loaded_
                    // directly when called from the UI thread.
                    InitFDControls();

                }
                else
                {
                    // A second asynchronous call before loading finishes does nothing, because the
                    // worker already exists.
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread. Once the control has a handle, the
        /// controls are built on the UI thread, unless a synchronous ShowData has loaded them.
        /// </summary>
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A thread-pool thread does not take the interface culture, so it is copied here
            // before any localization code runs on this thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // When InvokeRequired is false, InitFDControls is called directly on this worker
            // thread.
            if (InvokeRequired) Invoke(new OnEndHandler(delegate { if (!loaded_) InitFDControls(); })); else InitFDControls();
        }

        /// <summary>
        /// True once OnEnd_Loading has run on the UI thread. ShowData checks it, the delegate in
        /// init_worker_DoWork checks it, and tabPageFIELDControl_Validating checks it.
        /// </summary>
        bool loaded_ = false;

        /// <summary>
        /// Finishes a load: it shows the row editor control, marks the control loaded, repaints,
        /// and announces this control as the active item if it has focus. Off the UI thread it
        /// re-queues itself.
        /// </summary>
        void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                // BeginInvoke does not wait: the worker releases the lock while the visibility
                // change and the loaded_ flag are set on the UI thread.
                OnEndHandler delg = new OnEndHandler(OnEnd_Loading);
                BeginInvoke(delg);

            }
            else
            {
                // This only makes the editor control visible inside its page. The page itself
                // stays hidden until tabControlMain is shown by an ExternalStart handler.
                FIELDRowControl_onTab.Visible = true;
                loaded_ = true;

                this.Refresh();

                // Only a focused control reports itself, typed as IRowCollectionControl, so a
                // background load does not steal the active-item selection.
                if (this.Focused)
                    Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }

        }

        /// <summary>
        /// Main load sequence. Each step depends on the previous one: controls exist, access rights
        /// may force read-only, the layout file is chosen, the grid is initialized and wired,
        /// localized and filled, and finally loading is marked complete.
        /// </summary>
        private void InitFDControls()
        {

            // Normally a no-op, because the constructor with a manager already ran it. It covers
            // the case where components were not yet created.
            FDInitializeComponents();

            // Must come before FIELDControl.Init, because it can switch readOnly_ to true, and
            // that value is passed to the grid.
            checkAllows();

            // The layout file name joins PathLayouts, the type prefix and documentControl_.Mode,
            // adding a backslash only when one is missing. For example, PathLayouts "L" or "L\\"
            // with a Mode that prints as "View" both give
            // "L\\OBJECTTYPE.FIELDTabControl_View_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDTabControl_" + documentControl_.Mode + "_.xml";

            // The grid receives a resource manager over FIELDControlTab's resources, not over its
            // own type.
            FIELDControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDControlTab));
            
            // The trailing true is a fixed flag passed on every load, while readOnly_ reflects the
            // checkAllows result from above.
            FIELDControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            
            ((IActiveItem)FIELDControl).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //subscribe to event for adding and editing in the same tab
            FIELDControl.OnExternalStartAdd += new RowEventHandler(FIELDControl_OnExternalStartAdd);
            // These three events replace the grid's own row dialog, as the designer sets
            // ExternalRowEditor on FIELDControl. Each one opens the tab editor for the chosen row.
            FIELDControl.OnExternalStartEdit += new RowEventHandler(FIELDControl_OnExternalStartEdit);
            // View is routed like edit, through the same tab editor, with the same flags set by
            // its handler.
            FIELDControl.OnExternalStartView += new RowEventHandler(FIELDControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // The grid is filled before OnEnd_Loading, so data is present by the time loaded_
            // becomes true.
            FIELDControl.ShowData();

            // OnEnd_Loading may call BeginInvoke, which does not wait on the UI thread, so this
            // lock is not held while the UI thread is needed.
            lock (this)
            {
                // On the UI thread, OnEnd_Loading runs inside the lock. From the worker it only
                // posts itself and returns.
                OnEnd_Loading();

            }
        }

        /// <summary>
        /// One-time setup of the row editor on the first tab page, for the first row the grid hands
        /// over. Later rows use ChangeTabControls instead.
        /// </summary>
        private void InitTabControls(BLL.Document.IRow row)
        {

            // Usually already done. The guard inside makes this call harmless.
            FDInitializeComponents();

            // This refreshes readOnly_ before it is passed to the row editor's Init.
            checkAllows();

            //Инициализируем контрол
            FIELDRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDControlTab));
            // The editor gets a back-reference to this control before Init, so Init can see its
            // parent collection control.
            FIELDRowControl_onTab.ParentRowCollectionControl = this;
            // The editor is bound to both the row and its collection, and gets the current
            // read-only flag.
            FIELDRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)FIELDRowControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Added once, guarded by tabControlsInited_. It forwards the editor's language change
            // in the same way as the subscription made in FDInitializeComponents.
            FIELDRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(FIELDRowControl_onTab_OnLanguageChanged);
            // Close returns to the grid, and save finishes the add or edit in the grid. The
            // handlers below rely on is_new and last_row set by the ExternalStart handlers.
            FIELDRowControl_onTab.OnClose += new EventHandler(FIELDRowControl_onTab_OnClose);
            FIELDRowControl_onTab.OnAfterSave += new RowEventHandler(FIELDRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // Set before OnEnd_Loading, so any handler reacting to that call sees the tab editor
            // as built.
            tabControlsInited_ = true;

            // Called again here so the row editor control is made visible and the active-item
            // event can fire for this control.
            OnEnd_Loading();

        }

    #region OnTab controls
        
    #region FIELDMENUControl_onTab 

    /// <summary>
    /// Records whether InitFIELDMENUTab has run. The Enter handler also checks the child's own
    /// Initialized flag before choosing Change over Init.
    /// </summary>
    bool FIELDMENUTabInited = false;

        /// <summary>
        /// First-time setup of the FIELDMENU tab. It picks the layout file, resources, type name
        /// and the parent row's FIELDMENUCollection. The direct cast to FIELD throws
        /// InvalidCastException for any other row type.
        /// </summary>
        private void InitFIELDMENUTab(BLL.Document.IRow row)
        {

            // The same path rule as the main layout file, with the FIELDMENUOnTab prefix, for
            // example "L\\OBJECTTYPE.FIELDMENUOnTab_View_.xml".
            FIELDMENUControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDMENUOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDMENUOnTab_" + documentControl_.Mode + "_.xml";
            FIELDMENUControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENUControlTab));

            FIELDMENUControl_onTab.TypeName = "FIELDMENU";
            // immediatelySave_ is passed to the child grid so it follows this control's save
            // behaviour. readOnly_ is the value after checkAllows.
            FIELDMENUControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDMENUCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FIELDMENUControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // For a new synthetic row, the enabled state follows the row returned by
                // GetLocalized rather than the synthetic row itself.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                // Child rows of an unsaved parent cannot be edited through this tab.
                // FIELDRowControl_onTab_OnAfterSave re-enables all child pages after the first
                // save.
                tabPageFIELDMENU.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDMENU.Enabled = !row.IsNew;

            // After this is set, entering the tab only repoints the existing child control.
            FIELDMENUTabInited = true;
        }

        /// <summary>
        /// Repoints an already-built FIELDMENU tab at another parent row's collection and
        /// re-applies the new-parent rule. The layout and resources stay as set by Init.
        /// </summary>
        private void ChangeFIELDMENUTab(BLL.Document.IRow row)
        {
            // Uses the same cast as Init, so the row must be a FIELD.
            FIELDMENUControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDMENUCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // Same synthetic-row rule as in InitFIELDMENUTab, re-evaluated for the new row.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                // The tab is disabled while the parent has not been saved.
                tabPageFIELDMENU.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDMENU.Enabled = !row.IsNew;
        }
            #endregion FIELDMENUControl_onTab  
    #region FIELDVALIDATORControl_onTab 

    /// <summary>
    /// Records whether InitFIELDVALIDATORTab has run.
    /// </summary>
    bool FIELDVALIDATORTabInited = false;

        /// <summary>
        /// First-time setup of the FIELDVALIDATOR tab from the parent row's
        /// FIELDVALIDATORCollection. It follows the same steps as the FIELDMENU tab.
        /// </summary>
        private void InitFIELDVALIDATORTab(BLL.Document.IRow row)
        {

            // The layout file uses the FIELDVALIDATOROnTab prefix, with a backslash added only
            // when PathLayouts lacks one.
            FIELDVALIDATORControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDVALIDATOROnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDVALIDATOROnTab_" + documentControl_.Mode + "_.xml";
            FIELDVALIDATORControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDVALIDATORControlTab));

            FIELDVALIDATORControl_onTab.TypeName = "FIELDVALIDATOR";
            // The direct cast requires a FIELD row.
            FIELDVALIDATORControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDVALIDATORCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FIELDVALIDATORControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The new-parent rule, evaluated on the GetLocalized row for synthetic rows.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDVALIDATOR.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDVALIDATOR.Enabled = !row.IsNew;

            // Marks the tab as built for the Enter handler.
            FIELDVALIDATORTabInited = true;
        }

        /// <summary>
        /// Swaps the validator tab to another parent row's collection and re-checks whether the
        /// page may be enabled.
        /// </summary>
        private void ChangeFIELDVALIDATORTab(BLL.Document.IRow row)
        {
            // Only the collection changes. Layout and resources from Init remain.
            FIELDVALIDATORControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDVALIDATORCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // Same enabled rule as in Init.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                // The page is disabled while the underlying row is new.
                tabPageFIELDVALIDATOR.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDVALIDATOR.Enabled = !row.IsNew;
        }
            #endregion FIELDVALIDATORControl_onTab  
    #region FIELDSRCDEFControl_onTab 

    /// <summary>
    /// Records whether InitFIELDSRCDEFTab has run.
    /// </summary>
    bool FIELDSRCDEFTabInited = false;

        /// <summary>
        /// First-time setup of the FIELDSRCDEF tab from the parent row's FIELDSRCDEFCollection.
        /// </summary>
        private void InitFIELDSRCDEFTab(BLL.Document.IRow row)
        {

            // The layout file uses the FIELDSRCDEFOnTab prefix and the current document mode.
            FIELDSRCDEFControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDSRCDEFOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDSRCDEFOnTab_" + documentControl_.Mode + "_.xml";
            FIELDSRCDEFControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDSRCDEFControlTab));

            FIELDSRCDEFControl_onTab.TypeName = "FIELDSRCDEF";
            // The cast to FIELD is required to reach the child collection.
            FIELDSRCDEFControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDSRCDEFCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FIELDSRCDEFControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The synthetic-row branch of the new-parent rule.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDSRCDEF.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDSRCDEF.Enabled = !row.IsNew;

            // Marks the tab as built.
            FIELDSRCDEFTabInited = true;
        }

        /// <summary>
        /// Repoints the FIELDSRCDEF tab to the new parent row and refreshes its enabled state.
        /// </summary>
        private void ChangeFIELDSRCDEFTab(BLL.Document.IRow row)
        {
            // Only the bound collection changes here.
            FIELDSRCDEFControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDSRCDEFCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // Same rule as in InitFIELDSRCDEFTab.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDSRCDEF.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDSRCDEF.Enabled = !row.IsNew;
        }
            #endregion FIELDSRCDEFControl_onTab  
    #region FldExtendersControl_onTab 

    /// <summary>
    /// Records whether InitFldExtendersTab has run.
    /// </summary>
    bool FldExtendersTabInited = false;

        /// <summary>
        /// First-time setup of the FldExtenders tab from the parent row's FldExtendersCollection.
        /// </summary>
        private void InitFldExtendersTab(BLL.Document.IRow row)
        {

            // The layout file uses the FldExtendersOnTab prefix.
            FldExtendersControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FldExtendersOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FldExtendersOnTab_" + documentControl_.Mode + "_.xml";
            FldExtendersControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlTab));

            FldExtendersControl_onTab.TypeName = "FldExtenders";
            // The cast to FIELD is needed for the child collection.
            FldExtendersControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FldExtendersCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FldExtendersControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The synthetic-row branch of the enabled rule.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFldExtenders.Enabled = !origRow.IsNew;
            }
            else
                tabPageFldExtenders.Enabled = !row.IsNew;

            // Marks the tab as built.
            FldExtendersTabInited = true;
        }

        /// <summary>
        /// Repoints the FldExtenders tab at another parent row.
        /// </summary>
        private void ChangeFldExtendersTab(BLL.Document.IRow row)
        {
            // Only the collection is swapped.
            FldExtendersControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FldExtendersCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The enabled rule, re-evaluated for the new row.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFldExtenders.Enabled = !origRow.IsNew;
            }
            else
                tabPageFldExtenders.Enabled = !row.IsNew;
        }
            #endregion FldExtendersControl_onTab  
    #region FIELDEVENTSControl_onTab 

    /// <summary>
    /// Records whether InitFIELDEVENTSTab has run.
    /// </summary>
    bool FIELDEVENTSTabInited = false;

        /// <summary>
        /// First-time setup of the FIELDEVENTS tab from the parent row's FIELDEVENTSCollection.
        /// </summary>
        private void InitFIELDEVENTSTab(BLL.Document.IRow row)
        {

            // The layout file uses the FIELDEVENTSOnTab prefix.
            FIELDEVENTSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDEVENTSOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDEVENTSOnTab_" + documentControl_.Mode + "_.xml";
            FIELDEVENTSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDEVENTSControlTab));

            FIELDEVENTSControl_onTab.TypeName = "FIELDEVENTS";
            // The cast to FIELD is needed for the child collection.
            FIELDEVENTSControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDEVENTSCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FIELDEVENTSControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The synthetic-row branch of the enabled rule.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDEVENTS.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDEVENTS.Enabled = !row.IsNew;

            // Marks the tab as built.
            FIELDEVENTSTabInited = true;
        }

        /// <summary>
        /// Repoints the FIELDEVENTS tab at another parent row.
        /// </summary>
        private void ChangeFIELDEVENTSTab(BLL.Document.IRow row)
        {
            // Only the collection is swapped.
            FIELDEVENTSControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDEVENTSCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The enabled rule, re-evaluated.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDEVENTS.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDEVENTS.Enabled = !row.IsNew;
        }
            #endregion FIELDEVENTSControl_onTab  
    #region FIELDFILTERGROUPControl_onTab 

    /// <summary>
    /// Records whether InitFIELDFILTERGROUPTab has run.
    /// </summary>
    bool FIELDFILTERGROUPTabInited = false;

        /// <summary>
        /// First-time setup of the FIELDFILTERGROUP tab from the parent row's
        /// FIELDFILTERGROUPCollection.
        /// </summary>
        private void InitFIELDFILTERGROUPTab(BLL.Document.IRow row)
        {

            // The layout file uses the FIELDFILTERGROUPOnTab prefix.
            FIELDFILTERGROUPControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDFILTERGROUPOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDFILTERGROUPOnTab_" + documentControl_.Mode + "_.xml";
            FIELDFILTERGROUPControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPControlTab));

            FIELDFILTERGROUPControl_onTab.TypeName = "FIELDFILTERGROUP";
            // The cast to FIELD is needed for the child collection.
            FIELDFILTERGROUPControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDFILTERGROUPCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FIELDFILTERGROUPControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The synthetic-row branch of the enabled rule.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDFILTERGROUP.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDFILTERGROUP.Enabled = !row.IsNew;

            // Marks the tab as built.
            FIELDFILTERGROUPTabInited = true;
        }

        /// <summary>
        /// Repoints the FIELDFILTERGROUP tab at another parent row.
        /// </summary>
        private void ChangeFIELDFILTERGROUPTab(BLL.Document.IRow row)
        {
            // Only the collection is swapped.
            FIELDFILTERGROUPControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDFILTERGROUPCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The enabled rule, re-evaluated.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDFILTERGROUP.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDFILTERGROUP.Enabled = !row.IsNew;
        }
            #endregion FIELDFILTERGROUPControl_onTab  
    #region FIELDUIEVENTSControl_onTab 

    /// <summary>
    /// Records whether InitFIELDUIEVENTSTab has run.
    /// </summary>
    bool FIELDUIEVENTSTabInited = false;

        /// <summary>
        /// First-time setup of the FIELDUIEVENTS tab from the parent row's FIELDUIEVENTSCollection.
        /// </summary>
        private void InitFIELDUIEVENTSTab(BLL.Document.IRow row)
        {

            // The layout file uses the FIELDUIEVENTSOnTab prefix.
            FIELDUIEVENTSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDUIEVENTSOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDUIEVENTSOnTab_" + documentControl_.Mode + "_.xml";
            FIELDUIEVENTSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDUIEVENTSControlTab));

            FIELDUIEVENTSControl_onTab.TypeName = "FIELDUIEVENTS";
            // The cast to FIELD is needed for the child collection.
            FIELDUIEVENTSControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDUIEVENTSCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FIELDUIEVENTSControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The synthetic-row branch of the enabled rule.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDUIEVENTS.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDUIEVENTS.Enabled = !row.IsNew;

            // Marks the tab as built.
            FIELDUIEVENTSTabInited = true;
        }

        /// <summary>
        /// Repoints the FIELDUIEVENTS tab at another parent row.
        /// </summary>
        private void ChangeFIELDUIEVENTSTab(BLL.Document.IRow row)
        {
            // Only the collection is swapped.
            FIELDUIEVENTSControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FIELDUIEVENTSCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The enabled rule, re-evaluated.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELDUIEVENTS.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELDUIEVENTS.Enabled = !row.IsNew;
        }
            #endregion FIELDUIEVENTSControl_onTab  
    #region FLDDEFAULTControl_onTab 

    /// <summary>
    /// Records whether InitFLDDEFAULTTab has run.
    /// </summary>
    bool FLDDEFAULTTabInited = false;

        /// <summary>
        /// First-time setup of the FLDDEFAULT tab from the parent row's FLDDEFAULTCollection.
        /// </summary>
        private void InitFLDDEFAULTTab(BLL.Document.IRow row)
        {

            // The layout file uses the FLDDEFAULTOnTab prefix.
            FLDDEFAULTControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FLDDEFAULTOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FLDDEFAULTOnTab_" + documentControl_.Mode + "_.xml";
            FLDDEFAULTControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTControlTab));

            FLDDEFAULTControl_onTab.TypeName = "FLDDEFAULT";
            // The cast to FIELD is needed for the child collection.
            FLDDEFAULTControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FLDDEFAULTCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FLDDEFAULTControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The synthetic-row branch of the enabled rule.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFLDDEFAULT.Enabled = !origRow.IsNew;
            }
            else
                tabPageFLDDEFAULT.Enabled = !row.IsNew;

            // Marks the tab as built.
            FLDDEFAULTTabInited = true;
        }

        /// <summary>
        /// Repoints the FLDDEFAULT tab at another parent row.
        /// </summary>
        private void ChangeFLDDEFAULTTab(BLL.Document.IRow row)
        {
            // Only the collection is swapped.
            FLDDEFAULTControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FLDDEFAULTCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The enabled rule, re-evaluated.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFLDDEFAULT.Enabled = !origRow.IsNew;
            }
            else
                tabPageFLDDEFAULT.Enabled = !row.IsNew;
        }
            #endregion FLDDEFAULTControl_onTab  
    #region FIELD_BACKREFControl_onTab 

    /// <summary>
    /// Records whether InitFIELD_BACKREFTab has run.
    /// </summary>
    bool FIELD_BACKREFTabInited = false;

        /// <summary>
        /// First-time setup of the FIELD_BACKREF tab from the parent row's FIELD_BACKREFCollection.
        /// </summary>
        private void InitFIELD_BACKREFTab(BLL.Document.IRow row)
        {

            // The layout file uses the FIELD_BACKREFOnTab prefix.
            FIELD_BACKREFControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELD_BACKREFOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELD_BACKREFOnTab_" + documentControl_.Mode + "_.xml";
            FIELD_BACKREFControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELD_BACKREFControlTab));

            FIELD_BACKREFControl_onTab.TypeName = "FIELD_BACKREF";
            // The cast to FIELD is needed for the child collection.
            FIELD_BACKREFControl_onTab.Init(guiManager_, ((BLL.Objects.OBJECTTYPE.FIELD)row).FIELD_BACKREFCollection, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)FIELD_BACKREFControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The synthetic-row branch of the enabled rule.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELD_BACKREF.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELD_BACKREF.Enabled = !row.IsNew;

            // Marks the tab as built.
            FIELD_BACKREFTabInited = true;
        }

        /// <summary>
        /// Repoints the FIELD_BACKREF tab at another parent row.
        /// </summary>
        private void ChangeFIELD_BACKREFTab(BLL.Document.IRow row)
        {
            // Only the collection is swapped.
            FIELD_BACKREFControl_onTab.ChangeRowCollection(((BLL.Objects.OBJECTTYPE.FIELD)row).FIELD_BACKREFCollection);

            //disable child tab if parent is new
            if (row.IsNew && row.IsSynthetic)
            {
                // The enabled rule, re-evaluated.
                BLL.Document.IRow origRow = row.GetLocalized(String.Empty);
                tabPageFIELD_BACKREF.Enabled = !origRow.IsNew;
            }
            else
                tabPageFIELD_BACKREF.Enabled = !row.IsNew;
        }
            #endregion FIELD_BACKREFControl_onTab  
    #endregion OnTab controls

        /// <summary>
        /// Reuses the already-initialized row editor for a new row. Child tabs are not touched
        /// here. They pick up last_row the next time they are entered.
        /// </summary>
        private void ChangeTabControls(BLL.Document.IRow row)
        {
            // Passes the ReadOnly property, so the editor follows the control's current read-only
            // state for each row.
            FIELDRowControl_onTab.ChangeRow(row, ReadOnly);
            // Switches back to the editor page, so a child tab left open for the previous row is
            // not shown for the new one.
            tabControlMain.SelectedTab = tabPageFIELDControl;
        }

        /// <summary>
        /// Access rights for this collection, looked up once from
        /// documentControl_.AllowedCollections and kept for the lifetime of the control.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Fetches and caches the collection's access entry. Returns true when an entry is cached
        /// and false when there is no document control or no entry.
        /// </summary>
        bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    // The lookup is skipped entirely when the dictionary has no key for typeName_,
                    // leaving currentAllows null so the next call tries again.
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

                        // Rights can only tighten the mode. A control already read-only stays so,
                        // and an editable one becomes read-only when AllowEdit is false.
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

        /// <summary>
        /// Re-raises any child's item selection as this control's own, so the host sees a single
        /// source.
        /// </summary>
        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Mode of the open row. is_new decides whether OnAfterSave finishes an add or an edit.
        /// Both are cleared on close.
        /// </summary>
        bool is_new = false, is_edit = false;

        /// <summary>
        /// Stores the parameters every time. They are applied now only if the child controls exist.
        /// Otherwise FDInitializeComponents applies them after creating the controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            // Before components exist, the call to laterDoLocalize would dereference null child
            // controls.
            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Applies localizeParameters_in to the grid, the row editor and each of the nine child
        /// controls. Each tab page's caption is re-applied from this control's resources under the
        /// page's own name.
        /// </summary>
        private void laterDoLocalize()
        {
            // Tab page captions come from FIELDControlTab's resources, keyed by each page's field
            // name.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDControlTab));

            // Uses the stored parameters, so a call replayed from FDInitializeComponents applies
            // the last ones passed to doLocalize.
            FIELDControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFIELDControl, "tabPageFIELDControl");
            FIELDRowControl_onTab.Localize(localizeParameters_in);

            FIELDMENUControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFIELDMENU, "tabPageFIELDMENU");

            FIELDVALIDATORControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFIELDVALIDATOR, "tabPageFIELDVALIDATOR");

            FIELDSRCDEFControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFIELDSRCDEF, "tabPageFIELDSRCDEF");

            FldExtendersControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFldExtenders, "tabPageFldExtenders");

            FIELDEVENTSControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFIELDEVENTS, "tabPageFIELDEVENTS");

            FIELDFILTERGROUPControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFIELDFILTERGROUP, "tabPageFIELDFILTERGROUP");

            FIELDUIEVENTSControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFIELDUIEVENTS, "tabPageFIELDUIEVENTS");

            FLDDEFAULTControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFLDDEFAULT, "tabPageFLDDEFAULT");

            FIELD_BACKREFControl_onTab.Localize(localizeParameters_in);
           
            resources.ApplyResources(this.tabPageFIELD_BACKREF, "tabPageFIELD_BACKREF");

        }

        #region events

        /// <summary>
        /// subscribe to event of adding a new row for an external click handler
        /// </summary>
        void FIELDControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {

            // Recorded first, so any child tab entered while this row is open reads its
            // collections from it.
            last_row = e.Row;
            // Marks an add, so the first save calls FinishAdd instead of FinishEdit.
            is_new = true;
            is_edit = false;

            // The first open builds the editor. Later opens only rebind it to the row.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // Hides the grid and shows the tab editor in the same area. OnClose reverses this.
            FIELDControl.Visible = false;
            tabControlMain.Visible = true;

            // Moves input focus into the row editor once it is visible.
            FIELDRowControl_onTab.Focus();
        }

        /// <summary>
        /// subscribe to the event of editing of a row for an external handler click
        /// </summary>
        void FIELDControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {

            // Edit records the row and clears is_new, so saves are reported through FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            // Same build-once-then-rebind choice as for add.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // Swaps the grid for the tab editor.
            FIELDControl.Visible = false;
            tabControlMain.Visible = true;

            // Moves input focus into the row editor once it is visible.
            FIELDRowControl_onTab.Focus();
        }

        /// <summary>
        /// subscribe to the event of viewing the external handler click line
        /// </summary>
        void FIELDControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {

            // View records the row and sets the same flags as edit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            // Same build-once-then-rebind choice as for add.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // Swaps the grid for the tab editor.
            FIELDControl.Visible = false;
            tabControlMain.Visible = true;

            // Moves input focus into the row editor once it is visible.
            FIELDRowControl_onTab.Focus();
        }
        #endregion events


        /// <summary>
        /// We respond to the "save" event and finish adding or editing the row
        /// </summary>
        void FIELDRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {

            // For an add, the first save is what gives the parent a stored row. All child pages
            // are enabled, and the grid is told the add finished. Clearing is_new makes a second
            // save in the same session go to FinishEdit.
            if (is_new)
            {
                // These pages were disabled by the new-parent rule in the Init/Change methods
                // while the row was unsaved.
                tabPageFIELDMENU.Enabled = true;
                tabPageFIELDVALIDATOR.Enabled = true;
                tabPageFIELDSRCDEF.Enabled = true;
                tabPageFldExtenders.Enabled = true;
                tabPageFIELDEVENTS.Enabled = true;
                tabPageFIELDFILTERGROUP.Enabled = true;
                tabPageFIELDUIEVENTS.Enabled = true;
                tabPageFLDDEFAULT.Enabled = true;
                tabPageFIELD_BACKREF.Enabled = true;

                // DialogResult.OK tells the grid the add completed, as if its own dialog had been
                // accepted.
                FIELDControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FIELDControl.FinishEdit(e.Row, DialogResult.OK);

        }
        /// <summary>
        /// We respond to the "close" event and close the row edit interface
        /// </summary>
        void FIELDRowControl_onTab_OnClose(object sender, EventArgs e)
        {

            // Clears the open row and both mode flags, so a following open starts from a clean
            // state.
            last_row = null;
            is_new = false;
            is_edit = false;

            // Returns to the grid view. The tab editor stays built for the next row.
            FIELDControl.Visible = true;
            tabControlMain.Visible = false;

        }

        /// <summary>
        /// Activation of the FIELDMENUControl tab: data display
        /// </summary>
        private void tabPageFIELDMENU_Enter(object sender, EventArgs e)
        {

            // A full Init is used when this control has not initialized the tab or the child
            // reports itself not initialized. Otherwise only the collection is swapped for
            // last_row's.
            if (FIELDMENUTabInited && FIELDMENUControl_onTab.Initialized)
                ChangeFIELDMENUTab(last_row);
            else
                InitFIELDMENUTab(last_row);

            // The child is loaded synchronously each time the tab is entered, then given focus.
            FIELDMENUControl_onTab.ShowData(true);
            FIELDMENUControl_onTab.Focus();

        }
        /// <summary>
        /// Activation of the FIELDVALIDATORControl tab: data display
        /// </summary>
        private void tabPageFIELDVALIDATOR_Enter(object sender, EventArgs e)
        {

            // Init or Change for last_row, by the same rule as the FIELDMENU tab.
            if (FIELDVALIDATORTabInited && FIELDVALIDATORControl_onTab.Initialized)
                ChangeFIELDVALIDATORTab(last_row);
            else
                InitFIELDVALIDATORTab(last_row);

            // Synchronous load and focus on every entry.
            FIELDVALIDATORControl_onTab.ShowData(true);
            FIELDVALIDATORControl_onTab.Focus();

        }
        /// <summary>
        /// Activation of the FIELDSRCDEFControl tab: data display
        /// </summary>
        private void tabPageFIELDSRCDEF_Enter(object sender, EventArgs e)
        {

            // Init or Change for last_row, by the same rule as the FIELDMENU tab.
            if (FIELDSRCDEFTabInited && FIELDSRCDEFControl_onTab.Initialized)
                ChangeFIELDSRCDEFTab(last_row);
            else
                InitFIELDSRCDEFTab(last_row);

            // Synchronous load and focus on every entry.
            FIELDSRCDEFControl_onTab.ShowData(true);
            FIELDSRCDEFControl_onTab.Focus();

        }
        /// <summary>
        /// Activation of the FldExtendersControl tab: data display
        /// </summary>
        private void tabPageFldExtenders_Enter(object sender, EventArgs e)
        {

            // Init or Change for last_row, by the same rule as the FIELDMENU tab.
            if (FldExtendersTabInited && FldExtendersControl_onTab.Initialized)
                ChangeFldExtendersTab(last_row);
            else
                InitFldExtendersTab(last_row);

            // Synchronous load and focus on every entry.
            FldExtendersControl_onTab.ShowData(true);
            FldExtendersControl_onTab.Focus();

        }
        /// <summary>
        /// Activation of the FIELDEVENTSControl tab: data display
        /// </summary>
        private void tabPageFIELDEVENTS_Enter(object sender, EventArgs e)
        {

            // Init or Change for last_row, by the same rule as the FIELDMENU tab.
            if (FIELDEVENTSTabInited && FIELDEVENTSControl_onTab.Initialized)
                ChangeFIELDEVENTSTab(last_row);
            else
                InitFIELDEVENTSTab(last_row);

            // Synchronous load and focus on every entry.
            FIELDEVENTSControl_onTab.ShowData(true);
            FIELDEVENTSControl_onTab.Focus();

        }
        /// <summary>
        /// Activation of the FIELDFILTERGROUPControl tab: data display
        /// </summary>
        private void tabPageFIELDFILTERGROUP_Enter(object sender, EventArgs e)
        {

            // Init or Change for last_row, by the same rule as the FIELDMENU tab.
            if (FIELDFILTERGROUPTabInited && FIELDFILTERGROUPControl_onTab.Initialized)
                ChangeFIELDFILTERGROUPTab(last_row);
            else
                InitFIELDFILTERGROUPTab(last_row);

            // Synchronous load and focus on every entry.
            FIELDFILTERGROUPControl_onTab.ShowData(true);
            FIELDFILTERGROUPControl_onTab.Focus();

        }
        /// <summary>
        /// Activation of the FIELDUIEVENTSControl tab: data display
        /// </summary>
        private void tabPageFIELDUIEVENTS_Enter(object sender, EventArgs e)
        {

            // Init or Change for last_row, by the same rule as the FIELDMENU tab.
            if (FIELDUIEVENTSTabInited && FIELDUIEVENTSControl_onTab.Initialized)
                ChangeFIELDUIEVENTSTab(last_row);
            else
                InitFIELDUIEVENTSTab(last_row);

            // Synchronous load and focus on every entry.
            FIELDUIEVENTSControl_onTab.ShowData(true);
            FIELDUIEVENTSControl_onTab.Focus();

        }
        /// <summary>
        /// Activation of the FLDDEFAULTControl tab: data display
        /// </summary>
        private void tabPageFLDDEFAULT_Enter(object sender, EventArgs e)
        {

            // Init or Change for last_row, by the same rule as the FIELDMENU tab.
            if (FLDDEFAULTTabInited && FLDDEFAULTControl_onTab.Initialized)
                ChangeFLDDEFAULTTab(last_row);
            else
                InitFLDDEFAULTTab(last_row);

            // Synchronous load and focus on every entry.
            FLDDEFAULTControl_onTab.ShowData(true);
            FLDDEFAULTControl_onTab.Focus();

        }
        /// <summary>
        /// Activation of the FIELD_BACKREFControl tab: data display
        /// </summary>
        private void tabPageFIELD_BACKREF_Enter(object sender, EventArgs e)
        {

            // Init or Change for last_row, by the same rule as the FIELDMENU tab.
            if (FIELD_BACKREFTabInited && FIELD_BACKREFControl_onTab.Initialized)
                ChangeFIELD_BACKREFTab(last_row);
            else
                InitFIELD_BACKREFTab(last_row);

            // Synchronous load and focus on every entry.
            FIELD_BACKREFControl_onTab.ShowData(true);
            FIELD_BACKREFControl_onTab.Focus();

        }

        /// <summary>
        /// Keeps focus on the row editor page while the editor refuses to let go of its row.
        /// Cancelling the Validating event blocks the focus change.
        /// </summary>
        private void tabPageFIELDControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading completes, leaving the page is never blocked.
            if (!loaded_) return;

            // The row editor decides, for example while its row has changes that prevent
            // switching.
            if (!FIELDRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking a tab runs the matching Enter handler, so the selected child tab is
        /// re-initialized or repointed and reloaded.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // Pages are compared one by one. The row editor page matches no branch, so clicking it
            // does nothing here.
            if (tabControlMain.SelectedTab.Equals(tabPageFIELDMENU))
            {
                tabPageFIELDMENU_Enter(sender, e);
            }
            else
                if (tabControlMain.SelectedTab.Equals(tabPageFIELDVALIDATOR))
                {
                    tabPageFIELDVALIDATOR_Enter(sender, e);
                }
                else
                    if (tabControlMain.SelectedTab.Equals(tabPageFIELDSRCDEF))
                    {
                        tabPageFIELDSRCDEF_Enter(sender, e);
                    }
                    else
                        if (tabControlMain.SelectedTab.Equals(tabPageFldExtenders))
                        {
                            tabPageFldExtenders_Enter(sender, e);
                        }
                        else
                            if (tabControlMain.SelectedTab.Equals(tabPageFIELDEVENTS))
                            {
                                tabPageFIELDEVENTS_Enter(sender, e);
                            }
                            else
                                if (tabControlMain.SelectedTab.Equals(tabPageFIELDFILTERGROUP))
                                {
                                    tabPageFIELDFILTERGROUP_Enter(sender, e);
                                }
                                else
                                    if (tabControlMain.SelectedTab.Equals(tabPageFIELDUIEVENTS))
                                    {
                                        tabPageFIELDUIEVENTS_Enter(sender, e);
                                    }
                                    else
                                        if (tabControlMain.SelectedTab.Equals(tabPageFLDDEFAULT))
                                        {
                                            tabPageFLDDEFAULT_Enter(sender, e);
                                        }
                                        else
                                            if (tabControlMain.SelectedTab.Equals(tabPageFIELD_BACKREF))
                                            {
                                                tabPageFIELD_BACKREF_Enter(sender, e);
                                            }

        }

        /// <summary>
        /// Rebinds to a new collection and resets the view to the grid, whatever row was open in
        /// the tab editor.
        /// </summary>
        public override void ChangeRowCollection(BLL.Document.IRowCollection rowCollection)
        {
            // The base call runs first, then the grid gets the same collection.
            base.ChangeRowCollection(rowCollection);
            FIELDControl.ChangeRowCollection(rowCollection);
            FIELDControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Passes the row to the base and always returns to the grid view, hiding the tab editor.
        /// </summary>
        public override void ChangeRow(BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            FIELDControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Forwards the row editor's language change. It is added in InitTabControls, alongside the
        /// forwarding set up in FDInitializeComponents.
        /// </summary>
        void FIELDRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container when one exists, then lets the base dispose the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal and when a container was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call always runs, including on finalizer-style calls where disposing is
            // false.
            base.Dispose(disposing);
        }

        #region Code generated by the component designer

        /// <summary> 
        /// This method is required for Designer support - do not modify 
        /// the content of this method using the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDControlTab));
            this.FIELDControl = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFIELDControl = new System.Windows.Forms.TabPage();
            this.tabPageFIELDMENU = new System.Windows.Forms.TabPage();
            this.FIELDMENUControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDMENUControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFIELDVALIDATOR = new System.Windows.Forms.TabPage();
            this.FIELDVALIDATORControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDVALIDATORControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFIELDSRCDEF = new System.Windows.Forms.TabPage();
            this.FIELDSRCDEFControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDSRCDEFControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFldExtenders = new System.Windows.Forms.TabPage();
            this.FldExtendersControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FldExtendersControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFIELDEVENTS = new System.Windows.Forms.TabPage();
            this.FIELDEVENTSControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDEVENTSControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFIELDFILTERGROUP = new System.Windows.Forms.TabPage();
            this.FIELDFILTERGROUPControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDFILTERGROUPControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFIELDUIEVENTS = new System.Windows.Forms.TabPage();
            this.FIELDUIEVENTSControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDUIEVENTSControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFLDDEFAULT = new System.Windows.Forms.TabPage();
            this.FLDDEFAULTControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FLDDEFAULTControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFIELD_BACKREF = new System.Windows.Forms.TabPage();
            this.FIELD_BACKREFControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELD_BACKREFControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FIELDRowControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageFIELDControl.SuspendLayout();
            this.tabPageFIELDMENU.SuspendLayout();
            this.tabPageFIELDVALIDATOR.SuspendLayout();
            this.tabPageFIELDSRCDEF.SuspendLayout();
            this.tabPageFldExtenders.SuspendLayout();
            this.tabPageFIELDEVENTS.SuspendLayout();
            this.tabPageFIELDFILTERGROUP.SuspendLayout();
            this.tabPageFIELDUIEVENTS.SuspendLayout();
            this.tabPageFLDDEFAULT.SuspendLayout();
            this.tabPageFIELD_BACKREF.SuspendLayout();
            this.SuspendLayout();
            // 
            // FIELDControl
            // 
            this.FIELDControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDControl.Location = new System.Drawing.Point(0, 0);
            this.FIELDControl.Name = "FIELDControl";
            this.FIELDControl.Visible = true;
            this.FIELDControl.Size = new System.Drawing.Size(518, 258);
            this.FIELDControl.TabIndex = 0;
            this.FIELDControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFIELDControl);
            this.tabControlMain.Controls.Add(this.tabPageFIELDMENU);
            this.tabControlMain.Controls.Add(this.tabPageFIELDVALIDATOR);
            this.tabControlMain.Controls.Add(this.tabPageFIELDSRCDEF);
            this.tabControlMain.Controls.Add(this.tabPageFldExtenders);
            this.tabControlMain.Controls.Add(this.tabPageFIELDEVENTS);
            this.tabControlMain.Controls.Add(this.tabPageFIELDFILTERGROUP);
            this.tabControlMain.Controls.Add(this.tabPageFIELDUIEVENTS);
            this.tabControlMain.Controls.Add(this.tabPageFLDDEFAULT);
            this.tabControlMain.Controls.Add(this.tabPageFIELD_BACKREF);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFIELDControl
            // 
            this.tabPageFIELDControl.Controls.Add(this.FIELDRowControl_onTab);
            this.tabPageFIELDControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDControl.Name = "tabPageFIELDControl";
            this.tabPageFIELDControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDControl.TabIndex = 0;
            this.tabPageFIELDControl.Text = "tabPageFIELDControl";
            this.tabPageFIELDControl.UseVisualStyleBackColor = true;
            this.tabPageFIELDControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFIELDControl_Validating);
            // 
            // tabPageFIELDMENU
            // 
            this.tabPageFIELDMENU.Controls.Add(this.FIELDMENUControl_onTab);
            this.tabPageFIELDMENU.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDMENU.Name = "tabPageFIELDMENU";
            this.tabPageFIELDMENU.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDMENU.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDMENU.TabIndex = 1;
            this.tabPageFIELDMENU.Text = "tabPageFIELDMENU";
            this.tabPageFIELDMENU.UseVisualStyleBackColor = true;
            this.tabPageFIELDMENU.Enter += new System.EventHandler(this.tabPageFIELDMENU_Enter);
            // 
            // FIELDMENUControl_onTab
            // 
            this.FIELDMENUControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDMENUControl_onTab.ExternalRowEditor = true;
            this.FIELDMENUControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDMENUControl_onTab.Name = "FIELDMENUControl_onTab";
            this.FIELDMENUControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDMENUControl_onTab.TabIndex = 0;
            // 
            // tabPageFIELDVALIDATOR
            // 
            this.tabPageFIELDVALIDATOR.Controls.Add(this.FIELDVALIDATORControl_onTab);
            this.tabPageFIELDVALIDATOR.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDVALIDATOR.Name = "tabPageFIELDVALIDATOR";
            this.tabPageFIELDVALIDATOR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDVALIDATOR.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDVALIDATOR.TabIndex = 1;
            this.tabPageFIELDVALIDATOR.Text = "tabPageFIELDVALIDATOR";
            this.tabPageFIELDVALIDATOR.UseVisualStyleBackColor = true;
            this.tabPageFIELDVALIDATOR.Enter += new System.EventHandler(this.tabPageFIELDVALIDATOR_Enter);
            // 
            // FIELDVALIDATORControl_onTab
            // 
            this.FIELDVALIDATORControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDVALIDATORControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
            this.FIELDVALIDATORControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDVALIDATORControl_onTab.Name = "FIELDVALIDATORControl_onTab";
            this.FIELDVALIDATORControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDVALIDATORControl_onTab.TabIndex = 0;
            // 
            // tabPageFIELDSRCDEF
            // 
            this.tabPageFIELDSRCDEF.Controls.Add(this.FIELDSRCDEFControl_onTab);
            this.tabPageFIELDSRCDEF.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDSRCDEF.Name = "tabPageFIELDSRCDEF";
            this.tabPageFIELDSRCDEF.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDSRCDEF.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDSRCDEF.TabIndex = 1;
            this.tabPageFIELDSRCDEF.Text = "tabPageFIELDSRCDEF";
            this.tabPageFIELDSRCDEF.UseVisualStyleBackColor = true;
            this.tabPageFIELDSRCDEF.Enter += new System.EventHandler(this.tabPageFIELDSRCDEF_Enter);
            // 
            // FIELDSRCDEFControl_onTab
            // 
            this.FIELDSRCDEFControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDSRCDEFControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
            this.FIELDSRCDEFControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDSRCDEFControl_onTab.Name = "FIELDSRCDEFControl_onTab";
            this.FIELDSRCDEFControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDSRCDEFControl_onTab.TabIndex = 0;
            // 
            // tabPageFldExtenders
            // 
            this.tabPageFldExtenders.Controls.Add(this.FldExtendersControl_onTab);
            this.tabPageFldExtenders.Location = new System.Drawing.Point(4, 22);
            this.tabPageFldExtenders.Name = "tabPageFldExtenders";
            this.tabPageFldExtenders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFldExtenders.Size = new System.Drawing.Size(510, 232);
            this.tabPageFldExtenders.TabIndex = 1;
            this.tabPageFldExtenders.Text = "tabPageFldExtenders";
            this.tabPageFldExtenders.UseVisualStyleBackColor = true;
            this.tabPageFldExtenders.Enter += new System.EventHandler(this.tabPageFldExtenders_Enter);
            // 
            // FldExtendersControl_onTab
            // 
            this.FldExtendersControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FldExtendersControl_onTab.ExternalRowEditor = true;
            this.FldExtendersControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FldExtendersControl_onTab.Name = "FldExtendersControl_onTab";
            this.FldExtendersControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FldExtendersControl_onTab.TabIndex = 0;
            // 
            // tabPageFIELDEVENTS
            // 
            this.tabPageFIELDEVENTS.Controls.Add(this.FIELDEVENTSControl_onTab);
            this.tabPageFIELDEVENTS.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDEVENTS.Name = "tabPageFIELDEVENTS";
            this.tabPageFIELDEVENTS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDEVENTS.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDEVENTS.TabIndex = 1;
            this.tabPageFIELDEVENTS.Text = "tabPageFIELDEVENTS";
            this.tabPageFIELDEVENTS.UseVisualStyleBackColor = true;
            this.tabPageFIELDEVENTS.Enter += new System.EventHandler(this.tabPageFIELDEVENTS_Enter);
            // 
            // FIELDEVENTSControl_onTab
            // 
            this.FIELDEVENTSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDEVENTSControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
            this.FIELDEVENTSControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDEVENTSControl_onTab.Name = "FIELDEVENTSControl_onTab";
            this.FIELDEVENTSControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDEVENTSControl_onTab.TabIndex = 0;
            // 
            // tabPageFIELDFILTERGROUP
            // 
            this.tabPageFIELDFILTERGROUP.Controls.Add(this.FIELDFILTERGROUPControl_onTab);
            this.tabPageFIELDFILTERGROUP.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDFILTERGROUP.Name = "tabPageFIELDFILTERGROUP";
            this.tabPageFIELDFILTERGROUP.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDFILTERGROUP.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDFILTERGROUP.TabIndex = 1;
            this.tabPageFIELDFILTERGROUP.Text = "tabPageFIELDFILTERGROUP";
            this.tabPageFIELDFILTERGROUP.UseVisualStyleBackColor = true;
            this.tabPageFIELDFILTERGROUP.Enter += new System.EventHandler(this.tabPageFIELDFILTERGROUP_Enter);
            // 
            // FIELDFILTERGROUPControl_onTab
            // 
            this.FIELDFILTERGROUPControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDFILTERGROUPControl_onTab.ExternalRowEditor = true;
            this.FIELDFILTERGROUPControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDFILTERGROUPControl_onTab.Name = "FIELDFILTERGROUPControl_onTab";
            this.FIELDFILTERGROUPControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDFILTERGROUPControl_onTab.TabIndex = 0;
            // 
            // tabPageFIELDUIEVENTS
            // 
            this.tabPageFIELDUIEVENTS.Controls.Add(this.FIELDUIEVENTSControl_onTab);
            this.tabPageFIELDUIEVENTS.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDUIEVENTS.Name = "tabPageFIELDUIEVENTS";
            this.tabPageFIELDUIEVENTS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDUIEVENTS.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDUIEVENTS.TabIndex = 1;
            this.tabPageFIELDUIEVENTS.Text = "tabPageFIELDUIEVENTS";
            this.tabPageFIELDUIEVENTS.UseVisualStyleBackColor = true;
            this.tabPageFIELDUIEVENTS.Enter += new System.EventHandler(this.tabPageFIELDUIEVENTS_Enter);
            // 
            // FIELDUIEVENTSControl_onTab
            // 
            this.FIELDUIEVENTSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDUIEVENTSControl_onTab.ExternalRowEditor = true;
            this.FIELDUIEVENTSControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDUIEVENTSControl_onTab.Name = "FIELDUIEVENTSControl_onTab";
            this.FIELDUIEVENTSControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDUIEVENTSControl_onTab.TabIndex = 0;
            // 
            // tabPageFLDDEFAULT
            // 
            this.tabPageFLDDEFAULT.Controls.Add(this.FLDDEFAULTControl_onTab);
            this.tabPageFLDDEFAULT.Location = new System.Drawing.Point(4, 22);
            this.tabPageFLDDEFAULT.Name = "tabPageFLDDEFAULT";
            this.tabPageFLDDEFAULT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFLDDEFAULT.Size = new System.Drawing.Size(510, 232);
            this.tabPageFLDDEFAULT.TabIndex = 1;
            this.tabPageFLDDEFAULT.Text = "tabPageFLDDEFAULT";
            this.tabPageFLDDEFAULT.UseVisualStyleBackColor = true;
            this.tabPageFLDDEFAULT.Enter += new System.EventHandler(this.tabPageFLDDEFAULT_Enter);
            // 
            // FLDDEFAULTControl_onTab
            // 
            this.FLDDEFAULTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLDDEFAULTControl_onTab.ExternalRowEditor = true;
            this.FLDDEFAULTControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FLDDEFAULTControl_onTab.Name = "FLDDEFAULTControl_onTab";
            this.FLDDEFAULTControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FLDDEFAULTControl_onTab.TabIndex = 0;
            // 
            // tabPageFIELD_BACKREF
            // 
            this.tabPageFIELD_BACKREF.Controls.Add(this.FIELD_BACKREFControl_onTab);
            this.tabPageFIELD_BACKREF.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELD_BACKREF.Name = "tabPageFIELD_BACKREF";
            this.tabPageFIELD_BACKREF.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELD_BACKREF.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELD_BACKREF.TabIndex = 1;
            this.tabPageFIELD_BACKREF.Text = "tabPageFIELD_BACKREF";
            this.tabPageFIELD_BACKREF.UseVisualStyleBackColor = true;
            this.tabPageFIELD_BACKREF.Enter += new System.EventHandler(this.tabPageFIELD_BACKREF_Enter);
            // 
            // FIELD_BACKREFControl_onTab
            // 
            this.FIELD_BACKREFControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELD_BACKREFControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
            this.FIELD_BACKREFControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELD_BACKREFControl_onTab.Name = "FIELD_BACKREFControl_onTab";
            this.FIELD_BACKREFControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELD_BACKREFControl_onTab.TabIndex = 0;
            // 
            // FIELDRowControl_onTab
            // 
            this.FIELDRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDRowControl_onTab.Name = "FIELDRowControl_onTab";
            this.FIELDRowControl_onTab.ShowClose = true;
            this.FIELDRowControl_onTab.ShowSave = true;
            this.FIELDRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDRowControl_onTab.TabIndex = 0;
            // 
            // FIELDControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FIELDControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FIELDControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FIELDControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFIELDControl.ResumeLayout(false);
            this.tabPageFIELDMENU.ResumeLayout(false);
            this.tabPageFIELDVALIDATOR.ResumeLayout(false);
            this.tabPageFIELDSRCDEF.ResumeLayout(false);
            this.tabPageFldExtenders.ResumeLayout(false);
            this.tabPageFIELDEVENTS.ResumeLayout(false);
            this.tabPageFIELDFILTERGROUP.ResumeLayout(false);
            this.tabPageFIELDUIEVENTS.ResumeLayout(false);
            this.tabPageFLDDEFAULT.ResumeLayout(false);
            this.tabPageFIELD_BACKREF.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Code generated by the component designer

        /// <summary>
        /// The grid and tabControlMain are both docked to fill this control. Code here shows
        /// exactly one of them: the grid for the list, and the tab control while a row is open.
        /// </summary>
        private FIELDControlOnTab FIELDControl;
        /// <summary>
        /// Its first page holds the row editor. The other nine pages each hold one child collection
        /// control.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlMain;
        /// <summary>
        /// Page holding FIELDRowControl_onTab. Its Validating handler can stop focus from leaving
        /// it.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageFIELDControl;
        /// <summary>
        /// Row editor with save and close buttons. Its OnAfterSave and OnClose drive the return to
        /// the grid.
        /// </summary>
        private FIELDRowControl FIELDRowControl_onTab;
        /// <summary>
        /// Each pair of tab page and child control below is built by InitializeComponent and bound
        /// lazily by the matching Init/Change methods.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageFIELDMENU;
        /// <summary>
        /// Grid over the open FIELD row's FIELDMENUCollection.
        /// </summary>
        private FIELDMENUControlTab FIELDMENUControl_onTab;
        private System.Windows.Forms.TabPage tabPageFIELDVALIDATOR;
        /// <summary>
        /// Grid over the open FIELD row's FIELDVALIDATORCollection.
        /// </summary>
        private FIELDVALIDATORControlTab FIELDVALIDATORControl_onTab;
        private System.Windows.Forms.TabPage tabPageFIELDSRCDEF;
        /// <summary>
        /// Grid over the open FIELD row's FIELDSRCDEFCollection.
        /// </summary>
        private FIELDSRCDEFControlTab FIELDSRCDEFControl_onTab;
        private System.Windows.Forms.TabPage tabPageFldExtenders;
        /// <summary>
        /// Grid over the open FIELD row's FldExtendersCollection.
        /// </summary>
        private FldExtendersControlTab FldExtendersControl_onTab;
        private System.Windows.Forms.TabPage tabPageFIELDEVENTS;
        /// <summary>
        /// Grid over the open FIELD row's FIELDEVENTSCollection.
        /// </summary>
        private FIELDEVENTSControlTab FIELDEVENTSControl_onTab;
        private System.Windows.Forms.TabPage tabPageFIELDFILTERGROUP;
        /// <summary>
        /// Grid over the open FIELD row's FIELDFILTERGROUPCollection.
        /// </summary>
        private FIELDFILTERGROUPControlTab FIELDFILTERGROUPControl_onTab;
        private System.Windows.Forms.TabPage tabPageFIELDUIEVENTS;
        /// <summary>
        /// Grid over the open FIELD row's FIELDUIEVENTSCollection.
        /// </summary>
        private FIELDUIEVENTSControlTab FIELDUIEVENTSControl_onTab;
        private System.Windows.Forms.TabPage tabPageFLDDEFAULT;
        /// <summary>
        /// Grid over the open FIELD row's FLDDEFAULTCollection.
        /// </summary>
        private FLDDEFAULTControlTab FLDDEFAULTControl_onTab;
        private System.Windows.Forms.TabPage tabPageFIELD_BACKREF;
        /// <summary>
        /// Grid over the open FIELD row's FIELD_BACKREFCollection.
        /// </summary>
        private FIELD_BACKREFControlTab FIELD_BACKREFControl_onTab;
    }
}
