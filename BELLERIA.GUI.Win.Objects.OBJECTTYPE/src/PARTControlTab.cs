/*
 * Shows a collection of PART rows as a list and, when that list asks for an external add, edit or
 * view, hides it behind a tab control. The tab control's first page edits the chosen row and each
 * other page shows one child collection of that row. Loading starts at ShowData. It builds the
 * child controls, reads the edit rights and initializes the list, then marks the control loaded on
 * the UI thread, either directly or through a background worker. The list's start events store the
 * row in last_row and wire or rebind the row editor, and each child page loads its collection from
 * last_row when it is entered. Saves and closes in the editor report back to the list or return
 * the view to it, and localization requested before the controls exist is kept and replayed once
 * they are built.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  /// <summary>
  /// Hosts a list of parts and, on add, edit or view, swaps it for a tab control whose first page
  /// edits the chosen row and whose other pages each show one child collection of that row. The
  /// list and the tab control fill the same area; the code keeps exactly one of them visible.
  /// </summary>
  public class PARTControlTab : RowCollectionControlBase
  {
    #region Main Control

    /// <summary>
    /// The list of rows for the current collection. It is created with ExternalRowEditor set, and
    /// its external add, edit and view events are what switch this control to the tab view. It is
    /// shown again whenever the tabs are hidden.
    /// </summary>
    private PARTControlOnTab PARTControl;

    #endregion

    #region Nested Area

    /// <summary>
    /// Starts hidden; it becomes visible only after an add, edit or view request, and is hidden
    /// again on close or when the collection or row changes.
    /// </summary>
    private System.Windows.Forms.TabControl tabControlMain;

    /// <summary>
    /// The first page, which holds the row editor. Its Validating handler can cancel leaving it
    /// while the row editor refuses to change the row.
    /// </summary>
    private System.Windows.Forms.TabPage tabPagePARTControl;
    /// <summary>
    /// Edits the row chosen in the list. It is wired once in InitTabControls and rebound with
    /// ChangeRow for every later row, and its save and close events drive the return to the list.
    /// </summary>
    private PARTRowControl PARTRowControl_onTab;

    /// <summary>
    /// Each following page pairs with one child collection control. The control is bound to the
    /// matching collection of last_row on the first Enter of its page, and the page's Enabled state
    /// follows whether that row has been saved.
    /// </summary>
    private System.Windows.Forms.TabPage tabPageFIELD;
    /// <summary>
    /// Bound to the FIELD collection of the open row by InitFIELDTab, then rebound by
    /// ChangeFIELDTab on later visits.
    /// </summary>
    private FIELDControlTab FIELDControl_onTab;

    private System.Windows.Forms.TabPage tabPagePARTMENU;
    private PARTMENUControlTab PARTMENUControl_onTab;

    private System.Windows.Forms.TabPage tabPageUNIQUECONSTRAINT;
    private UNIQUECONSTRAINTControlTab UNIQUECONSTRAINTControl_onTab;

    private System.Windows.Forms.TabPage tabPagePARTVIEW;
    private PARTVIEWControlTab PARTVIEWControl_onTab;

    private System.Windows.Forms.TabPage tabPageExtenderInterface;
    private ExtenderInterfaceControlTab ExtenderInterfaceControl_onTab;

    private System.Windows.Forms.TabPage tabPageROWUIEVENTS;
    private ROWUIEVENTSControlTab ROWUIEVENTSControl_onTab;

    private System.Windows.Forms.TabPage tabPageROWCOLLUIEVENTS;
    private ROWCOLLUIEVENTSControlTab ROWCOLLUIEVENTSControl_onTab;

    private System.Windows.Forms.TabPage tabPageROWEVENTS;
    private ROWEVENTSControlTab ROWEVENTSControl_onTab;

    private System.Windows.Forms.TabPage tabPageROWCOLLEVENTS;
    private ROWCOLLEVENTSControlTab ROWCOLLEVENTSControl_onTab;

    /// <summary>
    /// This page and the PART_EXTENDER page below have ExternalRowEditor turned off in
    /// InitializeComponent, unlike the other child pages.
    /// </summary>
    private System.Windows.Forms.TabPage tabPagePARTCOLLMENU;
    private PARTCOLLMENUControlTab PARTCOLLMENUControl_onTab;

    private System.Windows.Forms.TabPage tabPagePART_EXTENDER;
    private PART_EXTENDERControlTab PART_EXTENDERControl_onTab;

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor for the designer. With no manager, the two-argument constructor takes the
    /// designer branch and only runs InitializeComponent.
    /// </summary>
    public PARTControlTab()
      : this(null, null)
    {
    }

    /// <summary>
    /// With a manager and outside design mode, the full component setup runs, including
    /// localization and language-change wiring. Otherwise only the designer layout is built, so the
    /// designer can open the control without a manager.
    /// </summary>
    public PARTControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      // Both fields are assigned before either initialization branch, since both branches create
      // child controls that are given GUIObjectManager and DocumentControl.
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // DesignMode and the manager are checked together. For example, a null manager with
      // DesignMode false still takes the InitializeComponent branch.
      if ((!this.DesignMode) && (GUIObjectManager_ != null))
      {
        // Sets components_created, so later calls from InitFDControls and InitTabControls return
        // without building the controls again.
        FDInitializeComponents();
      }
      else
      {
        // Builds only the layout. No language handlers are attached and no stored localization is
        // replayed in this branch.
        InitializeComponent();
      }
    }

    #endregion

    #region Async load

    /// <summary>
    /// Created once, on the first unsynchronized ShowData call. Later unsynchronized calls do
    /// nothing while loaded_ is still false.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;
    /// <summary>
    /// Set once the row editor page has been wired, so later rows go through ChangeTabControls
    /// instead of subscribing the editor's events again.
    /// </summary>
    private bool tabControlsInited_ = false;
    /// <summary>
    /// The row the child tabs load their collections from. It is null after close, and the tab
    /// Enter handlers cast it to PART without a check.
    /// </summary>
    private IRow last_row = null;
    /// <summary>
    /// Set at the end of FDInitializeComponents. doLocalize reads it to decide whether to apply
    /// localization now or only store the parameters.
    /// </summary>
    private bool components_created = false;
    /// <summary>
    /// Holds the last parameters passed to doLocalize. Localization requested before the components
    /// exist is stored here and applied once FDInitializeComponents has created them.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// Each flag records that its tab's Init has run, so later visits only swap in the new row's
    /// collection.
    /// </summary>
    private bool FIELDTabInited = false;
    private bool PARTMENUTabInited = false;
    private bool UNIQUECONSTRAINTTabInited = false;
    private bool PARTVIEWTabInited = false;
    private bool ExtenderInterfaceTabInited = false;
    private bool ROWUIEVENTSTabInited = false;
    private bool ROWCOLLUIEVENTSTabInited = false;
    private bool ROWEVENTSTabInited = false;
    private bool ROWCOLLEVENTSTabInited = false;
    private bool PARTCOLLMENUTabInited = false;
    private bool PART_EXTENDERTabInited = false;

    /// <summary>
    /// Guarded by components_created, so it can be called from every init path without building the
    /// controls twice or adding duplicate language handlers.
    /// </summary>
    private void FDInitializeComponents()
    {
      // On the normal path the block runs once per instance, because the flag is set at its end.
      if (!components_created)
      {
        // Debug.WriteLine is compiled only into builds with DEBUG defined, so release builds skip
        // this trace.
        System.Diagnostics.Debug.WriteLine("PARTControlTab - controls created");
        // Creates the list, the tab control, the row editor and every child control, passing the
        // current manager and document control to their constructors.
        InitializeComponent();
        // Replays localization that was requested before the child controls existed; calling
        // laterDoLocalize earlier would dereference null controls.
        if (localizeParameters_in != null)
          laterDoLocalize();
        // When loading runs on the background worker, init_worker_DoWork has already set
        // Application.CurrentCulture to the interface culture before this point.
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

        // Every child's language change is forwarded through this control, so a listener above it
        // sees changes from any nested tab.
        PARTControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        PARTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        FIELDControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        PARTMENUControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        UNIQUECONSTRAINTControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        PARTVIEWControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        ExtenderInterfaceControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        ROWUIEVENTSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        ROWCOLLUIEVENTSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        ROWEVENTSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        ROWCOLLEVENTSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        PARTCOLLMENUControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        PART_EXTENDERControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        components_created = true;
      }
    }

    /// <summary>
    /// Passes the original sender on, so a listener above can tell which nested control changed
    /// language.
    /// </summary>
    private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// True once OnEnd_Loading has run on the UI thread, reached either from InitFDControls or from
    /// InitTabControls.
    /// </summary>
    public bool Loaded
    {
      get
      {
        return loaded_;
      }
    }

    /// <summary>
    /// Loads on the calling thread. The parameterless form is the synchronized one.
    /// </summary>
    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// When already loaded, only the list view is restored. Otherwise synchronized=true builds
    /// everything on the calling thread, and false defers the build to a background worker.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      // Once loaded, ShowData acts as a reset: it hides the tabs and shows the list without
      // rebinding anything or clearing last_row.
      if (loaded_)
      {
        PARTControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
        if (synchronized)
        {
          // Runs the full load before returning, so Loaded is true afterwards unless a step
          // throws.
          InitFDControls();
        }
        else
        {
          // Only DoWork is attached. The end of loading is signalled from InitFDControls itself
          // through OnEnd_Loading, not through a completion event of the worker.
          if (init_worker == null)
          {
            init_worker = new System.ComponentModel.BackgroundWorker();
            init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
            // RunWorkerAsync returns at once, so Loaded is still false when this ShowData call
            // returns.
            init_worker.RunWorkerAsync();
          }
        }
    }

    /// <summary>
    /// A worker thread does not inherit the interface culture, so it is set here before
    /// InitFDControls so that the resources it loads are in the user's language.
    /// </summary>
    private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // All three culture settings are assigned, so both formatting and resource lookups on this
      // thread use Manager.InterfaceCultureInfo.
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      // Runs the same load as the synchronized path. Here OnEnd_Loading has to marshal to the UI
      // thread.
      InitFDControls();
    }

    /// <summary>
    /// Signature used to run OnEnd_Loading again through Control.Invoke.
    /// </summary>
    public delegate void OnEndHandler();

    /// <summary>
    /// Loading can finish on the worker thread. This marshals back to the UI thread before it
    /// touches controls or sets loaded_.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        // The delegate points back at this same method, so the second run takes the else branch on
        // the UI thread.
        PARTControlTab.OnEndHandler d =
            new PARTControlTab.OnEndHandler(OnEnd_Loading);
        // Invoke waits until the UI thread has run the delegate, so the worker does not continue
        // until loaded_ is set.
        this.Invoke(d);
      }
      else
      {
        // Makes the editor visible inside its page. The page itself stays hidden while
        // tabControlMain is hidden.
        PARTRowControl_onTab.Visible = true;
        // After this, ShowData takes the reset branch and tabPagePARTControl_Validating starts
        // asking the row editor.
        loaded_ = true;
        // Refresh repaints the control and its children at once instead of waiting for the next
        // paint message.
        this.Refresh();
        // The item-select event is raised only if this control already has focus, so a background
        // load does not take the selection away from another control.
        if (Focused)
          Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// The order matters. Components must exist first, and checkAllows may turn on readOnly_ before
    /// PARTControl.Init receives it.
    /// </summary>
    private void InitFDControls()
    {
      // This must come first, because every step below uses the child controls it creates.
      FDInitializeComponents();

      // Its result is ignored here. It runs for its side effect on readOnly_, which the list's
      // Init reads below.
      checkAllows();

      // The layout file name depends on the document mode. For example, with PathLayouts "C:\L"
      // and Mode "Edit" it is "C:\L\OBJECTTYPE.PARTTabControl_Edit_.xml"; a trailing backslash is
      // not doubled.
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.PARTTabControl_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.PARTTabControl_" + documentControl_.Mode + "_.xml";


      // A new resource manager over this control's own resources, so the list takes its texts from
      // PARTControlTab's resource set.
      PARTControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTControlTab));
      // The list receives the collection, document control and read-only state that are held in
      // the base class fields.
      PARTControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      // Selections inside the list are raised again from this control through Piece_OnItemSelect.
      PARTControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      // These three events are the only places that show the tab control. Each handler sets
      // last_row and swaps the list for the tabs.
      PARTControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTControl_OnExternalStartAdd);
      PARTControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTControl_OnExternalStartEdit);
      PARTControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTControl_OnExternalStartView);

      // Requested after the list has been initialized. doLocalize passes these parameters on to
      // every child control.
      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
      // Fills the list before loading is marked finished.
      PARTControl.ShowData();

      // Serializes the end of loading with any other code that locks on this instance.
      // OnEnd_Loading itself may block on Invoke until the UI thread is free.
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Runs once, on the first add, edit or view. The event handlers subscribed here are not
    /// removed anywhere, so running it a second time would fire each of them twice.
    /// </summary>
    private void InitTabControls(IRow row)
    {
      // On the usual path the list has already been loaded, so components_created is true and this
      // returns at once.
      FDInitializeComponents();

      // Returns the cached result after the first lookup. It is called again here so that
      // readOnly_ reflects the rights before the editor's Init.
      checkAllows();

      // The editor uses this control's resources, like the list does.
      PARTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTControlTab));
      // Gives the editor a reference back to this control.
      PARTRowControl_onTab.ParentRowCollectionControl = this;
      // The editor is bound to the row together with its owning collection and the current
      // read-only state.
      PARTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      PARTRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      // This adds a second language-change forwarder for the row control on top of the one added
      // in FDInitializeComponents, so one change from it is raised twice.
      PARTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(PARTRowControl_onTab_OnLanguageChanged);
      // OnClose returns the view to the list. OnAfterSave reports the save to the list and unlocks
      // the child pages of a new row.
      PARTRowControl_onTab.OnClose += new System.EventHandler(PARTRowControl_onTab_OnClose);
      PARTRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTRowControl_onTab_OnAfterSave);

      // A second localization pass, now with the editor bound. Its parameters replace the ones
      // stored by earlier calls.
      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
      // From now on the start handlers go through ChangeTabControls.
      tabControlsInited_ = true;

      // Reaching this point also sets loaded_, which lets tabPagePARTControl_Validating start
      // checking CanChangeRow.
      OnEnd_Loading();
    }

    /// <summary>
    /// Runs on the first visit to the tab. It binds the tab to the FIELD collection of the current
    /// row and passes immediatelySave_ through.
    /// </summary>
    private void InitFIELDTab(IRow row)
    {
      // Each child page reads its own layout file, named like the list's. Example: PathLayouts
      // C:\L\ and Mode Edit give C:\L\OBJECTTYPE.FIELDOnTab_Edit_.xml, the same result as
      // PathLayouts without the trailing backslash.
      FIELDControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.FIELDOnTab_" + documentControl_.Mode + "_.xml";

      // The child takes its texts from its own type's resources, unlike the list and the editor,
      // which use PARTControlTab's.
      FIELDControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDControlTab));
      FIELDControl_onTab.TypeName = "FIELD";
      // The row is cast to PART to reach its FIELDCollection. The child receives that collection,
      // not the row itself.
      FIELDControl_onTab.Init(guiManager_, ((PART)row).FIELDCollection, documentControl_, readOnly_, immediatelySave_);
      FIELDControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      // A new synthetic row decides the tab's state by its localized counterpart for the empty
      // culture key. A child tab is usable only once a saved row exists, because children of an
      // unsaved row could not be stored against it.
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        // Example: a saved row (IsNew false) enables the page, and a new row that is not synthetic
        // disables it. A new synthetic row enables it only when its localized counterpart is not
        // new.
        this.tabPageFIELD.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageFIELD.Enabled = !row.IsNew;

      // Set last, so if a step above throws, the flag stays false and the next Enter runs Init
      // again.
      FIELDTabInited = true;
    }

    /// <summary>
    /// Later visits reuse the wired control and only rebind the collection and recompute the
    /// enabled state. Calling Init again would subscribe OnItemSelect a second time.
    /// </summary>
    private void ChangeFIELDTab(IRow row)
    {
      // Rebinding replaces the child's collection with the new row's. The layout file and resource
      // set from Init stay in place.
      FIELDControl_onTab.ChangeRowCollection(((PART)row).FIELDCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageFIELD.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageFIELD.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to PARTMENUCollection, with layout file
    /// OBJECTTYPE.PARTMENUOnTab_&lt;Mode&gt;_.xml and the Enabled state of tabPagePARTMENU.
    /// </summary>
    private void InitPARTMENUTab(IRow row)
    {
      PARTMENUControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.PARTMENUOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.PARTMENUOnTab_" + documentControl_.Mode + "_.xml";

      PARTMENUControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENUControlTab));
      PARTMENUControl_onTab.TypeName = "PARTMENU";
      PARTMENUControl_onTab.Init(guiManager_, ((PART)row).PARTMENUCollection, documentControl_, readOnly_, immediatelySave_);
      PARTMENUControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPagePARTMENU.Enabled = !lrow.IsNew;
      }
      else
        this.tabPagePARTMENU.Enabled = !row.IsNew;

      PARTMENUTabInited = true;
    }

    /// <summary>
    /// Rebinds to the PARTMENU collection of the new row and recomputes the page's Enabled state by
    /// the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangePARTMENUTab(IRow row)
    {
      PARTMENUControl_onTab.ChangeRowCollection(((PART)row).PARTMENUCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPagePARTMENU.Enabled = !lrow.IsNew;
      }
      else
        this.tabPagePARTMENU.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to UNIQUECONSTRAINTCollection, with layout file
    /// OBJECTTYPE.UNIQUECONSTRAINTOnTab_&lt;Mode&gt;_.xml and the Enabled state of
    /// tabPageUNIQUECONSTRAINT.
    /// </summary>
    private void InitUNIQUECONSTRAINTTab(IRow row)
    {
      UNIQUECONSTRAINTControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.UNIQUECONSTRAINTOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.UNIQUECONSTRAINTOnTab_" + documentControl_.Mode + "_.xml";

      UNIQUECONSTRAINTControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UNIQUECONSTRAINTControlTab));
      UNIQUECONSTRAINTControl_onTab.TypeName = "UNIQUECONSTRAINT";
      UNIQUECONSTRAINTControl_onTab.Init(guiManager_, ((PART)row).UNIQUECONSTRAINTCollection, documentControl_, readOnly_, immediatelySave_);
      UNIQUECONSTRAINTControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageUNIQUECONSTRAINT.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageUNIQUECONSTRAINT.Enabled = !row.IsNew;

      UNIQUECONSTRAINTTabInited = true;
    }

    /// <summary>
    /// Rebinds to the UNIQUECONSTRAINT collection of the new row and recomputes the page's Enabled
    /// state by the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangeUNIQUECONSTRAINTTab(IRow row)
    {
      UNIQUECONSTRAINTControl_onTab.ChangeRowCollection(((PART)row).UNIQUECONSTRAINTCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageUNIQUECONSTRAINT.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageUNIQUECONSTRAINT.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to PARTVIEWCollection, with layout file
    /// OBJECTTYPE.PARTVIEWOnTab_&lt;Mode&gt;_.xml and the Enabled state of tabPagePARTVIEW.
    /// </summary>
    private void InitPARTVIEWTab(IRow row)
    {
      PARTVIEWControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.PARTVIEWOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.PARTVIEWOnTab_" + documentControl_.Mode + "_.xml";

      PARTVIEWControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEWControlTab));
      PARTVIEWControl_onTab.TypeName = "PARTVIEW";
      PARTVIEWControl_onTab.Init(guiManager_, ((PART)row).PARTVIEWCollection, documentControl_, readOnly_, immediatelySave_);
      PARTVIEWControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPagePARTVIEW.Enabled = !lrow.IsNew;
      }
      else
        this.tabPagePARTVIEW.Enabled = !row.IsNew;

      PARTVIEWTabInited = true;
    }

    /// <summary>
    /// Rebinds to the PARTVIEW collection of the new row and recomputes the page's Enabled state by
    /// the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangePARTVIEWTab(IRow row)
    {
      PARTVIEWControl_onTab.ChangeRowCollection(((PART)row).PARTVIEWCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPagePARTVIEW.Enabled = !lrow.IsNew;
      }
      else
        this.tabPagePARTVIEW.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to ExtenderInterfaceCollection, with layout file
    /// OBJECTTYPE.ExtenderInterfaceOnTab_&lt;Mode&gt;_.xml and the Enabled state of
    /// tabPageExtenderInterface.
    /// </summary>
    private void InitExtenderInterfaceTab(IRow row)
    {
      ExtenderInterfaceControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.ExtenderInterfaceOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.ExtenderInterfaceOnTab_" + documentControl_.Mode + "_.xml";

      ExtenderInterfaceControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ExtenderInterfaceControlTab));
      ExtenderInterfaceControl_onTab.TypeName = "ExtenderInterface";
      ExtenderInterfaceControl_onTab.Init(guiManager_, ((PART)row).ExtenderInterfaceCollection, documentControl_, readOnly_, immediatelySave_);
      ExtenderInterfaceControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageExtenderInterface.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageExtenderInterface.Enabled = !row.IsNew;

      ExtenderInterfaceTabInited = true;
    }

    /// <summary>
    /// Rebinds to the ExtenderInterface collection of the new row and recomputes the page's Enabled
    /// state by the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangeExtenderInterfaceTab(IRow row)
    {
      ExtenderInterfaceControl_onTab.ChangeRowCollection(((PART)row).ExtenderInterfaceCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageExtenderInterface.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageExtenderInterface.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to ROWUIEVENTSCollection, with layout file
    /// OBJECTTYPE.ROWUIEVENTSOnTab_&lt;Mode&gt;_.xml and the Enabled state of tabPageROWUIEVENTS.
    /// </summary>
    private void InitROWUIEVENTSTab(IRow row)
    {
      ROWUIEVENTSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.ROWUIEVENTSOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.ROWUIEVENTSOnTab_" + documentControl_.Mode + "_.xml";

      ROWUIEVENTSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSControlTab));
      ROWUIEVENTSControl_onTab.TypeName = "ROWUIEVENTS";
      ROWUIEVENTSControl_onTab.Init(guiManager_, ((PART)row).ROWUIEVENTSCollection, documentControl_, readOnly_, immediatelySave_);
      ROWUIEVENTSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageROWUIEVENTS.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageROWUIEVENTS.Enabled = !row.IsNew;

      ROWUIEVENTSTabInited = true;
    }

    /// <summary>
    /// Rebinds to the ROWUIEVENTS collection of the new row and recomputes the page's Enabled state
    /// by the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangeROWUIEVENTSTab(IRow row)
    {
      ROWUIEVENTSControl_onTab.ChangeRowCollection(((PART)row).ROWUIEVENTSCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageROWUIEVENTS.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageROWUIEVENTS.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to ROWCOLLUIEVENTSCollection, with layout file
    /// OBJECTTYPE.ROWCOLLUIEVENTSOnTab_&lt;Mode&gt;_.xml and the Enabled state of
    /// tabPageROWCOLLUIEVENTS.
    /// </summary>
    private void InitROWCOLLUIEVENTSTab(IRow row)
    {
      ROWCOLLUIEVENTSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.ROWCOLLUIEVENTSOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.ROWCOLLUIEVENTSOnTab_" + documentControl_.Mode + "_.xml";

      ROWCOLLUIEVENTSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlTab));
      ROWCOLLUIEVENTSControl_onTab.TypeName = "ROWCOLLUIEVENTS";
      ROWCOLLUIEVENTSControl_onTab.Init(guiManager_, ((PART)row).ROWCOLLUIEVENTSCollection, documentControl_, readOnly_, immediatelySave_);
      ROWCOLLUIEVENTSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageROWCOLLUIEVENTS.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageROWCOLLUIEVENTS.Enabled = !row.IsNew;

      ROWCOLLUIEVENTSTabInited = true;
    }

    /// <summary>
    /// Rebinds to the ROWCOLLUIEVENTS collection of the new row and recomputes the page's Enabled
    /// state by the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangeROWCOLLUIEVENTSTab(IRow row)
    {
      ROWCOLLUIEVENTSControl_onTab.ChangeRowCollection(((PART)row).ROWCOLLUIEVENTSCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageROWCOLLUIEVENTS.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageROWCOLLUIEVENTS.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to ROWEVENTSCollection, with layout file
    /// OBJECTTYPE.ROWEVENTSOnTab_&lt;Mode&gt;_.xml and the Enabled state of tabPageROWEVENTS.
    /// </summary>
    private void InitROWEVENTSTab(IRow row)
    {
      ROWEVENTSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.ROWEVENTSOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.ROWEVENTSOnTab_" + documentControl_.Mode + "_.xml";

      ROWEVENTSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWEVENTSControlTab));
      ROWEVENTSControl_onTab.TypeName = "ROWEVENTS";
      ROWEVENTSControl_onTab.Init(guiManager_, ((PART)row).ROWEVENTSCollection, documentControl_, readOnly_, immediatelySave_);
      ROWEVENTSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageROWEVENTS.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageROWEVENTS.Enabled = !row.IsNew;

      ROWEVENTSTabInited = true;
    }

    /// <summary>
    /// Rebinds to the ROWEVENTS collection of the new row and recomputes the page's Enabled state
    /// by the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangeROWEVENTSTab(IRow row)
    {
      ROWEVENTSControl_onTab.ChangeRowCollection(((PART)row).ROWEVENTSCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageROWEVENTS.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageROWEVENTS.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to ROWCOLLEVENTSCollection, with layout file
    /// OBJECTTYPE.ROWCOLLEVENTSOnTab_&lt;Mode&gt;_.xml and the Enabled state of
    /// tabPageROWCOLLEVENTS.
    /// </summary>
    private void InitROWCOLLEVENTSTab(IRow row)
    {
      ROWCOLLEVENTSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.ROWCOLLEVENTSOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.ROWCOLLEVENTSOnTab_" + documentControl_.Mode + "_.xml";

      ROWCOLLEVENTSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSControlTab));
      ROWCOLLEVENTSControl_onTab.TypeName = "ROWCOLLEVENTS";
      ROWCOLLEVENTSControl_onTab.Init(guiManager_, ((PART)row).ROWCOLLEVENTSCollection, documentControl_, readOnly_, immediatelySave_);
      ROWCOLLEVENTSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageROWCOLLEVENTS.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageROWCOLLEVENTS.Enabled = !row.IsNew;

      ROWCOLLEVENTSTabInited = true;
    }

    /// <summary>
    /// Rebinds to the ROWCOLLEVENTS collection of the new row and recomputes the page's Enabled
    /// state by the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangeROWCOLLEVENTSTab(IRow row)
    {
      ROWCOLLEVENTSControl_onTab.ChangeRowCollection(((PART)row).ROWCOLLEVENTSCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPageROWCOLLEVENTS.Enabled = !lrow.IsNew;
      }
      else
        this.tabPageROWCOLLEVENTS.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to PARTCOLLMENUCollection, with layout file
    /// OBJECTTYPE.PARTCOLLMENUOnTab_&lt;Mode&gt;_.xml and the Enabled state of tabPagePARTCOLLMENU.
    /// </summary>
    private void InitPARTCOLLMENUTab(IRow row)
    {
      PARTCOLLMENUControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.PARTCOLLMENUOnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.PARTCOLLMENUOnTab_" + documentControl_.Mode + "_.xml";

      PARTCOLLMENUControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENUControlTab));
      PARTCOLLMENUControl_onTab.TypeName = "PARTCOLLMENU";
      PARTCOLLMENUControl_onTab.Init(guiManager_, ((PART)row).PARTCOLLMENUCollection, documentControl_, readOnly_, immediatelySave_);
      PARTCOLLMENUControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPagePARTCOLLMENU.Enabled = !lrow.IsNew;
      }
      else
        this.tabPagePARTCOLLMENU.Enabled = !row.IsNew;

      PARTCOLLMENUTabInited = true;
    }

    /// <summary>
    /// Rebinds to the PARTCOLLMENU collection of the new row and recomputes the page's Enabled
    /// state by the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangePARTCOLLMENUTab(IRow row)
    {
      PARTCOLLMENUControl_onTab.ChangeRowCollection(((PART)row).PARTCOLLMENUCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPagePARTCOLLMENU.Enabled = !lrow.IsNew;
      }
      else
        this.tabPagePARTCOLLMENU.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same steps as InitFIELDTab, applied to PART_EXTENDERCollection, with layout file
    /// OBJECTTYPE.PART_EXTENDEROnTab_&lt;Mode&gt;_.xml and the Enabled state of
    /// tabPagePART_EXTENDER.
    /// </summary>
    private void InitPART_EXTENDERTab(IRow row)
    {
      PART_EXTENDERControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "OBJECTTYPE.PART_EXTENDEROnTab_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\" + "OBJECTTYPE.PART_EXTENDEROnTab_" + documentControl_.Mode + "_.xml";

      PART_EXTENDERControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PART_EXTENDERControlTab));
      PART_EXTENDERControl_onTab.TypeName = "PART_EXTENDER";
      PART_EXTENDERControl_onTab.Init(guiManager_, ((PART)row).PART_EXTENDERCollection, documentControl_, readOnly_, immediatelySave_);
      PART_EXTENDERControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPagePART_EXTENDER.Enabled = !lrow.IsNew;
      }
      else
        this.tabPagePART_EXTENDER.Enabled = !row.IsNew;

      PART_EXTENDERTabInited = true;
    }

    /// <summary>
    /// Rebinds to the PART_EXTENDER collection of the new row and recomputes the page's Enabled
    /// state by the same rule as ChangeFIELDTab.
    /// </summary>
    private void ChangePART_EXTENDERTab(IRow row)
    {
      PART_EXTENDERControl_onTab.ChangeRowCollection(((PART)row).PART_EXTENDERCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow lrow = row.GetLocalized(string.Empty);
        this.tabPagePART_EXTENDER.Enabled = !lrow.IsNew;
      }
      else
        this.tabPagePART_EXTENDER.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Only the row editor is rebound here. The child tabs pick up the new row lazily when they are
    /// next entered, and selecting the first page makes sure that happens before any child is
    /// shown.
    /// </summary>
    private void ChangeTabControls(IRow row)
    {
      // The editor keeps the event wiring from InitTabControls. Only its row and its read-only
      // state change here.
      PARTRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPagePARTControl;
    }
    #endregion

    #region Row collection control functionality

    /// <summary>
    /// The cached access entry for this collection's type, filled by the first checkAllows call
    /// that finds one. While it is null, every call repeats the lookup.
    /// </summary>
    private GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Set by OnEnd_Loading. It switches ShowData to its reset branch and turns on the editor
    /// page's Validating check.
    /// </summary>
    private bool loaded_ = false;
    /// <summary>
    /// True from an add until the first save of that row or a close. The save handler reads it to
    /// choose between FinishAdd and FinishEdit.
    /// </summary>
    private bool is_new = false;
    /// <summary>
    /// Set by edit and view, and cleared by add and close.
    /// </summary>
    private bool is_edit = false;

    /// <summary>
    /// The lookup is done once and cached in currentAllows. The key is checked with typeName_ but
    /// read with rowCollection_.TypeName, so the two must match. The cached rights can only make
    /// the control read-only; they never clear an existing read-only state. Returns false when no
    /// rights entry exists for the type.
    /// </summary>
    private bool checkAllows()
    {
      if (currentAllows == null)
      {
        // Without a document control no rights can be read, so the method returns false and
        // readOnly_ is left as it is.
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(typeName_))
          {
            currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[rowCollection_.TypeName];
            // Example: readOnly_ false with AllowEdit false gives readOnly_ true, and readOnly_
            // false with AllowEdit true leaves it false.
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

    #endregion

    #region Row selection functionality

    /// <summary>
    /// Shared by the list, the row editor and every child collection control. Each selection is
    /// raised again from this control with the argument that the inner control sent.
    /// </summary>
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    #endregion

    #region Localization Functions

    /// <summary>
    /// Called through Localize. Before the components exist it only stores the parameters, which
    /// FDInitializeComponents applies later.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // The parameters are stored on every call, so the most recent request is the one that
      // FDInitializeComponents replays.
      localizeParameters_in = localizeParameters;
      if (components_created)
        laterDoLocalize();
    }

    private void laterDoLocalize()
    {
      // Page captions come from this control's resources under the page names. Each child control
      // localizes its own contents.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTControlTab));
      // Each child receives the same parameters that were stored in localizeParameters_in.
      this.PARTControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPagePARTControl, "tabPagePARTControl");
      this.PARTRowControl_onTab.Localize(localizeParameters_in);
      this.FIELDControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageFIELD, "tabPageFIELD");
      this.PARTMENUControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPagePARTMENU, "tabPagePARTMENU");
      this.UNIQUECONSTRAINTControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageUNIQUECONSTRAINT, "tabPageUNIQUECONSTRAINT");
      this.PARTVIEWControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPagePARTVIEW, "tabPagePARTVIEW");
      this.ExtenderInterfaceControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageExtenderInterface, "tabPageExtenderInterface");
      this.ROWUIEVENTSControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageROWUIEVENTS, "tabPageROWUIEVENTS");
      this.ROWCOLLUIEVENTSControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageROWCOLLUIEVENTS, "tabPageROWCOLLUIEVENTS");
      this.ROWEVENTSControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageROWEVENTS, "tabPageROWEVENTS");
      this.ROWCOLLEVENTSControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageROWCOLLEVENTS, "tabPageROWCOLLEVENTS");
      this.PARTCOLLMENUControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPagePARTCOLLMENU, "tabPagePARTCOLLMENU");
      this.PART_EXTENDERControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPagePART_EXTENDER, "tabPagePART_EXTENDER");
    }

    #endregion

    #region ExternalCalls

    /// <summary>
    /// Add, edit and view share one sequence: remember the row, prepare the editor page, then
    /// switch from the list to the tabs. is_new decides how the later save is reported back to the
    /// list.
    /// </summary>
    private void PARTControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      // The row is kept for the child pages, whose Enter handlers read it later.
      last_row = e.Row;
      // Marks the row as new, so the next save goes through FinishAdd and enables the child pages.
      is_new = true;
      is_edit = false;

      // The first request of any kind wires the editor, and later requests only rebind it.
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      // Both controls fill the same area, so the list is hidden before the tab control is shown.
      PARTControl.Visible = false;
      tabControlMain.Visible = true;
      // Focus goes to the editor on the first page, not to the list that was just hidden.
      PARTRowControl_onTab.Focus();
    }

    private void PARTControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      // Same sequence as add, but is_new is false. A save is therefore reported through
      // FinishEdit, and the child pages keep the Enabled state computed from the row.
      last_row = e.Row;
      is_new = false;
      is_edit = true;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      PARTControl.Visible = false;
      tabControlMain.Visible = true;
      PARTRowControl_onTab.Focus();
    }

    private void PARTControl_OnExternalStartView(object sender, RowEventArgument e)
    {
      // View passes no read-only flag of its own, so the editor gets the same read-only state as
      // it does for an edit.
      last_row = e.Row;
      is_new = false;
      // View sets the same flags as edit, so a save made from view is reported back through
      // FinishEdit.
      is_edit = true;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      PARTControl.Visible = false;
      tabControlMain.Visible = true;
      PARTRowControl_onTab.Focus();
    }


    /// <summary>
    /// The first save of a new row is what makes its child collections usable, so every child tab
    /// is enabled here. is_new is then cleared, so later saves of the same row are treated as
    /// edits.
    /// </summary>
    private void PARTRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Example: add a row and save it once, and every child page turns on and FinishAdd runs.
      // Save it again, and is_new is now false, so FinishEdit runs.
      if (is_new)
      {
        this.tabPageFIELD.Enabled = true;

        this.tabPagePARTMENU.Enabled = true;

        this.tabPageUNIQUECONSTRAINT.Enabled = true;

        this.tabPagePARTVIEW.Enabled = true;

        this.tabPageExtenderInterface.Enabled = true;

        this.tabPageROWUIEVENTS.Enabled = true;

        this.tabPageROWCOLLUIEVENTS.Enabled = true;

        this.tabPageROWEVENTS.Enabled = true;

        this.tabPageROWCOLLEVENTS.Enabled = true;

        this.tabPagePARTCOLLMENU.Enabled = true;

        this.tabPagePART_EXTENDER.Enabled = true;

        // The list is told that the add succeeded and is given the saved row with DialogResult.OK.
        PARTControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        PARTControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Dropping last_row means no child tab can be loaded until another row is opened.
    /// </summary>
    private void PARTRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      // Clears the open-row state that the start handlers set.
      last_row = null;
      is_new = false;
      is_edit = false;
      // Swaps the views back. The editor and the child controls keep their bindings until the next
      // row is opened.
      PARTControl.Visible = true;
      tabControlMain.Visible = false;
    }  

    #endregion

    #region TabPage events

    /// <summary>
    /// Init runs when this tab has never been set up or when the child reports that it is not
    /// initialized. Otherwise only the collection is swapped. Both paths read last_row, which the
    /// start handlers set.
    /// </summary>
    private void tabPageFIELD_Enter(object sender, System.EventArgs e)
    {
      if (FIELDTabInited && FIELDControl_onTab.Initialized)
        ChangeFIELDTab(last_row);
      else
        InitFIELDTab(last_row);
      // The child's list is filled after binding, then focus moves into it.
      FIELDControl_onTab.ShowData();
      FIELDControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the PARTMENU page and its control.
    /// </summary>
    private void tabPagePARTMENU_Enter(object sender, System.EventArgs e)
    {
      if (PARTMENUTabInited && PARTMENUControl_onTab.Initialized)
        ChangePARTMENUTab(last_row);
      else
        InitPARTMENUTab(last_row);
      PARTMENUControl_onTab.ShowData();
      PARTMENUControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the UNIQUECONSTRAINT page and its control.
    /// </summary>
    private void tabPageUNIQUECONSTRAINT_Enter(object sender, System.EventArgs e)
    {
      if (UNIQUECONSTRAINTTabInited && UNIQUECONSTRAINTControl_onTab.Initialized)
        ChangeUNIQUECONSTRAINTTab(last_row);
      else
        InitUNIQUECONSTRAINTTab(last_row);
      UNIQUECONSTRAINTControl_onTab.ShowData();
      UNIQUECONSTRAINTControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the PARTVIEW page and its control.
    /// </summary>
    private void tabPagePARTVIEW_Enter(object sender, System.EventArgs e)
    {
      if (PARTVIEWTabInited && PARTVIEWControl_onTab.Initialized)
        ChangePARTVIEWTab(last_row);
      else
        InitPARTVIEWTab(last_row);
      PARTVIEWControl_onTab.ShowData();
      PARTVIEWControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the ExtenderInterface page and its control.
    /// </summary>
    private void tabPageExtenderInterface_Enter(object sender, System.EventArgs e)
    {
      if (ExtenderInterfaceTabInited && ExtenderInterfaceControl_onTab.Initialized)
        ChangeExtenderInterfaceTab(last_row);
      else
        InitExtenderInterfaceTab(last_row);
      ExtenderInterfaceControl_onTab.ShowData();
      ExtenderInterfaceControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the ROWUIEVENTS page and its control.
    /// </summary>
    private void tabPageROWUIEVENTS_Enter(object sender, System.EventArgs e)
    {
      if (ROWUIEVENTSTabInited && ROWUIEVENTSControl_onTab.Initialized)
        ChangeROWUIEVENTSTab(last_row);
      else
        InitROWUIEVENTSTab(last_row);
      ROWUIEVENTSControl_onTab.ShowData();
      ROWUIEVENTSControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the ROWCOLLUIEVENTS page and its control.
    /// </summary>
    private void tabPageROWCOLLUIEVENTS_Enter(object sender, System.EventArgs e)
    {
      if (ROWCOLLUIEVENTSTabInited && ROWCOLLUIEVENTSControl_onTab.Initialized)
        ChangeROWCOLLUIEVENTSTab(last_row);
      else
        InitROWCOLLUIEVENTSTab(last_row);
      ROWCOLLUIEVENTSControl_onTab.ShowData();
      ROWCOLLUIEVENTSControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the ROWEVENTS page and its control.
    /// </summary>
    private void tabPageROWEVENTS_Enter(object sender, System.EventArgs e)
    {
      if (ROWEVENTSTabInited && ROWEVENTSControl_onTab.Initialized)
        ChangeROWEVENTSTab(last_row);
      else
        InitROWEVENTSTab(last_row);
      ROWEVENTSControl_onTab.ShowData();
      ROWEVENTSControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the ROWCOLLEVENTS page and its control.
    /// </summary>
    private void tabPageROWCOLLEVENTS_Enter(object sender, System.EventArgs e)
    {
      if (ROWCOLLEVENTSTabInited && ROWCOLLEVENTSControl_onTab.Initialized)
        ChangeROWCOLLEVENTSTab(last_row);
      else
        InitROWCOLLEVENTSTab(last_row);
      ROWCOLLEVENTSControl_onTab.ShowData();
      ROWCOLLEVENTSControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the PARTCOLLMENU page and its control.
    /// </summary>
    private void tabPagePARTCOLLMENU_Enter(object sender, System.EventArgs e)
    {
      if (PARTCOLLMENUTabInited && PARTCOLLMENUControl_onTab.Initialized)
        ChangePARTCOLLMENUTab(last_row);
      else
        InitPARTCOLLMENUTab(last_row);
      PARTCOLLMENUControl_onTab.ShowData();
      PARTCOLLMENUControl_onTab.Focus();
    }

    /// <summary>
    /// Same rule as tabPageFIELD_Enter, applied to the PART_EXTENDER page and its control.
    /// </summary>
    private void tabPagePART_EXTENDER_Enter(object sender, System.EventArgs e)
    {
      if (PART_EXTENDERTabInited && PART_EXTENDERControl_onTab.Initialized)
        ChangePART_EXTENDERTab(last_row);
      else
        InitPART_EXTENDERTab(last_row);
      PART_EXTENDERControl_onTab.ShowData();
      PART_EXTENDERControl_onTab.Focus();
    }

    /// <summary>
    /// Skipped until loading has finished. After that, leaving the editor page is blocked while the
    /// row editor refuses the change, for example because an edit is still pending.
    /// </summary>
    private void tabPagePARTControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Until OnEnd_Loading has run, leaving the page is never blocked.
      if (!loaded_) return;
      // Setting Cancel in a Validating handler stops focus from leaving the editor page.
      if (!PARTRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    #endregion

    /// <summary>
    /// Repeats the Enter handler when the already-selected tab header is clicked. This reloads the
    /// tab through its Change path, because Enter does not fire again for the current page.
    /// </summary>
    private void tabControlMain_Click(object sender, System.EventArgs e)
    {
      // The checks run in page order. A click on the editor page's header matches none of them and
      // does nothing.
      if (tabControlMain.SelectedTab.Equals(tabPageFIELD))
      {
        // Calls the Enter handler directly, passing on the click's sender and arguments.
        tabPageFIELD_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPagePARTMENU))
      {
        tabPagePARTMENU_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPageUNIQUECONSTRAINT))
      {
        tabPageUNIQUECONSTRAINT_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPagePARTVIEW))
      {
        tabPagePARTVIEW_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPageExtenderInterface))
      {
        tabPageExtenderInterface_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPageROWUIEVENTS))
      {
        tabPageROWUIEVENTS_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPageROWCOLLUIEVENTS))
      {
        tabPageROWCOLLUIEVENTS_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPageROWEVENTS))
      {
        tabPageROWEVENTS_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPageROWCOLLEVENTS))
      {
        tabPageROWCOLLEVENTS_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPagePARTCOLLMENU))
      {
        tabPagePARTCOLLMENU_Enter(sender, e);
      }
      else
      if (tabControlMain.SelectedTab.Equals(tabPagePART_EXTENDER))
      {
        tabPagePART_EXTENDER_Enter(sender, e);
      }
    }

    #region Overrided RowCollectionControlBase

    /// <summary>
    /// Any new collection resets the view to the list; an editor that is left open still holds a
    /// row from the old collection.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      // The base class updates its own state first, and then the list receives the same
      // collection.
      base.ChangeRowCollection(rowCollection);
      PARTControl.ChangeRowCollection(rowCollection);
      // Whatever was open, the list is shown and the tabs are hidden. last_row and the child
      // bindings are not touched.
      PARTControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// After the base handles the row, the view also returns to the list.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      // The list is not given the row here; only the view switches back to it.
      base.ChangeRow(row);
      PARTControl.Visible = true;
      tabControlMain.Visible = false;
    }

    #endregion

    /// <summary>
    /// The forwarder that InitTabControls attaches to the row editor, in addition to
    /// Control_OnLanguageChanged.
    /// </summary>
    private void PARTRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer container is disposed only on an explicit Dispose. The child controls are
      // disposed through the base class's Controls collection.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Builds the list and the tab control in the same 518 by 258 area, both docked to fill, with
    /// the tab control hidden. It adds the twelve pages in display order and attaches the Enter,
    /// Validating and Click handlers used above. Each child collection control gets the manager and
    /// document control in its constructor, and the row editor gets only the manager.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTControlTab));
      PARTControl = new PARTControlOnTab(GUIObjectManager, DocumentControl);
      tabControlMain = new System.Windows.Forms.TabControl();
      tabPagePARTControl = new System.Windows.Forms.TabPage();
      tabPageFIELD = new System.Windows.Forms.TabPage();
      FIELDControl_onTab = new FIELDControlTab(GUIObjectManager, DocumentControl);
      tabPagePARTMENU = new System.Windows.Forms.TabPage();
      PARTMENUControl_onTab = new PARTMENUControlTab(GUIObjectManager, DocumentControl);
      tabPageUNIQUECONSTRAINT = new System.Windows.Forms.TabPage();
      UNIQUECONSTRAINTControl_onTab = new UNIQUECONSTRAINTControlTab(GUIObjectManager, DocumentControl);
      tabPagePARTVIEW = new System.Windows.Forms.TabPage();
      PARTVIEWControl_onTab = new PARTVIEWControlTab(GUIObjectManager, DocumentControl);
      tabPageExtenderInterface = new System.Windows.Forms.TabPage();
      ExtenderInterfaceControl_onTab = new ExtenderInterfaceControlTab(GUIObjectManager, DocumentControl);
      tabPageROWUIEVENTS = new System.Windows.Forms.TabPage();
      ROWUIEVENTSControl_onTab = new ROWUIEVENTSControlTab(GUIObjectManager, DocumentControl);
      tabPageROWCOLLUIEVENTS = new System.Windows.Forms.TabPage();
      ROWCOLLUIEVENTSControl_onTab = new ROWCOLLUIEVENTSControlTab(GUIObjectManager, DocumentControl);
      tabPageROWEVENTS = new System.Windows.Forms.TabPage();
      ROWEVENTSControl_onTab = new ROWEVENTSControlTab(GUIObjectManager, DocumentControl);
      tabPageROWCOLLEVENTS = new System.Windows.Forms.TabPage();
      ROWCOLLEVENTSControl_onTab = new ROWCOLLEVENTSControlTab(GUIObjectManager, DocumentControl);
      tabPagePARTCOLLMENU = new System.Windows.Forms.TabPage();
      PARTCOLLMENUControl_onTab = new PARTCOLLMENUControlTab(GUIObjectManager, DocumentControl);
      tabPagePART_EXTENDER = new System.Windows.Forms.TabPage();
      PART_EXTENDERControl_onTab = new PART_EXTENDERControlTab(GUIObjectManager, DocumentControl);
      PARTRowControl_onTab = new PARTRowControl(GUIObjectManager);
      tabControlMain.SuspendLayout();
      tabPagePARTControl.SuspendLayout();
      tabPageFIELD.SuspendLayout();
      tabPagePARTMENU.SuspendLayout();
      tabPageUNIQUECONSTRAINT.SuspendLayout();
      tabPagePARTVIEW.SuspendLayout();
      tabPageExtenderInterface.SuspendLayout();
      tabPageROWUIEVENTS.SuspendLayout();
      tabPageROWCOLLUIEVENTS.SuspendLayout();
      tabPageROWEVENTS.SuspendLayout();
      tabPageROWCOLLEVENTS.SuspendLayout();
      tabPagePARTCOLLMENU.SuspendLayout();
      tabPagePART_EXTENDER.SuspendLayout();
      SuspendLayout();
      // 
      // PARTControl
      // 
      PARTControl.Dock = System.Windows.Forms.DockStyle.Fill;
      PARTControl.Location = new System.Drawing.Point(0, 0);
      PARTControl.Name = "PARTControl";
      PARTControl.Visible = true;
      PARTControl.Size = new System.Drawing.Size(518, 258);
      PARTControl.TabIndex = 0;
      PARTControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      tabControlMain.Controls.Add(tabPagePARTControl);
      tabControlMain.Controls.Add(tabPageFIELD);
      tabControlMain.Controls.Add(tabPagePARTMENU);
      tabControlMain.Controls.Add(tabPageUNIQUECONSTRAINT);
      tabControlMain.Controls.Add(tabPagePARTVIEW);
      tabControlMain.Controls.Add(tabPageExtenderInterface);
      tabControlMain.Controls.Add(tabPageROWUIEVENTS);
      tabControlMain.Controls.Add(tabPageROWCOLLUIEVENTS);
      tabControlMain.Controls.Add(tabPageROWEVENTS);
      tabControlMain.Controls.Add(tabPageROWCOLLEVENTS);
      tabControlMain.Controls.Add(tabPagePARTCOLLMENU);
      tabControlMain.Controls.Add(tabPagePART_EXTENDER);
      tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      tabControlMain.Location = new System.Drawing.Point(0, 0);
      tabControlMain.Name = "tabControlMain";
      tabControlMain.SelectedIndex = 0;
      tabControlMain.Visible = false;
      tabControlMain.Size = new System.Drawing.Size(518, 258);
      tabControlMain.TabIndex = 0;
      tabControlMain.Click += new System.EventHandler(tabControlMain_Click);
      // 
      // tabPagePARTControl
      // 
      tabPagePARTControl.Controls.Add(PARTRowControl_onTab);
      tabPagePARTControl.Location = new System.Drawing.Point(4, 22);
      tabPagePARTControl.Name = "tabPagePARTControl";
      tabPagePARTControl.Padding = new System.Windows.Forms.Padding(3);
      tabPagePARTControl.Size = new System.Drawing.Size(510, 232);
      tabPagePARTControl.TabIndex = 0;
      tabPagePARTControl.Text = "tabPagePARTControl";
      tabPagePARTControl.UseVisualStyleBackColor = true;
      tabPagePARTControl.Validating += new System.ComponentModel.CancelEventHandler(tabPagePARTControl_Validating);
      // 
      // tabPageFIELD
      // 
      tabPageFIELD.Controls.Add(FIELDControl_onTab);
      tabPageFIELD.Location = new System.Drawing.Point(4, 22);
      tabPageFIELD.Name = "tabPageFIELD";
      tabPageFIELD.Padding = new System.Windows.Forms.Padding(3);
      tabPageFIELD.Size = new System.Drawing.Size(510, 232);
      tabPageFIELD.TabIndex = 1;
      tabPageFIELD.Text = "tabPageFIELD";
      tabPageFIELD.UseVisualStyleBackColor = true;
      tabPageFIELD.Enter += new System.EventHandler(tabPageFIELD_Enter);
      // 
      // tabPagePARTMENU
      // 
      tabPagePARTMENU.Controls.Add(PARTMENUControl_onTab);
      tabPagePARTMENU.Location = new System.Drawing.Point(4, 22);
      tabPagePARTMENU.Name = "tabPagePARTMENU";
      tabPagePARTMENU.Padding = new System.Windows.Forms.Padding(3);
      tabPagePARTMENU.Size = new System.Drawing.Size(510, 232);
      tabPagePARTMENU.TabIndex = 1;
      tabPagePARTMENU.Text = "tabPagePARTMENU";
      tabPagePARTMENU.UseVisualStyleBackColor = true;
      tabPagePARTMENU.Enter += new System.EventHandler(tabPagePARTMENU_Enter);
      // 
      // tabPageUNIQUECONSTRAINT
      // 
      tabPageUNIQUECONSTRAINT.Controls.Add(UNIQUECONSTRAINTControl_onTab);
      tabPageUNIQUECONSTRAINT.Location = new System.Drawing.Point(4, 22);
      tabPageUNIQUECONSTRAINT.Name = "tabPageUNIQUECONSTRAINT";
      tabPageUNIQUECONSTRAINT.Padding = new System.Windows.Forms.Padding(3);
      tabPageUNIQUECONSTRAINT.Size = new System.Drawing.Size(510, 232);
      tabPageUNIQUECONSTRAINT.TabIndex = 1;
      tabPageUNIQUECONSTRAINT.Text = "tabPageUNIQUECONSTRAINT";
      tabPageUNIQUECONSTRAINT.UseVisualStyleBackColor = true;
      tabPageUNIQUECONSTRAINT.Enter += new System.EventHandler(tabPageUNIQUECONSTRAINT_Enter);
      // 
      // tabPagePARTVIEW
      // 
      tabPagePARTVIEW.Controls.Add(PARTVIEWControl_onTab);
      tabPagePARTVIEW.Location = new System.Drawing.Point(4, 22);
      tabPagePARTVIEW.Name = "tabPagePARTVIEW";
      tabPagePARTVIEW.Padding = new System.Windows.Forms.Padding(3);
      tabPagePARTVIEW.Size = new System.Drawing.Size(510, 232);
      tabPagePARTVIEW.TabIndex = 1;
      tabPagePARTVIEW.Text = "tabPagePARTVIEW";
      tabPagePARTVIEW.UseVisualStyleBackColor = true;
      tabPagePARTVIEW.Enter += new System.EventHandler(tabPagePARTVIEW_Enter);
      // 
      // tabPageExtenderInterface
      // 
      tabPageExtenderInterface.Controls.Add(ExtenderInterfaceControl_onTab);
      tabPageExtenderInterface.Location = new System.Drawing.Point(4, 22);
      tabPageExtenderInterface.Name = "tabPageExtenderInterface";
      tabPageExtenderInterface.Padding = new System.Windows.Forms.Padding(3);
      tabPageExtenderInterface.Size = new System.Drawing.Size(510, 232);
      tabPageExtenderInterface.TabIndex = 1;
      tabPageExtenderInterface.Text = "tabPageExtenderInterface";
      tabPageExtenderInterface.UseVisualStyleBackColor = true;
      tabPageExtenderInterface.Enter += new System.EventHandler(tabPageExtenderInterface_Enter);
      // 
      // tabPageROWUIEVENTS
      // 
      tabPageROWUIEVENTS.Controls.Add(ROWUIEVENTSControl_onTab);
      tabPageROWUIEVENTS.Location = new System.Drawing.Point(4, 22);
      tabPageROWUIEVENTS.Name = "tabPageROWUIEVENTS";
      tabPageROWUIEVENTS.Padding = new System.Windows.Forms.Padding(3);
      tabPageROWUIEVENTS.Size = new System.Drawing.Size(510, 232);
      tabPageROWUIEVENTS.TabIndex = 1;
      tabPageROWUIEVENTS.Text = "tabPageROWUIEVENTS";
      tabPageROWUIEVENTS.UseVisualStyleBackColor = true;
      tabPageROWUIEVENTS.Enter += new System.EventHandler(tabPageROWUIEVENTS_Enter);
      // 
      // tabPageROWCOLLUIEVENTS
      // 
      tabPageROWCOLLUIEVENTS.Controls.Add(ROWCOLLUIEVENTSControl_onTab);
      tabPageROWCOLLUIEVENTS.Location = new System.Drawing.Point(4, 22);
      tabPageROWCOLLUIEVENTS.Name = "tabPageROWCOLLUIEVENTS";
      tabPageROWCOLLUIEVENTS.Padding = new System.Windows.Forms.Padding(3);
      tabPageROWCOLLUIEVENTS.Size = new System.Drawing.Size(510, 232);
      tabPageROWCOLLUIEVENTS.TabIndex = 1;
      tabPageROWCOLLUIEVENTS.Text = "tabPageROWCOLLUIEVENTS";
      tabPageROWCOLLUIEVENTS.UseVisualStyleBackColor = true;
      tabPageROWCOLLUIEVENTS.Enter += new System.EventHandler(tabPageROWCOLLUIEVENTS_Enter);
      // 
      // tabPageROWEVENTS
      // 
      tabPageROWEVENTS.Controls.Add(ROWEVENTSControl_onTab);
      tabPageROWEVENTS.Location = new System.Drawing.Point(4, 22);
      tabPageROWEVENTS.Name = "tabPageROWEVENTS";
      tabPageROWEVENTS.Padding = new System.Windows.Forms.Padding(3);
      tabPageROWEVENTS.Size = new System.Drawing.Size(510, 232);
      tabPageROWEVENTS.TabIndex = 1;
      tabPageROWEVENTS.Text = "tabPageROWEVENTS";
      tabPageROWEVENTS.UseVisualStyleBackColor = true;
      tabPageROWEVENTS.Enter += new System.EventHandler(tabPageROWEVENTS_Enter);
      // 
      // tabPageROWCOLLEVENTS
      // 
      tabPageROWCOLLEVENTS.Controls.Add(ROWCOLLEVENTSControl_onTab);
      tabPageROWCOLLEVENTS.Location = new System.Drawing.Point(4, 22);
      tabPageROWCOLLEVENTS.Name = "tabPageROWCOLLEVENTS";
      tabPageROWCOLLEVENTS.Padding = new System.Windows.Forms.Padding(3);
      tabPageROWCOLLEVENTS.Size = new System.Drawing.Size(510, 232);
      tabPageROWCOLLEVENTS.TabIndex = 1;
      tabPageROWCOLLEVENTS.Text = "tabPageROWCOLLEVENTS";
      tabPageROWCOLLEVENTS.UseVisualStyleBackColor = true;
      tabPageROWCOLLEVENTS.Enter += new System.EventHandler(tabPageROWCOLLEVENTS_Enter);
      // 
      // tabPagePARTCOLLMENU
      // 
      tabPagePARTCOLLMENU.Controls.Add(PARTCOLLMENUControl_onTab);
      tabPagePARTCOLLMENU.Location = new System.Drawing.Point(4, 22);
      tabPagePARTCOLLMENU.Name = "tabPagePARTCOLLMENU";
      tabPagePARTCOLLMENU.Padding = new System.Windows.Forms.Padding(3);
      tabPagePARTCOLLMENU.Size = new System.Drawing.Size(510, 232);
      tabPagePARTCOLLMENU.TabIndex = 1;
      tabPagePARTCOLLMENU.Text = "tabPagePARTCOLLMENU";
      tabPagePARTCOLLMENU.UseVisualStyleBackColor = true;
      tabPagePARTCOLLMENU.Enter += new System.EventHandler(tabPagePARTCOLLMENU_Enter);
      // 
      // tabPagePART_EXTENDER
      // 
      tabPagePART_EXTENDER.Controls.Add(PART_EXTENDERControl_onTab);
      tabPagePART_EXTENDER.Location = new System.Drawing.Point(4, 22);
      tabPagePART_EXTENDER.Name = "tabPagePART_EXTENDER";
      tabPagePART_EXTENDER.Padding = new System.Windows.Forms.Padding(3);
      tabPagePART_EXTENDER.Size = new System.Drawing.Size(510, 232);
      tabPagePART_EXTENDER.TabIndex = 1;
      tabPagePART_EXTENDER.Text = "tabPagePART_EXTENDER";
      tabPagePART_EXTENDER.UseVisualStyleBackColor = true;
      tabPagePART_EXTENDER.Enter += new System.EventHandler(tabPagePART_EXTENDER_Enter);
      // 
      // PARTRowControl_onTab
      // 
      PARTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      PARTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      PARTRowControl_onTab.Name = "PARTRowControl_onTab";
      PARTRowControl_onTab.ShowClose = true;
      PARTRowControl_onTab.ShowSave = true;
      PARTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      PARTRowControl_onTab.TabIndex = 0;
      // 
      // FIELDControl_onTab
      // 
      FIELDControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      FIELDControl_onTab.ExternalRowEditor = true;
      FIELDControl_onTab.Location = new System.Drawing.Point(3, 3);
      FIELDControl_onTab.Name = "FIELDControl_onTab";
      FIELDControl_onTab.Size = new System.Drawing.Size(504, 226);
      FIELDControl_onTab.TabIndex = 0;
      // 
      // PARTMENUControl_onTab
      // 
      PARTMENUControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      PARTMENUControl_onTab.ExternalRowEditor = true;
      PARTMENUControl_onTab.Location = new System.Drawing.Point(3, 3);
      PARTMENUControl_onTab.Name = "PARTMENUControl_onTab";
      PARTMENUControl_onTab.Size = new System.Drawing.Size(504, 226);
      PARTMENUControl_onTab.TabIndex = 0;
      // 
      // UNIQUECONSTRAINTControl_onTab
      // 
      UNIQUECONSTRAINTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      UNIQUECONSTRAINTControl_onTab.ExternalRowEditor = true;
      UNIQUECONSTRAINTControl_onTab.Location = new System.Drawing.Point(3, 3);
      UNIQUECONSTRAINTControl_onTab.Name = "UNIQUECONSTRAINTControl_onTab";
      UNIQUECONSTRAINTControl_onTab.Size = new System.Drawing.Size(504, 226);
      UNIQUECONSTRAINTControl_onTab.TabIndex = 0;
      // 
      // PARTVIEWControl_onTab
      // 
      PARTVIEWControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      PARTVIEWControl_onTab.ExternalRowEditor = true;
      PARTVIEWControl_onTab.Location = new System.Drawing.Point(3, 3);
      PARTVIEWControl_onTab.Name = "PARTVIEWControl_onTab";
      PARTVIEWControl_onTab.Size = new System.Drawing.Size(504, 226);
      PARTVIEWControl_onTab.TabIndex = 0;
      // 
      // ExtenderInterfaceControl_onTab
      // 
      ExtenderInterfaceControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      ExtenderInterfaceControl_onTab.ExternalRowEditor = true;
      ExtenderInterfaceControl_onTab.Location = new System.Drawing.Point(3, 3);
      ExtenderInterfaceControl_onTab.Name = "ExtenderInterfaceControl_onTab";
      ExtenderInterfaceControl_onTab.Size = new System.Drawing.Size(504, 226);
      ExtenderInterfaceControl_onTab.TabIndex = 0;
      // 
      // ROWUIEVENTSControl_onTab
      // 
      ROWUIEVENTSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      ROWUIEVENTSControl_onTab.ExternalRowEditor = true;
      ROWUIEVENTSControl_onTab.Location = new System.Drawing.Point(3, 3);
      ROWUIEVENTSControl_onTab.Name = "ROWUIEVENTSControl_onTab";
      ROWUIEVENTSControl_onTab.Size = new System.Drawing.Size(504, 226);
      ROWUIEVENTSControl_onTab.TabIndex = 0;
      // 
      // ROWCOLLUIEVENTSControl_onTab
      // 
      ROWCOLLUIEVENTSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      ROWCOLLUIEVENTSControl_onTab.ExternalRowEditor = true;
      ROWCOLLUIEVENTSControl_onTab.Location = new System.Drawing.Point(3, 3);
      ROWCOLLUIEVENTSControl_onTab.Name = "ROWCOLLUIEVENTSControl_onTab";
      ROWCOLLUIEVENTSControl_onTab.Size = new System.Drawing.Size(504, 226);
      ROWCOLLUIEVENTSControl_onTab.TabIndex = 0;
      // 
      // ROWEVENTSControl_onTab
      // 
      ROWEVENTSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      ROWEVENTSControl_onTab.ExternalRowEditor = true;
      ROWEVENTSControl_onTab.Location = new System.Drawing.Point(3, 3);
      ROWEVENTSControl_onTab.Name = "ROWEVENTSControl_onTab";
      ROWEVENTSControl_onTab.Size = new System.Drawing.Size(504, 226);
      ROWEVENTSControl_onTab.TabIndex = 0;
      // 
      // ROWCOLLEVENTSControl_onTab
      // 
      ROWCOLLEVENTSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      ROWCOLLEVENTSControl_onTab.ExternalRowEditor = true;
      ROWCOLLEVENTSControl_onTab.Location = new System.Drawing.Point(3, 3);
      ROWCOLLEVENTSControl_onTab.Name = "ROWCOLLEVENTSControl_onTab";
      ROWCOLLEVENTSControl_onTab.Size = new System.Drawing.Size(504, 226);
      ROWCOLLEVENTSControl_onTab.TabIndex = 0;
      // 
      // PARTCOLLMENUControl_onTab
      // 
      PARTCOLLMENUControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      PARTCOLLMENUControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
      PARTCOLLMENUControl_onTab.Location = new System.Drawing.Point(3, 3);
      PARTCOLLMENUControl_onTab.Name = "PARTCOLLMENUControl_onTab";
      PARTCOLLMENUControl_onTab.Size = new System.Drawing.Size(504, 226);
      PARTCOLLMENUControl_onTab.TabIndex = 0;
      // 
      // PART_EXTENDERControl_onTab
      // 
      PART_EXTENDERControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      PART_EXTENDERControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
      PART_EXTENDERControl_onTab.Location = new System.Drawing.Point(3, 3);
      PART_EXTENDERControl_onTab.Name = "PART_EXTENDERControl_onTab";
      PART_EXTENDERControl_onTab.Size = new System.Drawing.Size(504, 226);
      PART_EXTENDERControl_onTab.TabIndex = 0;
      // 
      // PARTControlTab
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(PARTControl);
      Controls.Add(tabControlMain);
      Name = "PARTControlTab";
      Size = new System.Drawing.Size(518, 258);
      PARTControl.ResumeLayout(false);
      tabControlMain.ResumeLayout(false);
      tabPagePARTControl.ResumeLayout(false);
      tabPageFIELD.ResumeLayout(false);
      tabPagePARTMENU.ResumeLayout(false);
      tabPageUNIQUECONSTRAINT.ResumeLayout(false);
      tabPagePARTVIEW.ResumeLayout(false);
      tabPageExtenderInterface.ResumeLayout(false);
      tabPageROWUIEVENTS.ResumeLayout(false);
      tabPageROWCOLLUIEVENTS.ResumeLayout(false);
      tabPageROWEVENTS.ResumeLayout(false);
      tabPageROWCOLLEVENTS.ResumeLayout(false);
      tabPagePARTCOLLMENU.ResumeLayout(false);
      tabPagePART_EXTENDER.ResumeLayout(false);
      ResumeLayout(false);

    }
    #endregion
    #endregion

  }
}
