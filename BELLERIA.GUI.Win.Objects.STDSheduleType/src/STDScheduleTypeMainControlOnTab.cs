/*
 * Hosts a single row-collection grid for the STDScheduleTypeMain type on a tab, with a
 * "Loading..." label shown until the grid is ready. The constructor localizes the control when a
 * manager is given. ShowData then runs InitFDControls either on the calling thread or on a
 * BackgroundWorker. InitFDControls builds a layout helper, hands settings and base-class state to
 * the grid, subscribes to the grid's events and localizes. It finally calls OnEnd_Loading, which
 * swaps the label for the grid on the UI thread and sets loaded_. Grid events are re-raised
 * through the base class's Rise_ methods, while Finish* calls and collection changes are passed
 * down to the grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common;

using System.Drawing;

namespace BELLERIA.GUI.Win.Objects.STDSheduleType
{
  /// <summary>
  /// Adds no row logic of its own: the hosted grid does the work, and this class relays between it
  /// and the base class in both directions.
  /// </summary>
  public class STDScheduleTypeMainControlOnTab : RowCollectionControlBase
  {
    /// <summary>
    /// Inner grid that holds the rows; it starts hidden (Visible = false in InitializeComponent)
    /// and is shown by OnEnd_Loading.
    /// </summary>
    private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlSTDScheduleTypeMain;
    /// <summary>
    /// Created on the first asynchronous ShowData call and never reset, so later asynchronous calls
    /// do not start a second worker.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;

    /// <summary>
    /// Stays null until InitFDControls runs; its FileName becomes the settings file of both this
    /// control and the grid.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null;

    /// <summary>
    /// Visible while loading; OnEnd_Loading hides it once the grid is ready.
    /// </summary>
    private System.Windows.Forms.Label labelProcessInfo;

    #region Реализация событий копонента

    /// <summary>
    /// Set only in OnEnd_Loading; once true, ShowData returns at once.
    /// </summary>
    private bool loaded_ = false;

    /// <summary>
    /// Chains with a null manager and document control, which takes the branch that disables the
    /// grid in the constructor.
    /// </summary>
    public STDScheduleTypeMainControlOnTab() : this(null, null)
    {
    }

    public STDScheduleTypeMainControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
    {
      this.documentControl_ = documentControl;

      this.InitializeComponent();

      // With a manager, the grid's language-change event is relayed and the interface is localized
      // at the current culture before any data is shown.
      if (!this.DesignMode && null != manager)
      {
        this.rowCollectionControlSTDScheduleTypeMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
        this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
      }
      else if (null == manager)
      {
        // Without a manager the grid is made visible but disabled, overriding the hidden state set
        // by InitializeComponent, so it shows without ever loading.
        this.rowCollectionControlSTDScheduleTypeMain.Enabled = false;
        this.rowCollectionControlSTDScheduleTypeMain.Visible = true;
      }
    }

    void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }


    /// <summary>
    /// Reports whether OnEnd_Loading has finished, not merely whether loading has started.
    /// </summary>
    public bool Loaded
    {
      get
      {
        return loaded_;
      }
    }

    /// <summary>
    /// Loads on the calling thread.
    /// </summary>
    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// With synchronized true, InitFDControls runs on the caller's thread before this returns; with
    /// false it runs on a BackgroundWorker and this returns at once, with completion seen through
    /// Loaded.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
        return;


      if (synchronized)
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

    /// <summary>
    /// Runs on a worker thread, so the interface culture is set on that thread first; resources
    /// loaded during InitFDControls then follow the interface language rather than the thread's
    /// default.
    /// </summary>
    private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;                                          // Смена на основную (да, это именно так)
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      InitFDControls();
    }

    /// <summary>
    /// Signature used to marshal OnEnd_Loading back to the UI thread.
    /// </summary>
    public delegate void OnEndHandler();

    /// <summary>
    /// Re-enters itself through Invoke when called off the UI thread, so the control changes and
    /// loaded_ are always made on the UI thread.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired)
      {
        OnEndHandler en = new OnEndHandler(OnEnd_Loading);
        this.Invoke(en);
      }
      else
      {
        this.labelProcessInfo.Visible = false;
        this.rowCollectionControlSTDScheduleTypeMain.Visible = true;
        loaded_ = true;
        this.Refresh();
        // If the control already has focus, it reports itself as the active row-collection control
        // so listeners notice the grid that just appeared.
        if (this.Focused)
          Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// The order here matters: the layout helper must exist before its FileName is read, and the
    /// settings file, editor mode and resource set are given to the grid before Init. OnEnd_Loading
    /// is called last, after all event wiring and localization.
    /// </summary>
    private void InitFDControls()
    {
      typeName_ = "STDScheduleTypeMain";
      // The layout file depends on grid layout type, type name, document mode, language code and
      // the session's layouts path, so each mode and language gets its own settings file.
      layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
      this.SettingsFile = layoutHelper_.FileName;

      // Copies this control's external-editor setting over the designer value of true.
      this.rowCollectionControlSTDScheduleTypeMain.ExternalRowEditor = this.ExternalRowEditor;
      this.rowCollectionControlSTDScheduleTypeMain.SettingsFile = layoutHelper_.FileName;
      rowCollectionControlSTDScheduleTypeMain.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleTypeMainControlOnTab));
      ComponentResourceManager res = new ComponentResourceManager(typeof(STDScheduleTypeMainControlOnTab));
      // Текущая строка из родительской коллекции для создания редактируемого объекта коллекции
      this.rowCollectionControlSTDScheduleTypeMain.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);
      // From here on, each grid event is routed to a handler that re-raises it through the
      // matching Rise_ method of the base class.
      this.rowCollectionControlSTDScheduleTypeMain.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
      this.rowCollectionControlSTDScheduleTypeMain.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnAfterSelection);
      this.rowCollectionControlSTDScheduleTypeMain.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnAfterAdd);
      this.rowCollectionControlSTDScheduleTypeMain.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnAfterDelete);
      this.rowCollectionControlSTDScheduleTypeMain.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnAfterEdit);
      this.rowCollectionControlSTDScheduleTypeMain.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnBeforeAdd);
      this.rowCollectionControlSTDScheduleTypeMain.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnBeforeDelete);
      this.rowCollectionControlSTDScheduleTypeMain.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnBeforeEdit);
      this.rowCollectionControlSTDScheduleTypeMain.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnCancelAdd);
      this.rowCollectionControlSTDScheduleTypeMain.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnCancelDelete);
      this.rowCollectionControlSTDScheduleTypeMain.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnCancelEdit);
      this.rowCollectionControlSTDScheduleTypeMain.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnExternalCancelEdit);
      this.rowCollectionControlSTDScheduleTypeMain.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnExternalStartEdit);
      this.rowCollectionControlSTDScheduleTypeMain.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnExternalCancelAdd);
      this.rowCollectionControlSTDScheduleTypeMain.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnExternalStartAdd);
      this.rowCollectionControlSTDScheduleTypeMain.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnExternalCancelView);
      this.rowCollectionControlSTDScheduleTypeMain.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnExternalStartView);
      this.rowCollectionControlSTDScheduleTypeMain.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlSTDScheduleTypeMain_OnAfterRowCollectionSelection);
      this.rowCollectionControlSTDScheduleTypeMain.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlSTDScheduleTypeMain_OnItemSelect);
      this.rowCollectionControlSTDScheduleTypeMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlSTDScheduleTypeMain_OnLanguageChanged);

      this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

      // Holds the lock on this instance during the end-of-loading step; from the worker thread,
      // Invoke inside OnEnd_Loading blocks until the UI thread has finished it.
      lock (this)
      {
        OnEnd_Loading();
      }
    }



    #endregion

    #region Event handlers

    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Builds a resource manager for this type, applies the label's text only when interface
    /// localization is requested, and always passes that resource set and the same parameters on to
    /// the grid.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      ComponentResourceManager resLocalize = new ComponentResourceManager(typeof(STDScheduleTypeMainControlOnTab));
      if (localizeParameters.LocalizeInterface)
      {
        resLocalize.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      }

      this.rowCollectionControlSTDScheduleTypeMain.InterfaceResourceSet = resLocalize;
      this.rowCollectionControlSTDScheduleTypeMain.Localize(localizeParameters);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
    {
      Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterEdit(e);
    }

    /// <summary>
    /// The sender is passed on as IRowCollectionControl, which is null when the sender does not
    /// implement that interface.
    /// </summary>
    private void rowCollectionControlSTDScheduleTypeMain_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
    {
      Rise_OnAfterRowCollectionSelection(sender as IRowCollectionControl, e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterSelection(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelAdd(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelDelete(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelEdit(e);
    }

    /// <summary>
    /// External-editor events pass the sender on as well, so the receiver knows which grid started
    /// or cancelled the external add, edit or view.
    /// </summary>
    private void rowCollectionControlSTDScheduleTypeMain_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalCancelAdd(sender as IRowCollectionControl, e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalCancelEdit(sender as IRowCollectionControl, e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalCancelView(sender as IRowCollectionControl, e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartAdd(sender as IRowCollectionControl, e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartEdit(sender as IRowCollectionControl, e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartView(sender as IRowCollectionControl, e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    private void rowCollectionControlSTDScheduleTypeMain_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    #endregion

    /// <summary>
    /// Completes an add begun through the external editor by handing the row and dialog result back
    /// to the grid.
    /// </summary>
    public override void FinishAdd(IRow row, DialogResult result)
    {
      rowCollectionControlSTDScheduleTypeMain.FinishAdd(row, result);
    }

    public override void FinishEdit(IRow row, DialogResult result)
    {
      rowCollectionControlSTDScheduleTypeMain.FinishEdit(row, result);
    }

    public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
    {
      rowCollectionControlSTDScheduleTypeMain.FinishDelete(rowinfo, result);
    }

    /// <summary>
    /// Swaps the collection only in the grid; this control's own rowCollection_ is not changed
    /// here.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      rowCollectionControlSTDScheduleTypeMain.ChangeRowCollection(rowCollection);
    }

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent does not assign components, so this branch runs only if something else
      // sets it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleTypeMainControlOnTab));
      this.rowCollectionControlSTDScheduleTypeMain = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlSTDScheduleTypeMain
      // 
      resources.ApplyResources(this.rowCollectionControlSTDScheduleTypeMain, "rowCollectionControlSTDScheduleTypeMain");
      this.rowCollectionControlSTDScheduleTypeMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlSTDScheduleTypeMain.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlSTDScheduleTypeMain.Name = "rowCollectionControlSTDScheduleTypeMain";
      this.rowCollectionControlSTDScheduleTypeMain.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlSTDScheduleTypeMain.TabIndex = 1;
      this.rowCollectionControlSTDScheduleTypeMain.Visible = false;
      this.rowCollectionControlSTDScheduleTypeMain.ShowEditPanel = false;
      this.rowCollectionControlSTDScheduleTypeMain.ExternalRowEditor = true;
      this.rowCollectionControlSTDScheduleTypeMain.RowLoadStyle = true;
      // 
      // labelProcessInfo
      // 
      resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      this.labelProcessInfo.AutoSize = true;
      this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
      this.labelProcessInfo.Name = "labelProcessInfo";
      this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
      this.labelProcessInfo.TabIndex = 3;
      this.labelProcessInfo.Text = "Loading...";
      // 
      // STDScheduleTypeMainControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlSTDScheduleTypeMain);
      this.Name = "STDScheduleTypeMain";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
