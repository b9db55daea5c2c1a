/*
 * Hosts a collection view and a row editor in one area and shows one of them at a time: the view
 * by default, and the tab control holding the editor while a row is being added, edited or viewed.
 * Child controls are built lazily. ShowData fills the view either on the calling thread or through
 * a background worker that hands the work back to the UI thread, and loaded_ marks the end of
 * loading. The editor is set up on the first row start and only switched to new rows afterwards,
 * while is_new and is_edit carry the mode through to the save handler.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using System.ComponentModel;
using System.Threading;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
  public partial class WP2_ADITIONAL_DOCSControlTab : RowCollectionControlBase
  {
    /// <summary>
    /// Parameterless callback used to marshal loading steps onto the UI thread through Invoke.
    /// </summary>
    public delegate void OnEndHandler();
    public WP2_ADITIONAL_DOCSControlTab()
      : this(null, null)
    { }

    /// <summary>
    /// Set when an asynchronous ShowData starts loading; it stays set after success, so later
    /// asynchronous calls start nothing.
    /// </summary>
    BackgroundWorker init_worker = null;
    /// <summary>
    /// Becomes true once InitTabControls has wired up the editor; after that, row starts only
    /// switch the editor's row.
    /// </summary>
    bool tabControlsInited_ = false;
    global::BELLERIA.BLL.Document.IRow last_row = null;
    /// <summary>
    /// Cached rights for this collection type; null until checkAllows finds an entry.
    /// </summary>
    GUIRowCollectionAccess currentAllows = null;

    public WP2_ADITIONAL_DOCSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_   = guiObjectManager;
      documentControl_    = documentControl;
      
      // With a manager, the components are created and localized at once; without one (the
      // parameterless constructor passes null), only the designer layout is built.
      if (!DesignMode && GUIObjectManager_ != null)
      {
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }
    }

    bool components_created = false;

    void FDInitializeComponents()
    {
      // Guards against building and subscribing twice, since both load paths and InitTabControls
      // call this method.
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("WP2_ADITIONAL_DOCSControlTab - controls created");
        // The constructor without a manager has already built them.
        if (WP2_ADITIONAL_DOCSControl == null) InitializeComponent();

        // Localization requested before the controls existed was only stored by doLocalize and is
        // applied here.
        if (localizeParameters_in != null) laterDoLocalize();
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));

        WP2_ADITIONAL_DOCSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        WP2_ADITIONAL_DOCSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        
        components_created = true;
      }

    }

    /// <summary>
    /// Passes language changes of the children on to this control's own listeners.
    /// </summary>
    void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    bool loaded_ = false;


    public bool Loaded { get { return loaded_; } }

    public void ShowData()
    {
      ShowData(true);
    }
    /// <summary>
    /// Handles three cases. Already loaded just returns to the collection view. Synchronized loads
    /// on this thread or waits for a running worker. Otherwise a worker is started, at most once
    /// while init_worker is set.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        WP2_ADITIONAL_DOCSControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else if (synchronized)
      {
        // A background load that is still running is waited for rather than run twice.
        if (init_worker == null || !init_worker.IsBusy)
          InitFDControls();
        else
          while (!loaded_ && init_worker.IsBusy)
            System.Windows.Forms.Application.DoEvents();
      }
      else
      {
        if (init_worker == null)
        {
          init_worker = new System.ComponentModel.BackgroundWorker();
          init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
          init_worker.RunWorkerAsync();
        }
      }
    }

    void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;  // newly created thread loads colture of first one - frozen :-((
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      // The controls belong to the UI thread, so loading is marshalled there with Invoke and the
      // worker thread blocks until it ends; an exception thrown there surfaces in
      // RunWorkerCompleted as e.Error.
      if (InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls));
      else InitFDControls();
    }

    void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A failed load is reported and the worker released, so a later call can load again.
      if (e.Error != null)
      {
        init_worker = null;
        System.Windows.Forms.Application.OnThreadException(e.Error);
      }
    }

    /// <summary>
    /// Marks loading as finished and is called from both init paths; when reached from another
    /// thread it re-invokes itself on the UI thread.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        OnEndHandler c = new OnEndHandler(OnEnd_Loading);
        this.Invoke(c, new object[] { });
      }
      else
      {
        WP2_ADITIONAL_DOCSRowControl_onTab.Visible = true;
        loaded_ = true;

        this.Refresh();

        // Announces this control as the active item once loading completes, but only if it has
        // focus.
        if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// Fills the collection view. Rights are checked first so readOnly_ is final before Init
    /// receives it; then the layout file path, resources and handlers are set, and the view is
    /// shown.
    /// </summary>
    private void InitFDControls()
    {
      FDInitializeComponents();      
      checkAllows();
      // Example: PathLayouts "Layouts" and "Layouts\" both yield
      // "Layouts\FDWorkPlace.WP2_ADITIONAL_DOCSTabControl_<Mode>_.xml".
      SettingsFile =  manager_.SessionInfo.PathLayouts.EndsWith("\\") // Путь по настройкам может оканчиваться на слеш, а может и не оканчиваться - делаем так, чтобы везде было одинаково
                          ? manager_.SessionInfo.PathLayouts + "FDWorkPlace.WP2_ADITIONAL_DOCSTabControl_" + documentControl_.Mode + "_.xml"
                          : manager_.SessionInfo.PathLayouts + "\\FDWorkPlace.WP2_ADITIONAL_DOCSTabControl_" + documentControl_.Mode + "_.xml";
      WP2_ADITIONAL_DOCSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_ADITIONAL_DOCSControlTab));
      WP2_ADITIONAL_DOCSControl.Init(guiManager_, rowCollection_,documentControl_, readOnly_, true);
      ((BELLERIA.GUI.Win.IActiveItem)WP2_ADITIONAL_DOCSControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      // The view raises these events instead of editing rows itself (ExternalRowEditor is set in
      // the designer), which moves editing onto the tab page.
      WP2_ADITIONAL_DOCSControl.OnExternalStartAdd  += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_ADITIONAL_DOCSControl_OnExternalStartAdd);
      WP2_ADITIONAL_DOCSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_ADITIONAL_DOCSControl_OnExternalStartEdit);
      WP2_ADITIONAL_DOCSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_ADITIONAL_DOCSControl_OnExternalStartView);

      ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false,false));
      WP2_ADITIONAL_DOCSControl.ShowData();

      lock (this)
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Runs only for the first row start; tabControlsInited_ then routes later starts to
    /// ChangeTabControls, so these handlers are subscribed once.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      FDInitializeComponents();
      checkAllows();
      WP2_ADITIONAL_DOCSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_ADITIONAL_DOCSControlTab));
      
      WP2_ADITIONAL_DOCSRowControl_onTab.ParentRowCollectionControl = this;

      WP2_ADITIONAL_DOCSRowControl_onTab.Init(guiManager_ ,row, rowCollection_, documentControl_, readOnly_);

      ((BELLERIA.GUI.Win.IActiveItem)WP2_ADITIONAL_DOCSRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      
      WP2_ADITIONAL_DOCSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(WP2_ADITIONAL_DOCSRowControl_onTab_OnLanguageChanged);
      WP2_ADITIONAL_DOCSRowControl_onTab.OnClose += new System.EventHandler(WP2_ADITIONAL_DOCSRowControl_onTab_OnClose);

      WP2_ADITIONAL_DOCSRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_ADITIONAL_DOCSRowControl_onTab_OnAfterSave);

      ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false,true));

      tabControlsInited_ = true;

      OnEnd_Loading();
    }

    /// <summary>
    /// Reuses the already initialized editor: it loads the new row with the current read-only state
    /// and brings its tab page forward.
    /// </summary>
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      WP2_ADITIONAL_DOCSRowControl_onTab.ChangeRow(row, this.ReadOnly);
      tabControlMain.SelectedTab = tabPageWP2_ADITIONAL_DOCSControl;
    }

    /// <summary>
    /// Looks up the rights once and caches them; they can only make readOnly_ stricter, never clear
    /// it. Returns whether rights were found, and while none are, every call looks again.
    /// </summary>
    bool checkAllows()
    {
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
          {
            // The rights are read under the key that is checked.
            currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
            // Example: readOnly_ false with AllowEdit false gives true, while a readOnly_ that is
            // already true stays true whatever AllowEdit says.
            if (readOnly_ == false)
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

    void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    LocalizeParameters localizeParameters_in = null;
    /// <summary>
    /// Always stores the parameters but applies them only after the child controls exist; otherwise
    /// FDInitializeComponents applies them later.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }
    /// <summary>
    /// Applies the last stored parameters to the view and the editor, and reloads the tab page's
    /// texts from this class's resources.
    /// </summary>
    void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_ADITIONAL_DOCSControlTab));
      ((BELLERIA.GUI.Win.Common.LocalizableControlBase)(this.WP2_ADITIONAL_DOCSControl)).Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageWP2_ADITIONAL_DOCSControl, "tabPageWP2_ADITIONAL_DOCSControl");
      WP2_ADITIONAL_DOCSRowControl_onTab.Localize(localizeParameters_in);
    }

    /// <summary>
    /// Records the row and the add mode and prepares the editor, either the first time or by
    /// switching rows. It then hides the view and shows the tab control with the editor focused.
    /// </summary>
    void WP2_ADITIONAL_DOCSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      WP2_ADITIONAL_DOCSControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_ADITIONAL_DOCSRowControl_onTab.Focus();
    }

    /// <summary>
    /// Same as add but in edit mode, so a save is reported as an edit.
    /// </summary>
    void WP2_ADITIONAL_DOCSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      WP2_ADITIONAL_DOCSControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_ADITIONAL_DOCSRowControl_onTab.Focus();
    }

    /// <summary>
    /// Sets the same flags as edit, so a save from here is reported through FinishEdit.
    /// </summary>
    void WP2_ADITIONAL_DOCSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      WP2_ADITIONAL_DOCSControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_ADITIONAL_DOCSRowControl_onTab.Focus();
    }

    /// <summary>
    /// Reports the saved row back to the view in the mode recorded when editing started.
    /// </summary>
    void WP2_ADITIONAL_DOCSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      if (is_new)
      {
        WP2_ADITIONAL_DOCSControl.FinishAdd(e.Row,DialogResult.OK);
        // Cleared so that further saves of the same row count as edits: a first save calls
        // FinishAdd and a second calls FinishEdit.
        is_new = false;
      }
      else
        WP2_ADITIONAL_DOCSControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Closing the editor drops the recorded row and mode and returns to the collection view.
    /// </summary>
    void WP2_ADITIONAL_DOCSRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;
      WP2_ADITIONAL_DOCSControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Before loading finishes, leaving the page is allowed; afterwards the editor decides, and a
    /// cancel keeps focus on the page.
    /// </summary>
    void tabPageWP2_ADITIONAL_DOCSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!loaded_) return;
      if (!WP2_ADITIONAL_DOCSRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    bool is_new = false;
    bool is_edit = false;

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// The view also gets the new collection, and any open editor is hidden in favour of the view.
    /// </summary>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);
      WP2_ADITIONAL_DOCSControl.ChangeRowCollection(rowCollection);
      WP2_ADITIONAL_DOCSControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Only the base class gets the row; the editor is not switched to it, just hidden in favour of
    /// the view.
    /// </summary>
    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      base.ChangeRow(row);
      WP2_ADITIONAL_DOCSControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void WP2_ADITIONAL_DOCSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }


  }
}
