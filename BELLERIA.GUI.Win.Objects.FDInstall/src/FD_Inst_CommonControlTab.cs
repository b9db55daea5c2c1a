/*
 * Hosts a row list and a single-row editor and shows only one of them at a time. The list fills
 * the control until it raises an add, edit or view request; then it is hidden and the tab page
 * with the row editor is shown, and closing the editor swaps back. Child controls are created
 * once, the list is set up by ShowData on the calling thread or on a background worker, and
 * OnEnd_Loading finishes on the UI thread and sets Loaded. Localization requested before the
 * controls exist is stored and applied once they are created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;

namespace BELLERIA.GUI.Win.Objects.FDInstall
{
  /// <summary>
  /// Row collection control that shows the common list and edits a single row on a tab.
  /// </summary>
  public partial class FD_Inst_CommonControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
  {
    /// <summary>
    /// Handler for Delegate. 
    /// </summary>
    public delegate void OnEndHandler();

    /// <summary>
    /// Parameterless constructor, used by the designer.
    /// </summary>
    public FD_Inst_CommonControlTab()
      : this(null, null)
    { }
    /// <summary>
    /// An additional constructor on Tab.
    /// It initialized members of this class on the tab.
    /// </summary>
    /// <param name="guiObjectManager">Instance of Manager is the global manager of the project.</param>
    /// <param name="documentControl">Instance of Document Control used data content is in.</param>
    public FD_Inst_CommonControlTab(IGUIObjectManager? guiObjectManager, IDocumentControl? documentControl)
      : base()
    {
      // The fields are assigned before any component setup, because the setup and its initializers
      // read the manager and document control.
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // At run time with a manager, the guarded setup path also wires events and localization.
      // Without a manager, or in the designer, only the bare designer layout is built.
      if (!this.DesignMode && GUIObjectManager_ != null)
      {
        FDInitializeComponents();
      }
      else InitializeComponent(); // When editing in the designer.
    }

    /// <summary>
    /// Created on the first asynchronous ShowData call and then kept, so later asynchronous calls
    /// start no second worker.
    /// </summary>
    BackgroundWorker? init_worker = null;
    bool tabControlsInited_ = false;
    BELLERIA.BLL.Document.IRow? last_row = null;
    bool components_created = false;
    /// <summary>
    /// Holds the last parameters passed to doLocalize, so they can be applied once the child
    /// controls exist.
    /// </summary>
    LocalizeParameters localizeParameters_in = null;

    private void FDInitializeComponents()
    {
      // Guards against a second InitializeComponent, which the constructor, InitFDControls and
      // InitTabControls could otherwise each trigger.
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("FD_Inst_CommonControlTab - controls created");

        InitializeComponent();

        // Localization requested before the controls existed was only stored by doLocalize, so it
        // is applied here.
        if (localizeParameters_in != null)
          laterDoLocalize();

        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

        FD_Inst_CommonControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
        FD_Inst_CommonRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);

        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object? sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    bool loaded_ = false;
    /// <summary>
    /// Property indicates whole form is loaded or not, sometime form is created asynchronous.
    /// </summary>
    public bool Loaded
    {
      get { return loaded_; }
    }

    /// <summary>
    /// Shows the data, initializing the controls synchronously if needed.
    /// </summary>
    public void ShowData()
    {
      // With true, the child controls are initialized on the calling thread before this returns.
      ShowData(true);
    }
    /// <summary>
    /// Shows the data. If the controls are not loaded yet they are initialized,
    /// synchronously or on a background worker.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      // Once loaded, the call only switches back to the list view and hides the row editor.
      if (loaded_)
      {
        FD_Inst_CommonControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
      {
        if (synchronized)
        {
          InitFDControls();
        }
        else
        {
          // A second asynchronous call while the worker is still running does nothing, because
          // Loaded stays false until OnEnd_Loading runs.
          if (init_worker == null)
          {
            init_worker = new BackgroundWorker();
            init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerAsync();
          }
        }
      }
    }
    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // The worker thread does not share the UI thread's culture, so the interface culture is set
      // on it before controls are initialized and localized there.
      System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
      InitFDControls();
    }
    private void OnEnd_Loading()
    {
      // When called from the background worker, the call is re-entered on the UI thread through
      // Invoke, and that thread runs the else branch.
      if (this.InvokeRequired)
      {
        OnEndHandler OnEndDelegate = new OnEndHandler(OnEnd_Loading);
        this.Invoke(OnEndDelegate, new object?[] { });
      }
      else
      {
        FD_Inst_CommonRowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();
        // An item-select event is raised only if this control already has focus, so the manager
        // learns the active collection control after asynchronous loading.
        if (this.Focused)
          this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private void InitFDControls()
    {
      if (!components_created)
        FDInitializeComponents();

      // Runs before the list is initialized, so that readOnly_ already reflects the edit
      // permission when it is passed to Init.
      checkAllows();
      // Read layouts file name definition.
      this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDInstall.FD_Inst_CommonTabControl_" + documentControl_.Mode + "_.xml" :
        manager_.SessionInfo.PathLayouts + "\\FDInstall.FD_Inst_CommonTabControl_" + documentControl_.Mode + "_.xml";
      // The child control takes its interface resources from this class's resource set.
      FD_Inst_CommonControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_CommonControlTab));
      // Event handlers are attached after Init, and the external-start events make the list hand
      // add, edit and view over to this control.
      FD_Inst_CommonControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      ((BELLERIA.GUI.Win.IActiveItem)FD_Inst_CommonControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      FD_Inst_CommonControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_CommonControl_OnExternalStartAdd);
      FD_Inst_CommonControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_CommonControl_OnExternalStartEdit);
      FD_Inst_CommonControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_CommonControl_OnExternalStartView);
      this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
      FD_Inst_CommonControl.ShowData();
      // OnEnd_Loading runs under a lock on this instance.
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    bool is_new = false;
    bool is_edit = false;

    /// <summary>
    /// Called on the first add, edit or view request; later requests go through ChangeTabControls
    /// instead.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      if (!components_created)
        FDInitializeComponents();

      checkAllows();
      FD_Inst_CommonRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_CommonControlTab));
      // The editor gets this control as its parent row collection control.
      FD_Inst_CommonRowControl_onTab.ParentRowCollectionControl = this;
      FD_Inst_CommonRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      ((BELLERIA.GUI.Win.IActiveItem)FD_Inst_CommonRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      FD_Inst_CommonRowControl_onTab.OnLanguageChanged += new LanguageChanged(this.FD_Inst_CommonRowControl_onTab_OnLanguageChanged);
      FD_Inst_CommonRowControl_onTab.OnClose += new System.EventHandler(this.FD_Inst_CommonRowControl_onTab_OnClose);
      FD_Inst_CommonRowControl_onTab.OnAfterSave += new RowEventHandler(this.FD_Inst_CommonRowControl_onTab_OnAfterSave);
      this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;
      // Calls OnEnd_Loading again, which sets Loaded and makes the row editor visible.
      this.OnEnd_Loading();
    }

    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      // Passes the ReadOnly property, which may include read-only mode forced by checkAllows.
      FD_Inst_CommonRowControl_onTab.ChangeRow(row, this.ReadOnly);
      tabControlMain.SelectedTab = tabPageFD_Inst_CommonControl;
    }

    GUIRowCollectionAccess? currentAllows = null;

    /// <summary>
    /// Looks up this collection's permissions once and keeps them in currentAllows; later calls
    /// reuse the cached value. Returns false when the document control is null or has no entry for
    /// the collection.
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
            // Permissions can only switch read-only on: a control already read-only stays so even
            // when editing is allowed.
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

    private void Piece_OnItemSelect(object? sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Stores the parameters on every call, but applies them at once only if the child controls
    /// exist; otherwise FDInitializeComponents applies them later.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters;
      if (components_created)
        laterDoLocalize();
    }

    private void laterDoLocalize()
    {
      // The resource manager is needed only for the tab page caption; the two child controls
      // localize themselves.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_CommonControlTab));
      FD_Inst_CommonControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageFD_Inst_CommonControl, "tabPageFD_Inst_CommonControl");
      FD_Inst_CommonRowControl_onTab.Localize(localizeParameters_in);
    }

    private void FD_Inst_CommonControl_OnExternalStartAdd(object? sender, RowEventArgument e)
    {
      // is_new marks an add, so the next save is reported to the list as a finished add and not as
      // an edit.
      last_row = e.Row; is_new = true; is_edit = false;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);
      // Swaps views: the list is hidden and the tab with the row editor is shown and focused.
      FD_Inst_CommonControl.Visible = false;
      tabControlMain.Visible = true;
      FD_Inst_CommonRowControl_onTab.Focus();
    }

    private void FD_Inst_CommonControl_OnExternalStartEdit(object? sender, RowEventArgument e)
    {
      last_row = e.Row; is_new = false; is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);
      FD_Inst_CommonControl.Visible = false;
      tabControlMain.Visible = true;
      FD_Inst_CommonRowControl_onTab.Focus();
    }

    private void FD_Inst_CommonControl_OnExternalStartView(object? sender, RowEventArgument e)
    {
      // A view request sets the same flags as an edit, so a later save is reported as a finished
      // edit.
      last_row = e.Row; is_new = false; is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);
      FD_Inst_CommonControl.Visible = false;
      tabControlMain.Visible = true;
      FD_Inst_CommonRowControl_onTab.Focus();
    }

    private void FD_Inst_CommonRowControl_onTab_OnAfterSave(object? sender, RowEventArgument e)
    {
      // is_new is cleared after the first save, so saving the same row again while the editor
      // stays open calls FinishEdit.
      if (is_new)
      {
        FD_Inst_CommonControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        FD_Inst_CommonControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Clears the current-row flags and returns to the list view.
    /// </summary>
    private void FD_Inst_CommonRowControl_onTab_OnClose(object? sender, System.EventArgs e)
    {
      last_row = null; is_new = false; is_edit = false;
      FD_Inst_CommonControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void tabPageFD_Inst_CommonControl_Validating(object? sender, CancelEventArgs e)
    {
      // Before loading completes, validation is skipped, so leaving the page is never blocked
      // then.
      if (!loaded_)
        return;
      // If the editor refuses to give up its row, for example with pending changes, cancelling
      // keeps focus on the tab page.
      if (!FD_Inst_CommonRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object? sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Change rowsource
    /// </summary>
    /// <param name="rowCollection">New rowsource</param>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      // The base class takes the new collection first, then the list is given it, and the view
      // returns to the list.
      base.ChangeRowCollection(rowCollection);
      FD_Inst_CommonControl.ChangeRowCollection(rowCollection);
      FD_Inst_CommonControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Change the current record
    /// </summary>
    /// <param name="row">new current record</param>
    public override void ChangeRow(IRow row)
    {
      // Any open row editor is hidden and the list is shown again after the base class changes the
      // current row.
      base.ChangeRow(row);
      FD_Inst_CommonControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Forwards the row editor's language change to this control's own listeners.
    /// </summary>
    private void FD_Inst_CommonRowControl_onTab_OnLanguageChanged(object? sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
  }
}
