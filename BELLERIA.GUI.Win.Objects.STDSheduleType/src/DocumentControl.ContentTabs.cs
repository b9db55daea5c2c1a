/*
 * Hosts a row list and a single-row editor in the same space and shows one at a time by toggling
 * the visibility of the list control and of the tab control that holds the editor. ShowData builds
 * the list lazily, either on the calling thread or through a background worker that marshals the
 * build back to the UI thread. InitFDControls wires the list's add, edit and view events. The
 * first such event builds the editor through InitTabControls, and later ones only swap its row.
 * Saves in the editor are reported back to the list as a finished add or edit, and closing the
 * editor returns to the list.
 */
using System;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.STDSheduleType
{
  public partial class STDScheduleTypeMainControlTab : RowCollectionControlBase
  {
    /// <summary>
    /// Created only when ShowData(false) finds no worker, and reset to null only after a failed
    /// run, so a successful load is never started twice.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;

    /// <summary>
    /// Set once InitTabControls has wired the editor; afterwards add, edit and view go through
    /// ChangeTabControls, so editor handlers are not attached again.
    /// </summary>
    private bool tabControlsInited_ = false;
    private IRow last_row = null;
    
    /// <summary>
    /// Makes FDInitializeComponents a no-op after its first run, although the constructor,
    /// InitFDControls and InitTabControls all call it.
    /// </summary>
    bool components_created = false;
    /// <summary>
    /// Holds the last parameters passed to doLocalize until the controls exist; laterDoLocalize
    /// replays them.
    /// </summary>
    LocalizeParameters localizeParameters_in = null;
    bool loaded_ = false;
    /// <summary>
    /// Chooses between FinishAdd and FinishEdit when the editor saves.
    /// </summary>
    bool is_new = false;
    bool is_edit = false;
    public bool Loaded
    {
      get
      {
        return loaded_;
      }
    }
    public STDScheduleTypeMainControlTab()
      : this(null, null)
    {

    }
    /// <summary>
    /// With a manager and outside design mode, controls are built through FDInitializeComponents,
    /// which also localizes and subscribes to language events; otherwise only the designer layout
    /// is built.
    /// </summary>
    public STDScheduleTypeMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      if ((!base.DesignMode) && (GUIObjectManager_ != null))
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
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("STDScheduleTypeMainControlTab - controls created");

        InitializeComponent();
        // A localization request that arrived before the controls existed is applied now.
        if(localizeParameters_in != null)
          laterDoLocalize();
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        // Language changes in either child control are forwarded out through this control.
        STDScheduleTypeMainControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        STDScheduleTypeMainRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }

    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// Once loaded, this only switches back to the list. Otherwise it builds on the calling thread,
    /// or on one background worker that is started again only after a failed load.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      // Once loaded, a repeated call only returns to the list view and hides the editor.
      if (loaded_)
      {
        STDScheduleTypeMainControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
        if (synchronized)
        {
          InitFDControls();
        }
        else
        {
          // While a worker exists, further asynchronous calls do nothing.
          if (init_worker == null)
          {
            init_worker = new System.ComponentModel.BackgroundWorker();
            init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
            init_worker.RunWorkerAsync();
          }
        }
    }

    void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // The worker thread gets the interface culture; the controls themselves are built on the
      // UI thread.
      System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
      // Invoke waits for InitFDControls to finish on the UI thread and rethrows its exceptions
      // here, so a failed build reaches RunWorkerCompleted as e.Error.
      if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      // Dropping the failed worker lets the next ShowData(false) call start a new one.
      if (e.Error != null)
      {
        System.Diagnostics.Trace.WriteLine(e.Error);
        init_worker = null;
      }
    }
    public delegate void OnEndHandler();

    /// <summary>
    /// Can be called from any thread; it re-invokes itself on the UI thread, marks the control
    /// loaded and, if focused, announces it as the active item.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired)
      {
        OnEndHandler dinit = new OnEndHandler(OnEnd_Loading);
        this.Invoke(dinit, new object[] { });
      }
      else
      {
        STDScheduleTypeMainRowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();
        if (this.Focused)
          this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private void InitFDControls()
    {
      FDInitializeComponents();

      // Runs before Init so that readOnly_ already reflects the collection's AllowEdit permission.
      checkAllows();

      // The separator is added only when PathLayouts lacks a trailing backslash. For example,
      // "C:\L" or "C:\L\" both give
      // "C:\L\STDSheduleType.STDScheduleTypeMainTabControl_<Mode>_.xml".
      this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + @"STDSheduleType.STDScheduleTypeMainTabControl_" + documentControl_.Mode + "_.xml"
                                                                      : manager_.SessionInfo.PathLayouts + @"\STDSheduleType.STDScheduleTypeMainTabControl_" + documentControl_.Mode + "_.xml";

      STDScheduleTypeMainControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleTypeMainControlTab));
      STDScheduleTypeMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      (STDScheduleTypeMainControl as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      STDScheduleTypeMainControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDScheduleTypeMainControl_OnExternalStartAdd);
      STDScheduleTypeMainControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDScheduleTypeMainControl_OnExternalStartEdit);
      STDScheduleTypeMainControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDScheduleTypeMainControl_OnExternalStartView);
      (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
      // The list shows its data before OnEnd_Loading sets loaded_.
      STDScheduleTypeMainControl.ShowData();

      lock (this)
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Runs on the first add, edit or view. It builds and wires the editor for that row with the
    /// current read-only state, then sets tabControlsInited_.
    /// </summary>
    private void InitTabControls(IRow row)
    {
      FDInitializeComponents();

      checkAllows();

      STDScheduleTypeMainRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleTypeMainControlTab));
      STDScheduleTypeMainRowControl_onTab.ParentRowCollectionControl = this;
      STDScheduleTypeMainRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      (STDScheduleTypeMainRowControl_onTab as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      STDScheduleTypeMainRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDScheduleTypeMainRowControl_onTab_OnLanguageChanged);

      STDScheduleTypeMainRowControl_onTab.OnClose += new System.EventHandler(STDScheduleTypeMainRowControl_onTab_OnClose);
      STDScheduleTypeMainRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDScheduleTypeMainRowControl_onTab_OnAfterSave);
      (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;

      OnEnd_Loading();
    }

    private void ChangeTabControls(IRow row)
    {
      // Later rows reuse the wired editor and keep the current read-only state; the editor page is
      // selected again.
      STDScheduleTypeMainRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageSTDScheduleTypeMainControl;
    }

    GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Looks up the permissions once and caches them. While nothing is found, the lookup is retried
    /// on every call. AllowEdit false forces read-only, but a read-only flag that is already set is
    /// never cleared. Returns whether permissions were found.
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

    /// <summary>
    /// Сигнал о выборе объекта/объекта на другой вкладке.
    /// </summary>
    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      this.Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Локализация для контролов данного прототипового контрола, переопределенный метод.
    /// </summary>
    /// <param name="localizeParameters"></param>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Only the parameters are stored when the controls do not exist yet.
      localizeParameters_in = localizeParameters;
      if (components_created)
        laterDoLocalize();

    }

    /// <summary>
    /// Localizes the list, then takes the page caption from this control's resources, then
    /// localizes the editor.
    /// </summary>
    private void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleTypeMainControlTab));
      STDScheduleTypeMainControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageSTDScheduleTypeMainControl, "tabPageSTDScheduleTypeMainControl");

      STDScheduleTypeMainRowControl_onTab.Localize(localizeParameters_in);
    }


    /// <summary>
    /// Marks the row as new. On the first call it builds the editor, later it swaps the row. Then
    /// it hides the list and focuses the editor.
    /// </summary>
    void STDScheduleTypeMainControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      STDScheduleTypeMainControl.Visible = false;
      tabControlMain.Visible = true;

      STDScheduleTypeMainRowControl_onTab.Focus();
    }

    void STDScheduleTypeMainControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      STDScheduleTypeMainControl.Visible = false;
      tabControlMain.Visible = true;

      STDScheduleTypeMainRowControl_onTab.Focus();
    }

    /// <summary>
    /// Sets the same flags as edit; any restriction to viewing comes only from the read-only state
    /// passed to the editor.
    /// </summary>
    void STDScheduleTypeMainControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      STDScheduleTypeMainControl.Visible = false;
      tabControlMain.Visible = true;

      STDScheduleTypeMainRowControl_onTab.Focus();
    }


    void STDScheduleTypeMainRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Only the first save of a new row finishes the add; clearing is_new makes later saves of
      // the same row finish as edits.
      if (is_new)
      {
        STDScheduleTypeMainControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
        is_new = false;
      }
      else
        STDScheduleTypeMainControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
    }

    /// <summary>
    /// Resets the row state and returns to the list without telling the list anything.
    /// </summary>
    void STDScheduleTypeMainRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;
      STDScheduleTypeMainControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void tabPageSTDScheduleTypeMainControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Before loading completes, validation always passes.
      if (!loaded_)
        return;
      // Cancelling keeps focus on the page while the editor refuses to leave its current row.
      if (!STDScheduleTypeMainRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Rebinds the list and switches back to it; the editor keeps its row but stays hidden.
    /// </summary>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);
      STDScheduleTypeMainControl.ChangeRowCollection(rowCollection);
      STDScheduleTypeMainControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Any row change from outside also returns to the list view.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);
      STDScheduleTypeMainControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void STDScheduleTypeMainRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }
  }
}
