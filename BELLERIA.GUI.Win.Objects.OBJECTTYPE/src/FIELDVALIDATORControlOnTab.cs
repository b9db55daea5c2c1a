/*
 * Shows a FIELDVALIDATOR row grid inside a tab page, with a "Loading..." label until the grid is
 * ready. ShowData starts loading, either on the calling thread or through a BackgroundWorker.
 * Either way the load goes through InitFDControls on the UI thread, which configures the grid,
 * subscribes to its events and then calls OnEnd_Loading to swap the label for the grid. After
 * that, each grid event handler re-raises the event through the base class's Rise_ methods, and
 * the Finish and ChangeRowCollection overrides pass calls down to the grid.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  public class FIELDVALIDATORControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
  {
    /// <summary>
    /// Parameterless signature used with Invoke to marshal both OnEnd_Loading and InitFDControls
    /// onto the UI thread.
    /// </summary>
    public delegate void OnEndHandler();

    /// <summary>
    /// Passing a null manager takes the constructor's else branch, so the grid ends up disabled but
    /// visible, with no localization and no language handler.
    /// </summary>
    public FIELDVALIDATORControlOnTab() :
      this(null, null)
    { }

    /// <summary>
    /// Stays null until ShowData starts a background load, and is reset to null only when that load
    /// fails.
    /// </summary>
    BackgroundWorker init_worker = null;
    protected LayoutHelper layoutHelper_ = null;
    /// <summary>
    /// Only stores the document control here; the grid is not initialised until ShowData runs
    /// InitFDControls.
    /// </summary>
    public FIELDVALIDATORControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) :
      base(manager)
    {
      documentControl_ = documentControl;

      InitializeComponent();

      // When DesignMode is true and a manager is given, neither branch runs, and the grid keeps
      // the hidden state set in InitializeComponent.
      if (!DesignMode && manager != null)
      {
        rowCollectionControlFIELDVALIDATOR.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
        Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
      }
      else if (manager == null)
      {
        rowCollectionControlFIELDVALIDATOR.Enabled = false;
        rowCollectionControlFIELDVALIDATOR.Visible = true;
      }
    }

    private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }


    /// <summary>
    /// Set only by OnEnd_Loading, and never cleared, so ShowData does nothing once the grid has
    /// been shown.
    /// </summary>
    bool loaded_ = false;
    public bool Loaded
    {
      get { return loaded_; }
    }

    public void ShowData()
    {
      ShowData(true);
    }

    public void ShowData(bool synchronized)
    {
      if (loaded_)
        return;

      // When synchronized is true and no background load has been started, loading runs on the
      // calling thread and the list is shown before this returns. Otherwise a single background
      // worker is started, and later calls do nothing while it runs because init_worker is already set.
      if (synchronized && init_worker == null)
      {
        InitFDControls();
      }
      else
      {
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
          init_worker.RunWorkerAsync();
        }
      }
    }

    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // These culture settings apply to the worker thread.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      // InitFDControls marshals itself back to the UI thread, so the worker waits in Invoke until
      // the grid setup is done.
      InitFDControls();
    }

    private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A failed load puts the exception message into the label and clears init_worker, so a later
      // ShowData call can start a new worker. A successful run needs no handling here because
      // OnEnd_Loading has already updated the control.
      if (e.Error != null)
      {
        labelProcessInfo.Text = e.Error.Message;
        init_worker = null;
      }
    }
    IContainer components = null;

    /// <summary>
    /// When called off the UI thread, it re-enters itself through Invoke and blocks until the
    /// UI-thread pass finishes.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired)
      {
        OnEndHandler h = new OnEndHandler(OnEnd_Loading);
        this.Invoke(h);
      }
      else
      {
        labelProcessInfo.Visible = false;
        rowCollectionControlFIELDVALIDATOR.Visible = true;
        loaded_ = true;

        this.Refresh();

        // Item selection is raised only when this control has focus at the end of loading, so the
        // host learns about the grid that has just appeared.
        if (this.Focused)
          Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

      }
    }


    private void InitFDControls()
    {
      // After Invoke returns, the early return stops a second, off-thread pass through the setup
      // below.
      if (this.InvokeRequired)
      {
        this.Invoke(new OnEndHandler(InitFDControls));
        return;
      }
      typeName_ = "FIELDVALIDATOR";

      // The layout file is chosen from the grid layout type, this type name, the document mode,
      // the language code and the session's layout path. documentControl_ and manager_ must
      // therefore be non-null by the time loading starts.
      layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

      SettingsFile = layoutHelper_.FileName;

      // This replaces the ExternalRowEditor value of true set in InitializeComponent with the
      // value from the base class.
      rowCollectionControlFIELDVALIDATOR.ExternalRowEditor = ExternalRowEditor;
      rowCollectionControlFIELDVALIDATOR.SettingsFile = layoutHelper_.FileName;
      rowCollectionControlFIELDVALIDATOR.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDVALIDATORControlOnTab));
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDVALIDATORControlOnTab));


      // Hands the grid the collection, document, read-only flag and immediate-save flag held by
      // the base class. This must happen before the event subscriptions below.
      rowCollectionControlFIELDVALIDATOR.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);


      rowCollectionControlFIELDVALIDATOR.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);





      rowCollectionControlFIELDVALIDATOR.OnAfterSelection += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnAfterSelection);
      rowCollectionControlFIELDVALIDATOR.OnAfterAdd += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnAfterAdd);
      rowCollectionControlFIELDVALIDATOR.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFIELDVALIDATOR_OnAfterDelete);
      rowCollectionControlFIELDVALIDATOR.OnAfterEdit += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnAfterEdit);

      rowCollectionControlFIELDVALIDATOR.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlFIELDVALIDATOR_OnBeforeAdd);
      rowCollectionControlFIELDVALIDATOR.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlFIELDVALIDATOR_OnBeforeDelete);
      rowCollectionControlFIELDVALIDATOR.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlFIELDVALIDATOR_OnBeforeEdit);

      rowCollectionControlFIELDVALIDATOR.OnCancelAdd += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnCancelAdd);
      rowCollectionControlFIELDVALIDATOR.OnCancelDelete += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnCancelDelete);
      rowCollectionControlFIELDVALIDATOR.OnCancelEdit += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnCancelEdit);

      rowCollectionControlFIELDVALIDATOR.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnExternalCancelEdit);
      rowCollectionControlFIELDVALIDATOR.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnExternalStartEdit);

      rowCollectionControlFIELDVALIDATOR.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnExternalCancelAdd);
      rowCollectionControlFIELDVALIDATOR.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnExternalStartAdd);

      rowCollectionControlFIELDVALIDATOR.OnExternalCancelView += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnExternalCancelView);
      rowCollectionControlFIELDVALIDATOR.OnExternalStartView += new RowEventHandler(rowCollectionControlFIELDVALIDATOR_OnExternalStartView);

      rowCollectionControlFIELDVALIDATOR.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlFIELDVALIDATOR_OnAfterRowCollectionSelection);
      rowCollectionControlFIELDVALIDATOR.OnItemSelect += new ActiveItemHandler(rowCollectionControlFIELDVALIDATOR_OnItemSelect);
      rowCollectionControlFIELDVALIDATOR.OnLanguageChanged += new LanguageChanged(rowCollectionControlFIELDVALIDATOR_OnLanguageChanged);

      Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

      // Runs under a lock on this instance, so two loads cannot finish at the same moment. The
      // whole load already runs on the UI thread at this point.
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }
    /// <summary>
    /// Creates a new resource manager on each call. The label text is reapplied only when interface
    /// localization is requested, but the grid always receives the resources and the same
    /// parameters.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      System.ComponentModel.ComponentResourceManager res1 = new System.ComponentModel.ComponentResourceManager(typeof(FIELDVALIDATORControlOnTab));
      if (localizeParameters.LocalizeInterface)
      {
        res1.ApplyResources(labelProcessInfo, "labelProcessInfo");
      }
      rowCollectionControlFIELDVALIDATOR.InterfaceResourceSet = res1;
      rowCollectionControlFIELDVALIDATOR.Localize(localizeParameters);
    }

    void rowCollectionControlFIELDVALIDATOR_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterAdd(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
    {
      Rise_OnAfterDelete(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterEdit(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
    {
      // The cast throws if the sender is not an IRowCollectionControl; the same applies to each
      // External handler below.
      Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterSelection(e);
    }

    /// <summary>
    /// The same argument object is passed on, so a handler further up can use it to cancel the add
    /// before the grid continues.
    /// </summary>
    void rowCollectionControlFIELDVALIDATOR_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeAdd(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeDelete(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeEdit(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelAdd(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelDelete(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelEdit(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartView((IRowCollectionControl)sender, e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    void rowCollectionControlFIELDVALIDATOR_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Passes the result of an external add dialog down to the grid, which owns the pending row.
    /// </summary>
    public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
    {
      rowCollectionControlFIELDVALIDATOR.FinishAdd(row, result);
    }

    public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
    {
      rowCollectionControlFIELDVALIDATOR.FinishEdit(row, result);
    }

    /// <summary>
    /// Takes row info rather than a row, matching the delete event, which reports an
    /// IRowCollectionRowInfo argument.
    /// </summary>
    public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
    {
      rowCollectionControlFIELDVALIDATOR.FinishDelete(rowinfo, result);
    }

    /// <summary>
    /// Swaps the data shown by the grid without touching loaded_ or the subscriptions made in
    /// InitFDControls.
    /// </summary>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      rowCollectionControlFIELDVALIDATOR.ChangeRowCollection(rowCollection);
    }

    /// <summary>
    /// Disposes the component container only when called with disposing true, then lets the base
    /// class release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the initial state: a hidden grid docked to fill the control and a visible
    /// "Loading..." label. Because the label is added first, it sits above the grid in z-order.
    /// ApplyResources runs before the explicit property settings, so those settings override any
    /// resource values for the same properties.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDVALIDATORControlOnTab));
      this.rowCollectionControlFIELDVALIDATOR = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlFIELDVALIDATOR
      // 
      resources.ApplyResources(this.rowCollectionControlFIELDVALIDATOR, "rowCollectionControlFIELDVALIDATOR");
      this.rowCollectionControlFIELDVALIDATOR.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlFIELDVALIDATOR.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlFIELDVALIDATOR.Name = "rowCollectionControlFIELDVALIDATOR";
      this.rowCollectionControlFIELDVALIDATOR.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlFIELDVALIDATOR.TabIndex = 1;
      this.rowCollectionControlFIELDVALIDATOR.Visible = false;
      this.rowCollectionControlFIELDVALIDATOR.ShowEditPanel = false;
      this.rowCollectionControlFIELDVALIDATOR.ExternalRowEditor = true;
      this.rowCollectionControlFIELDVALIDATOR.RowLoadStyle = true;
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
      // FIELDVALIDATORControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlFIELDVALIDATOR);
      this.Name = "FIELDVALIDATOR";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Created in InitializeComponent with the manager from the base class, and configured only
    /// later, in InitFDControls.
    /// </summary>
    private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFIELDVALIDATOR;
    /// <summary>
    /// Shows the loading text while data loads, or the error message if a background load fails,
    /// and is hidden by OnEnd_Loading.
    /// </summary>
    private System.Windows.Forms.Label labelProcessInfo;
  }
}
