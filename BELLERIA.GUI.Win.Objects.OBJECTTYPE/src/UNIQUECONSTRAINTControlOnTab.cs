/*
 * Shows the rows of one row collection as a grid on a tab by wrapping a single
 * RowCollectionControl, with the type name fixed to "UNIQUECONSTRAINT". The constructor builds the
 * child hidden behind a "Loading..." label, and ShowData later configures it, either on the
 * calling thread or through a BackgroundWorker. InitFDControls reads base-class fields such as
 * rowCollection_, readOnly_ and immediatelySave_, so they must hold their final values before
 * ShowData runs. Loading ends in OnEnd_Loading, which swaps the label for the grid and sets
 * Loaded. Most other members only pass the child's events up through the base Rise_ methods, or
 * pass Finish* calls down to the child.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  public class UNIQUECONSTRAINTControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
  {
    #region Constructors & initialization

    /// <summary>
    /// Passes a null manager, so the child is left disabled and no localization is done.
    /// </summary>
    public UNIQUECONSTRAINTControlOnTab() : this(null, null)
    {
    }

    private RowCollectionControl rowCollectionControlUNIQUECONSTRAINT;
    /// <summary>
    /// Created on the first asynchronous ShowData and never replaced; while it is busy, IsBusy
    /// blocks a second load.
    /// </summary>
    BackgroundWorker init_worker = null;
    private Label labelProcessInfo;

    public UNIQUECONSTRAINTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
    {
      // Stored before anything else, because InitFDControls later reads its Mode to pick the
      // layout.
      this.documentControl_ = documentControl;

      this.InitializeComponent();

      // Only with a manager are language changes forwarded and the control localized at once with
      // the application's current culture.
      if (!DesignMode && manager != null)
      {     
        this.rowCollectionControlUNIQUECONSTRAINT.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
      }
      else
        if (manager == null)
        {
          // Without a manager the grid is shown disabled instead of the loading label, so the
          // layout is visible.
          this.rowCollectionControlUNIQUECONSTRAINT.Enabled = false;
          this.rowCollectionControlUNIQUECONSTRAINT.Visible = true;
        }
    }

    private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Built in InitFDControls; its FileName becomes the settings file for both this control and
    /// the child.
    /// </summary>
    protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
    private bool loaded_ = false;
    public bool Loaded
    {
      get { return this.loaded_; }
    }

    /// <summary>
    /// Defaults to a synchronous load on the calling thread.
    /// </summary>
    public void ShowData()
    {
      this.ShowData(true);
    }

    public void ShowData(bool synchronized)
    {
      // A finished load or a worker still running turns any further call into a no-op; for example
      // ShowData(true) during a running ShowData(false) returns here.
      if (loaded_ || (init_worker != null && init_worker.IsBusy)) return;

      if (synchronized)
      {
        InitFDControls();
      }
      else
      {
        // The worker is never rerun, so a later ShowData(false) after it has finished starts
        // nothing; only ShowData(true) could still load then.
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();

          // Only DoWork is hooked; the end of loading is signalled by OnEnd_Loading from inside
          // InitFDControls, not by a completion event.
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);

          init_worker.RunWorkerAsync();
        }
      }
    }

    /// <summary>
    /// Runs on a pool thread with no culture of its own, so the interface culture is copied onto it
    /// first. Once the controls have a handle, InitFDControls itself is run on the UI thread, which
    /// owns the controls it touches.
    /// </summary>
    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      // Without a handle InvokeRequired is false, and InitFDControls then runs directly on this
      // worker thread.
      if (this.InvokeRequired)
        this.Invoke(new OnEndHandler(InitFDControls));
      else
        InitFDControls();
    }

    public delegate void OnEndHandler();

    /// <summary>
    /// Calls itself back through Invoke when on another thread, so the else branch always does the
    /// UI work on the control's own thread.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired)
      {
        OnEndHandler d = new OnEndHandler(OnEnd_Loading);

        this.Invoke(d);
      }
      else
      {
        this.labelProcessInfo.Visible = false;

        this.rowCollectionControlUNIQUECONSTRAINT.Visible = true;

        // Set only here, after the list is shown, so ShowData called again while a load is still
        // running does not return early. On the asynchronous path the busy worker is what
        // prevents a second load.
        this.loaded_ = true;

        this.Refresh();

        // After loading, a focused control announces itself as the active row collection control
        // so listeners can pick up the new grid.
        if (Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private void InitFDControls()
    {
      // Must be set before the layout helper is built, since the helper takes the type name.
      this.typeName_ = "UNIQUECONSTRAINT";

      // The layout file depends on the grid layout type, the type name, the document mode, the
      // manager's language code and its layouts path.
      this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, this.typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);

      this.SettingsFile = this.layoutHelper_.FileName;

      // Copies the base-class ExternalRowEditor value onto the child, replacing the true value set
      // in InitializeComponent.
      this.rowCollectionControlUNIQUECONSTRAINT.ExternalRowEditor = ExternalRowEditor;
      this.rowCollectionControlUNIQUECONSTRAINT.SettingsFile = this.layoutHelper_.FileName;

      // The child looks up its interface strings in this control's resources, not its own.
      this.rowCollectionControlUNIQUECONSTRAINT.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.UNIQUECONSTRAINTControlOnTab));
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.UNIQUECONSTRAINTControlOnTab));

      // Hands the child the manager, row collection, document control and the read-only and
      // immediate-save flags this control holds.
      this.rowCollectionControlUNIQUECONSTRAINT.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);

      this.rowCollectionControlUNIQUECONSTRAINT.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      // Each handler below re-raises the child's event through the matching base Rise_ method, so
      // code listening to this control sees the grid's row events.
      this.rowCollectionControlUNIQUECONSTRAINT.OnAfterSelection += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnAfterSelection);
      this.rowCollectionControlUNIQUECONSTRAINT.OnAfterAdd += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnAfterAdd);
      this.rowCollectionControlUNIQUECONSTRAINT.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnAfterDelete);
      this.rowCollectionControlUNIQUECONSTRAINT.OnAfterEdit += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnAfterEdit);
      this.rowCollectionControlUNIQUECONSTRAINT.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnBeforeAdd);
      this.rowCollectionControlUNIQUECONSTRAINT.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnBeforeDelete);
      this.rowCollectionControlUNIQUECONSTRAINT.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnBeforeEdit);
      this.rowCollectionControlUNIQUECONSTRAINT.OnCancelAdd += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnCancelAdd);
      this.rowCollectionControlUNIQUECONSTRAINT.OnCancelDelete += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnCancelDelete);
      this.rowCollectionControlUNIQUECONSTRAINT.OnCancelEdit += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnCancelEdit);
      this.rowCollectionControlUNIQUECONSTRAINT.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnExternalCancelEdit);
      this.rowCollectionControlUNIQUECONSTRAINT.OnExternalStartEdit += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnExternalStartEdit);
      this.rowCollectionControlUNIQUECONSTRAINT.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnExternalCancelAdd);
      this.rowCollectionControlUNIQUECONSTRAINT.OnExternalStartAdd += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnExternalStartAdd);
      this.rowCollectionControlUNIQUECONSTRAINT.OnExternalCancelView += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnExternalCancelView);
      this.rowCollectionControlUNIQUECONSTRAINT.OnExternalStartView += new RowEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnExternalStartView);
      this.rowCollectionControlUNIQUECONSTRAINT.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlUNIQUECONSTRAINT_OnAfterRowCollectionSelection);
      this.rowCollectionControlUNIQUECONSTRAINT.OnItemSelect += new ActiveItemHandler(rowCollectionControlUNIQUECONSTRAINT_OnItemSelect);
      this.rowCollectionControlUNIQUECONSTRAINT.OnLanguageChanged += new LanguageChanged(rowCollectionControlUNIQUECONSTRAINT_OnLanguageChanged);

      // Unlike the constructor's call, this one also passes the manager's multi-language setting.
      this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, this.manager_.MultiLanguage_System));

      // lock(this) guards only this call. A background load runs this method on the UI thread
      // (before the control has a handle it needs no Invoke), so OnEnd_Loading does not wait
      // on the UI thread through Invoke while the lock is held.
      lock (this)
      {
        // Runs last, so the grid is only revealed once the child is initialized, subscribed and
        // localized.
        this.OnEnd_Loading();
      }

    }

    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }
    #endregion

    #region Localization

    /// <summary>
    /// The label text is reapplied only when interface localization is asked for; the child always
    /// gets a fresh resource set and the same parameters.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(UNIQUECONSTRAINTControlOnTab));

      if (localizeParameters.LocalizeInterface)
      {
        resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      }

      this.rowCollectionControlUNIQUECONSTRAINT.InterfaceResourceSet = resources;
      this.rowCollectionControlUNIQUECONSTRAINT.Localize(localizeParameters);
    }


    private void rowCollectionControlUNIQUECONSTRAINT_OnAfterAdd(object sender, RowEventArgument e)
    {
      Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
    {
      Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnAfterEdit(object sender, RowEventArgument e)
    {
      Rise_OnAfterEdit(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
    {
      Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnAfterSelection(object sender, RowEventArgument e)
    {
      Rise_OnAfterSelection(e);
    }

    /// <summary>
    /// The same cancel argument object is passed on, so a listener of this control that cancels
    /// affects the child's pending add.
    /// </summary>
    private void rowCollectionControlUNIQUECONSTRAINT_OnBeforeAdd(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnBeforeDelete(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnBeforeEdit(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnCancelAdd(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnCancelDelete(object sender, RowEventArgument e)
    {
      Rise_OnCancelDelete(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnCancelEdit(e);
    }

    /// <summary>
    /// The cast throws InvalidCastException if the sender is not an IRowCollectionControl; the
    /// child passes itself here as subscribed above.
    /// </summary>
    private void rowCollectionControlUNIQUECONSTRAINT_OnExternalCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnExternalCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnExternalCancelView(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnExternalStartView(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    private void rowCollectionControlUNIQUECONSTRAINT_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    #endregion

    #region Externnal editor

    /// <summary>
    /// Passes the row and dialog result from an external editor to the child, which holds the
    /// pending add.
    /// </summary>
    public override void FinishAdd(IRow row, DialogResult result)
    {
      this.rowCollectionControlUNIQUECONSTRAINT.FinishAdd(row, result);
    }

    public override void FinishEdit(IRow row, DialogResult result)
    {
      this.rowCollectionControlUNIQUECONSTRAINT.FinishEdit(row, result);
    }

    public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
    {
      this.rowCollectionControlUNIQUECONSTRAINT.FinishDelete(rowinfo, result);
    }

    /// <summary>
    /// Only the child gets the new collection; the base rowCollection_ field is not changed by this
    /// method.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      this.rowCollectionControlUNIQUECONSTRAINT.ChangeRowCollection(rowCollection);
    }
    #endregion

    #region Designer code

    /// <summary>
    /// Never assigned in InitializeComponent, so Dispose normally only calls the base
    /// implementation.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the child with the base GUIObjectManager, hidden, without its edit panel and set for
    /// an external row editor, plus the "Loading..." label. The label is added first, so it sits in
    /// front of the docked grid until OnEnd_Loading hides it.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UNIQUECONSTRAINTControlOnTab));
      this.rowCollectionControlUNIQUECONSTRAINT = new RowCollectionControl(this.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlUNIQUECONSTRAINT
      // 
      resources.ApplyResources(this.rowCollectionControlUNIQUECONSTRAINT, "rowCollectionControlUNIQUECONSTRAINT");
      this.rowCollectionControlUNIQUECONSTRAINT.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlUNIQUECONSTRAINT.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlUNIQUECONSTRAINT.Name = "rowCollectionControlUNIQUECONSTRAINT";
      this.rowCollectionControlUNIQUECONSTRAINT.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlUNIQUECONSTRAINT.TabIndex = 1;
      this.rowCollectionControlUNIQUECONSTRAINT.Visible = false;
      this.rowCollectionControlUNIQUECONSTRAINT.ShowEditPanel = false;
      this.rowCollectionControlUNIQUECONSTRAINT.ExternalRowEditor = true;
      this.rowCollectionControlUNIQUECONSTRAINT.RowLoadStyle = true;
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
      // UNIQUECONSTRAINTControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlUNIQUECONSTRAINT);
      this.Name = "UNIQUECONSTRAINT";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();

    }


    #endregion
  }
}
