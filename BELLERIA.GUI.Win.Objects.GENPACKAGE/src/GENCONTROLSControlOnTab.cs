/*
 * Wraps one grid (rowCollectionControlGENCONTROLS) over the GENCONTROLS rows, with a loading label
 * shown until the grid is ready. ShowData initializes the grid on the calling thread or once on a
 * background worker, and OnEnd_Loading then swaps the label for the grid on the UI thread. The
 * grid's settings file comes from a LayoutHelper built from the type name, document mode, language
 * code and layout path. Every grid event subscribed here is re-raised as this control's own event.
 * The Finish methods and ChangeRowCollection pass an outer editor's results and new data back down
 * to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Objects.GENPACKAGE;

using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.GENPACKAGE
{
  /// <summary>
  /// Summary description for GENCONTROLSControlOnTab.
  /// </summary>
  public class GENCONTROLSControlOnTab : RowCollectionControlBase    
  {
    /// <summary>
    /// Created in InitializeComponent with the object manager and kept hidden until loading ends.
    /// </summary>
    private RowCollectionControl rowCollectionControlGENCONTROLS;
    /// <summary>
    /// Shown while loading; hidden by OnEnd_Loading.
    /// </summary>
    private System.Windows.Forms.Label labelProcessInfo;

    /// <summary>
    /// With no manager the grid is shown disabled.
    /// </summary>
    public GENCONTROLSControlOnTab() : this(null, null)
    {
    }

    /// <summary>
    /// Created by the first unsynchronized ShowData; later unsynchronized calls start no other
    /// worker.
    /// </summary>
    private BackgroundWorker init_worker = null;
    /// <summary>
    /// Built in InitFDControls; its FileName becomes the settings file of both this control and the
    /// grid.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null; 
    public GENCONTROLSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
    {
            // Required for Windows.Forms Class Composition Designer support
      documentControl_ = documentControl;
      // InitializeComponent runs in every case, so the grid exists before the branches below touch
      // it.
      InitializeComponent();
      // With a manager outside design mode, the grid's language changes are forwarded and texts
      // are localized at once with the current culture.
      if (!DesignMode && manager != null)
      {        
        rowCollectionControlGENCONTROLS.OnLanguageChanged += new LanguageChanged(this.rowControl_OnLanguageChanged);
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
      }
      else if (manager == null)
      {
        rowCollectionControlGENCONTROLS.Enabled = false;
        rowCollectionControlGENCONTROLS.Visible = true;
      }
    }
    /// <summary>
    /// Forwards the grid's language change with the grid as sender.
    /// </summary>
    private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    
       
    /// <summary>
    /// Set only by OnEnd_Loading on the UI thread.
    /// </summary>
    private bool loaded_ = false;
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

    public void ShowData(bool synchronized)
    {
      // After loading, ShowData does nothing.
      if (loaded_) return;
      if (synchronized)
      {
        InitFDControls();
      }
      else
      {
        // Only the first unsynchronized call starts a worker, which runs InitFDControls off the UI
        // thread.
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerAsync();
        }
      }
    }

    /// <summary>
    /// Puts the interface culture on the worker thread before InitFDControls localizes.
    /// </summary>
    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
      InitFDControls();
    }

    /// <summary>
    /// Signature through which OnEnd_Loading re-invokes itself on the UI thread.
    /// </summary>
    public delegate void OnEndHandler();
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        // Invoke waits until the UI thread has run this method; the empty array matches the
        // parameterless delegate.
        this.Invoke(new OnEndHandler(this.OnEnd_Loading), new object[] { });
      }
      else
      {
        // Hides the loading label and shows the grid, which is docked to fill the control.
        labelProcessInfo.Visible = false;
        rowCollectionControlGENCONTROLS.Visible = true;

        loaded_ = true;
        this.Refresh();
        // Selection is announced only if this control has focus.
        if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }
    /// <summary>
    /// Shared by both loading paths; the layout file name depends on typeName_, and the grid gets
    /// its settings file, resources and ExternalRowEditor before its Init.
    /// </summary>
    private void InitFDControls()
    {      
      // typeName_ is fixed here before it is passed to LayoutHelper.
      typeName_ = "GENCONTROLS";
      layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
      SettingsFile = layoutHelper_.FileName;
      // Replaces the grid's designer value with this control's ExternalRowEditor setting.
      rowCollectionControlGENCONTROLS.ExternalRowEditor = ExternalRowEditor;
      rowCollectionControlGENCONTROLS.SettingsFile = layoutHelper_.FileName;
      rowCollectionControlGENCONTROLS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENCONTROLSControlOnTab));
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENCONTROLSControlOnTab));
      // The grid gets the same manager, collection, document control, read-only and immediate-save
      // settings as this control.
      rowCollectionControlGENCONTROLS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
      // Each event below is routed to a handler that re-raises it from this control; the
      // subscriptions are made each time InitFDControls runs.
      rowCollectionControlGENCONTROLS.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      rowCollectionControlGENCONTROLS.OnAfterSelection += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnAfterSelection);
      rowCollectionControlGENCONTROLS.OnAfterAdd += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnAfterAdd);
      rowCollectionControlGENCONTROLS.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlGENCONTROLS_OnAfterDelete);
      rowCollectionControlGENCONTROLS.OnAfterEdit += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnAfterEdit);
      rowCollectionControlGENCONTROLS.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlGENCONTROLS_OnBeforeAdd);
      rowCollectionControlGENCONTROLS.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlGENCONTROLS_OnBeforeDelete);
      rowCollectionControlGENCONTROLS.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlGENCONTROLS_OnBeforeEdit);
      rowCollectionControlGENCONTROLS.OnCancelAdd += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnCancelAdd);
      rowCollectionControlGENCONTROLS.OnCancelDelete += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnCancelDelete);
      rowCollectionControlGENCONTROLS.OnCancelEdit += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnCancelEdit);
      rowCollectionControlGENCONTROLS.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnExternalCancelEdit);
      rowCollectionControlGENCONTROLS.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnExternalStartEdit);
      rowCollectionControlGENCONTROLS.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnExternalCancelAdd);
      rowCollectionControlGENCONTROLS.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnExternalStartAdd);
      rowCollectionControlGENCONTROLS.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnExternalCancelView);
      rowCollectionControlGENCONTROLS.OnExternalStartView += new RowEventHandler(this.rowCollectionControlGENCONTROLS_OnExternalStartView);
      rowCollectionControlGENCONTROLS.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlGENCONTROLS_OnAfterRowCollectionSelection);
      // The last argument takes the manager's multi-language setting.
      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
      lock (this)
      {
        OnEnd_Loading();
      }
    }


    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Builds a new resource manager on each call; the label is relocalized only when interface
    /// localization is asked for, while the grid always gets the resources and the parameters.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {      
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENCONTROLSControlOnTab));
      if (localizeParameters.LocalizeInterface)
      {
        resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      }        
      rowCollectionControlGENCONTROLS.InterfaceResourceSet = resources;
      rowCollectionControlGENCONTROLS.Localize(localizeParameters);
    }

    #region RowCollectionEvents
    /// <summary>
    /// Handlers in this region re-raise grid events unchanged, so outer code can subscribe to this
    /// control alone.
    /// </summary>
    private void rowCollectionControlGENCONTROLS_OnAfterAdd(object sender, RowEventArgument e)
    {
      Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlGENCONTROLS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
    {
      Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlGENCONTROLS_OnAfterEdit(object sender, RowEventArgument e)
    {
      Rise_OnAfterEdit(e);
    }

    /// <summary>
    /// The sender is passed on, cast to IRowCollectionControl; for the subscribed handlers it is
    /// the grid.
    /// </summary>
    private void rowCollectionControlGENCONTROLS_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
    {
      Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENCONTROLS_OnAfterSelection(object sender, RowEventArgument e)
    {
      Rise_OnAfterSelection(e);
    }

    private void rowCollectionControlGENCONTROLS_OnBeforeAdd(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlGENCONTROLS_OnBeforeDelete(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlGENCONTROLS_OnBeforeEdit(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlGENCONTROLS_OnCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnCancelAdd(e);
    }

    private void rowCollectionControlGENCONTROLS_OnCancelDelete(object sender, RowEventArgument e)
    {
      Rise_OnCancelDelete(e);
    }

    private void rowCollectionControlGENCONTROLS_OnCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnCancelEdit(e);
    }

    /// <summary>
    /// External cancel and start events keep the grid as sender, cast to IRowCollectionControl, so
    /// listeners know which collection control asked.
    /// </summary>
    private void rowCollectionControlGENCONTROLS_OnExternalCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENCONTROLS_OnExternalCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENCONTROLS_OnExternalCancelView(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENCONTROLS_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENCONTROLS_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENCONTROLS_OnExternalStartView(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENCONTROLS_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    private void rowCollectionControlGENCONTROLS_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    
    #endregion
    
    #region методы

    #region FinishAdd FinishEdit FinishDelete
    /// <summary>
    /// An outer row editor reports the end of an add here; the result goes straight to the grid.
    /// </summary>
    public override void FinishAdd(IRow row, DialogResult result)
    {
      rowCollectionControlGENCONTROLS.FinishAdd(row, result);            
    }
    
    /// <summary>
    /// Same for the end of an edit.
    /// </summary>
    public override void FinishEdit(IRow row, DialogResult result)
    {
      rowCollectionControlGENCONTROLS.FinishEdit(row, result);            
    }
    
    /// <summary>
    /// Same for a delete, identified by its row info.
    /// </summary>
    public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
    {
      rowCollectionControlGENCONTROLS.FinishDelete(rowinfo, result);            
    }
    
    #endregion

    /// <summary>
    /// Only the grid gets the new collection; the base class method is not called here.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      rowCollectionControlGENCONTROLS.ChangeRowCollection(rowCollection);
    }
    
    #endregion

    #region элементы формы, используемые в редакторе кода

    private System.ComponentModel.IContainer components = null;
    
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are disposed only when called through Dispose, not from a finalizer.
      if (disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENCONTROLSControlOnTab));
      this.rowCollectionControlGENCONTROLS = new RowCollectionControl(this.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlGENCONTROLS
      // 
      resources.ApplyResources(this.rowCollectionControlGENCONTROLS, "rowCollectionControlGENCONTROLS");
      this.rowCollectionControlGENCONTROLS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlGENCONTROLS.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlGENCONTROLS.Name = "rowCollectionControlGENCONTROLS";
      this.rowCollectionControlGENCONTROLS.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlGENCONTROLS.TabIndex = 1;
      this.rowCollectionControlGENCONTROLS.Visible = false;
      this.rowCollectionControlGENCONTROLS.ShowEditPanel = false;
      this.rowCollectionControlGENCONTROLS.ExternalRowEditor = true;
      this.rowCollectionControlGENCONTROLS.RowLoadStyle = true;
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
      // GENCONTROLSControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlGENCONTROLS);
      this.Name = "GENCONTROLS";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  } //class 
}
