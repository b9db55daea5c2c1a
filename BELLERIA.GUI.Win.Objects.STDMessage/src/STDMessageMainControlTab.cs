/*
 * Shows a list of message rows and, on demand, swaps it for a hidden tab page holding a single-row
 * editor. Child controls are built lazily, and localization requests that arrive before they exist
 * are stored and replayed later. Loading runs either on the calling thread or on a
 * BackgroundWorker, and both paths end in OnEnd_Loading, which marks the control loaded. Add, edit
 * and view requests from the list record the row and mode, then show the editor tab. Saves from
 * the editor are routed back to the list's FinishAdd or FinishEdit, and closing the editor shows
 * the list again.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
  public partial class STDMessageMainControlTab : RowCollectionControlBase
  {
    #region Constructor

    public STDMessageMainControlTab() : this(null, null)
    { }

    public STDMessageMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      // With a manager and outside design mode, controls are built through FDInitializeComponents,
      // which also sets components_created and hooks the language events; otherwise only the
      // designer layout is built.
      if (!DesignMode && GUIObjectManager_ != null)
      {
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }
    }

    private void FDInitializeComponents()
    {
      // The guard makes repeated calls from InitFDControls and InitTabControls create the controls
      // and attach the language handlers just once.
      if (!components_created)
      {
        Debug.WriteLine("STDMessageMainControlTab - controls created");

        InitializeComponent();
        // Localize parameters stored by doLocalize before the controls existed are applied now,
        // before the current culture is applied.
        if (localizeParameters_in != null)
          laterDoLocalize();
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

        STDMessageMainControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        STDMessageMainRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    #endregion

    public bool Loaded
    {
      get { return loaded_; }
    }

    public void ShowData()
    {
      ShowData(true);
    }

    #region Methods

    public void ShowData(bool synchronized)
    {
      // Once loaded, this only shows the list. An unsynchronized call starts at most one worker,
      // because init_worker is never reset to null.
      if (loaded_)
      {
        STDMessageMainControl.Visible = true;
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

    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // The worker thread does not take on the interface culture by itself, so it is set before
      // the controls and resources are loaded.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      InitFDControls();
    }

    public delegate void OnEndHandler();

    private void OnEnd_Loading()
    {
      // This can be called from the worker thread, so it re-invokes itself on the UI thread and
      // waits there for the visibility and flag changes.
      if (InvokeRequired)
      {
        OnEndHandler InvokeHandler = new OnEndHandler(OnEnd_Loading);
        Invoke(InvokeHandler, new object[] { });
      }
      else
      {
        STDMessageMainRowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();
        // The item-select event is raised only when this control holds focus at the end of
        // loading.
        if (this.Focused)
          Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private void InitFDControls()
    {
      FDInitializeComponents();

      checkAllows();

      // Builds the layout path from PathLayouts and the document mode, adding a backslash only
      // when one is missing; for example, "Layouts" with mode "Edit" gives
      // "Layouts\STDMessage.STDMessageMainTabControl_Edit_.xml".
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
        manager_.SessionInfo.PathLayouts + "STDMessage.STDMessageMainTabControl_" + documentControl_.Mode + "_.xml" :
        manager_.SessionInfo.PathLayouts + "\\STDMessage.STDMessageMainTabControl_" + documentControl_.Mode + "_.xml";

      STDMessageMainControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDMessageMainControlTab));
      // readOnly_ may have just been set to true by checkAllows, so the list gets the
      // permission-adjusted value.
      STDMessageMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      STDMessageMainControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      STDMessageMainControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMessageMainControl_OnExternalStartAdd);
      STDMessageMainControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMessageMainControl_OnExternalStartEdit);
      STDMessageMainControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMessageMainControl_OnExternalStartView);
      Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
      STDMessageMainControl.ShowData();
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Runs on the first add, edit or view request and sets tabControlsInited_, so the editor's
    /// handlers are attached only once and later requests go through ChangeTabControls.
    /// </summary>
    private void InitTabControls(BLL.Document.IRow row)
    {
      FDInitializeComponents();

      checkAllows();

      STDMessageMainRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDMessageMainControlTab));
      STDMessageMainRowControl_onTab.ParentRowCollectionControl = this;
      STDMessageMainRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      STDMessageMainRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      STDMessageMainRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDMessageMainRowControl_onTab_OnLanguageChanged);
      STDMessageMainRowControl_onTab.OnClose += new EventHandler(STDMessageMainRowControl_onTab_OnClose);
      STDMessageMainRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMessageMainRowControl_onTab_OnAfterSave);
      Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;
      OnEnd_Loading();
    }

    private void ChangeTabControls(BLL.Document.IRow row)
    {
      STDMessageMainRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageSTDMessageMainControl;
    }

    private bool checkAllows()
    {
      // Permissions are looked up once and cached in currentAllows. If documentControl_ is null or
      // the collection type is not listed, the field stays null and the lookup repeats on the next
      // call.
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
          {
            currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
            // This can only make the control read-only: when AllowEdit is false, readOnly_ goes
            // from false to true, and it is never turned back to false here.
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
      // The parameters are always stored but applied only once the controls exist; otherwise
      // FDInitializeComponents applies them after creating the controls.
      localizeParameters_in = localizeParameters;
      if (components_created)
        laterDoLocalize();
    }

    private void laterDoLocalize()
    {
      ComponentResourceManager res = new ComponentResourceManager(typeof(STDMessageMainControlTab));

      STDMessageMainControl.Localize(this.localizeParameters_in);
      res.ApplyResources(this.tabPageSTDMessageMainControl, "tabPageSTDMessageMainControl");
      STDMessageMainRowControl_onTab.Localize(this.localizeParameters_in);
    }

    private void STDMessageMainControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // The row and mode are recorded for the save handler, then the list is hidden in favor of
      // the editor tab.
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      STDMessageMainControl.Visible = false;
      tabControlMain.Visible = true;
      STDMessageMainRowControl_onTab.Focus();
    }
    private void STDMessageMainControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      STDMessageMainControl.Visible = false;
      tabControlMain.Visible = true;
      STDMessageMainRowControl_onTab.Focus();
    }
    private void STDMessageMainControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // View sets the same flags as edit, so a save made after a view is completed through
      // FinishEdit.
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      STDMessageMainControl.Visible = false;
      tabControlMain.Visible = true;
      STDMessageMainRowControl_onTab.Focus();
    }

    private void STDMessageMainRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // is_new selects whether the list completes an add or an edit, and it is cleared after the
      // add. Adding a row and saving it twice therefore calls FinishAdd once, then FinishEdit.
      if (is_new)
      {
        STDMessageMainControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        STDMessageMainControl.FinishEdit(e.Row, DialogResult.OK);
    }

    private void STDMessageMainRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      // Closing clears the row and mode state and shows the list again, while the editor keeps its
      // initialized state for reuse.
      last_row = null;
      is_new = false;
      is_edit = false;
      STDMessageMainControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void tabPageSTDMessageMainControl_Validating(object sender, CancelEventArgs e)
    {
      // Before loading finishes, validation always passes. After that, the tab page keeps focus
      // while the row editor refuses to change rows.
      if (!loaded_)
        return;

      if (!STDMessageMainRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    // End of Methods 

    #endregion

    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      // The base class takes the new collection first, then the list gets the same collection and
      // is shown in place of any open editor.
      base.ChangeRowCollection(rowCollection);
      STDMessageMainControl.ChangeRowCollection(rowCollection);
      STDMessageMainControl.Visible = true;
      tabControlMain.Visible = false;
    }

    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      // Changing the row always returns the view to the list.
      base.ChangeRow(row);
      STDMessageMainControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void STDMessageMainRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
  }
}
