/*
 * A tab page control that hosts one RowCollectionControl grid for the GENERATOR_TARGET rows, shows
 * a loading label until the grid is set up, and passes the grid's events on to its host through
 * the base class's Rise_ methods. The constructor only builds the layout and localizes the label;
 * the grid itself is configured when ShowData is called, either on the calling thread or through a
 * BackgroundWorker that marshals the work back to the control's thread. InitFDControls loads the
 * layout settings, initializes the grid with the collection and flags held by the base class, and
 * hooks the grid events. OnEnd_Loading then swaps the label for the grid and sets the loaded flag,
 * after which ShowData returns at once.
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
  /// Summary description for GENERATOR_TARGETControlOnTab.
  /// </summary>
  public class GENERATOR_TARGETControlOnTab : RowCollectionControlBase    
  {
    /// <summary>
    /// Starts hidden (Visible = false in InitializeComponent) and is made visible only in
    /// OnEnd_Loading, or in the constructor when no manager is given.
    /// </summary>
    private RowCollectionControl rowCollectionControlGENERATOR_TARGET;
    /// <summary>
    /// Stays on screen while the grid is hidden and is hidden by OnEnd_Loading.
    /// </summary>
    private System.Windows.Forms.Label labelProcessInfo;

    /// <summary>
    /// With a null manager, the main constructor takes its else branch: the grid is disabled but
    /// visible, and no language handler is hooked.
    /// </summary>
    public GENERATOR_TARGETControlOnTab() : this(null, null)
    {
    }

    /// <summary>
    /// Created at most once; because it stays non-null, a second ShowData(false) call made before
    /// loading finishes does not start another initialization.
    /// </summary>
    private BackgroundWorker init_worker = null;
    /// <summary>
    /// Built in InitFDControls; its FileName becomes the settings file of both this control and the
    /// grid.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null; 
    public GENERATOR_TARGETControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
    {
            // Required for Windows.Forms Class Composition Designer support
      documentControl_ = documentControl;
      InitializeComponent();
      // With a manager, language changes raised by the grid are forwarded and the label is
      // localized now, while grid setup waits for ShowData.
      if (!DesignMode && manager != null)
      {        
        rowCollectionControlGENERATOR_TARGET.OnLanguageChanged += new LanguageChanged(this.rowControl_OnLanguageChanged);
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
      }
      else if (manager == null)
      {
        // Overrides the designer's Visible = false, so a control built without a manager shows a
        // disabled grid instead of an empty tab.
        rowCollectionControlGENERATOR_TARGET.Enabled = false;
        rowCollectionControlGENERATOR_TARGET.Visible = true;
      }
    }
    private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    
       
    private bool loaded_ = false;
    /// <summary>
    /// Becomes true only after OnEnd_Loading has run on the control's thread.
    /// </summary>
    public bool Loaded
    {
      get
      {
        return loaded_;
      }
    }

    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// For example, ShowData() runs InitFDControls directly; ShowData(false) returns immediately
    /// and lets the worker do it; once loaded_ is true, either call does nothing.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_) return;
      if (synchronized)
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

    /// <summary>
    /// Runs on a worker thread, so the interface culture is copied onto it first; InitFDControls
    /// then sets up the grid and label on the thread that owns the control.
    /// </summary>
    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
      // Invoke is synchronous, so the worker stays busy until the grid setup is done; if the
      // control has no window handle yet, InvokeRequired is false and the setup runs on the worker
      // thread itself.
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    /// <summary>
    /// Used both by the worker to marshal InitFDControls and by OnEnd_Loading to marshal itself.
    /// </summary>
    public delegate void OnEndHandler();
    /// <summary>
    /// Re-enters itself through Invoke when called off the control's thread, so the visibility
    /// changes and the loaded flag are always set on the thread that owns the controls.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        OnEndHandler d = new OnEndHandler(this.OnEnd_Loading);
        this.Invoke(d, new object[] { });
      }
      else
      {
        labelProcessInfo.Visible = false;
        rowCollectionControlGENERATOR_TARGET.Visible = true;

        loaded_ = true;
        this.Refresh();
        // The host is told about the now-loaded grid as the active item only when this control has
        // focus.
        if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }
    /// <summary>
    /// Order matters: typeName_ must be set before LayoutHelper is built from it, the settings file
    /// and resource set are handed to the grid before Init, and the event handlers are attached
    /// after Init.
    /// </summary>
    private void InitFDControls()
    {      
      typeName_ = "GENERATOR_TARGET";
      // The layout file depends on the type name, the document's mode, the manager's language code
      // and the session's layouts path.
      layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
      SettingsFile = layoutHelper_.FileName;
      rowCollectionControlGENERATOR_TARGET.ExternalRowEditor = ExternalRowEditor;
      rowCollectionControlGENERATOR_TARGET.SettingsFile = layoutHelper_.FileName;
      rowCollectionControlGENERATOR_TARGET.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETControlOnTab));
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETControlOnTab));
      // Uses guiManager_, rowCollection_, documentControl_, readOnly_ and immediatelySave_ from
      // the base class, so these must be assigned before ShowData runs.
      rowCollectionControlGENERATOR_TARGET.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
      // OnItemSelect reaches the host once, through the handler hooked further down; this
      // handler is kept off the event.
      rowCollectionControlGENERATOR_TARGET.OnItemSelect -= new ActiveItemHandler(Piece_OnItemSelect);
      rowCollectionControlGENERATOR_TARGET.OnAfterSelection += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnAfterSelection);
      rowCollectionControlGENERATOR_TARGET.OnAfterAdd += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnAfterAdd);
      rowCollectionControlGENERATOR_TARGET.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnAfterDelete);
      rowCollectionControlGENERATOR_TARGET.OnAfterEdit += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnAfterEdit);
      rowCollectionControlGENERATOR_TARGET.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnBeforeAdd);
      rowCollectionControlGENERATOR_TARGET.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnBeforeDelete);
      rowCollectionControlGENERATOR_TARGET.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnBeforeEdit);
      rowCollectionControlGENERATOR_TARGET.OnCancelAdd += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnCancelAdd);
      rowCollectionControlGENERATOR_TARGET.OnCancelDelete += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnCancelDelete);
      rowCollectionControlGENERATOR_TARGET.OnCancelEdit += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnCancelEdit);
      rowCollectionControlGENERATOR_TARGET.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnExternalCancelEdit);
      rowCollectionControlGENERATOR_TARGET.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnExternalStartEdit);
      rowCollectionControlGENERATOR_TARGET.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnExternalCancelAdd);
      rowCollectionControlGENERATOR_TARGET.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnExternalStartAdd);
      rowCollectionControlGENERATOR_TARGET.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnExternalCancelView);
      rowCollectionControlGENERATOR_TARGET.OnExternalStartView += new RowEventHandler(this.rowCollectionControlGENERATOR_TARGET_OnExternalStartView);
      rowCollectionControlGENERATOR_TARGET.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlGENERATOR_TARGET_OnAfterRowCollectionSelection);
      rowCollectionControlGENERATOR_TARGET.OnItemSelect += new ActiveItemHandler(rowCollectionControlGENERATOR_TARGET_OnItemSelect);
      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
      // The final switch to the loaded state cannot interleave with other code that locks this
      // same instance.
      lock (this)
      {
        OnEnd_Loading();
      }
    }


    /// <summary>
    /// Forwards like the grid's own item-select handler; InitFDControls only ever removes it from
    /// the grid's event.
    /// </summary>
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Builds a new resource manager on each call; the label text is reapplied only when interface
    /// localization is requested, while the grid always gets the resources and the localize call.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {      
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETControlOnTab));
      if (localizeParameters.LocalizeInterface)
      {
        resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      }        
      rowCollectionControlGENERATOR_TARGET.InterfaceResourceSet = resources;
      rowCollectionControlGENERATOR_TARGET.Localize(localizeParameters);
    }

    #region RowCollectionEvents
    private void rowCollectionControlGENERATOR_TARGET_OnAfterAdd(object sender, RowEventArgument e)
    {
      Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
    {
      Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnAfterEdit(object sender, RowEventArgument e)
    {
      Rise_OnAfterEdit(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
    {
      // The sender is cast to IRowCollectionControl, which throws InvalidCastException if a sender
      // of another type raises this event; the external start and cancel handlers below do the
      // same cast.
      Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnAfterSelection(object sender, RowEventArgument e)
    {
      Rise_OnAfterSelection(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnBeforeAdd(object sender, RowCancelEventArgument e)
    {
      // The grid's own cancel argument object is passed on unchanged, so whatever the base class
      // does with it acts on the argument the grid checks.
      Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnBeforeDelete(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnBeforeEdit(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnCancelAdd(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnCancelDelete(object sender, RowEventArgument e)
    {
      Rise_OnCancelDelete(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnCancelEdit(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnExternalCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnExternalCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnExternalCancelView(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnExternalStartView(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    private void rowCollectionControlGENERATOR_TARGET_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    
    #endregion
    
    #region методы

    #region FinishAdd FinishEdit FinishDelete
    /// <summary>
    /// The host calls these three methods when an add, edit or delete that was handled outside the
    /// grid ends, and the result is handed to the grid to complete or roll back the row.
    /// </summary>
    public override void FinishAdd(IRow row, DialogResult result)
    {
      rowCollectionControlGENERATOR_TARGET.FinishAdd(row, result);            
    }
    
    public override void FinishEdit(IRow row, DialogResult result)
    {
      rowCollectionControlGENERATOR_TARGET.FinishEdit(row, result);            
    }
    
    public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
    {
      rowCollectionControlGENERATOR_TARGET.FinishDelete(rowinfo, result);            
    }
    
    #endregion

    /// <summary>
    /// Only the grid's collection is replaced; the base class's rowCollection_ field is left as it
    /// was.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      rowCollectionControlGENERATOR_TARGET.ChangeRowCollection(rowCollection);
    }
    
    #endregion

    #region элементы формы, используемые в редакторе кода

    /// <summary>
    /// Dispose releases it only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // When called from a finalizer (disposing false), managed members are not touched and only
      // the base class cleanup runs.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETControlOnTab));
      this.rowCollectionControlGENERATOR_TARGET = new RowCollectionControl(this.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlGENERATOR_TARGET
      // 
      resources.ApplyResources(this.rowCollectionControlGENERATOR_TARGET, "rowCollectionControlGENERATOR_TARGET");
      this.rowCollectionControlGENERATOR_TARGET.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlGENERATOR_TARGET.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlGENERATOR_TARGET.Name = "rowCollectionControlGENERATOR_TARGET";
      this.rowCollectionControlGENERATOR_TARGET.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlGENERATOR_TARGET.TabIndex = 1;
      this.rowCollectionControlGENERATOR_TARGET.Visible = false;
      this.rowCollectionControlGENERATOR_TARGET.ShowEditPanel = false;
      this.rowCollectionControlGENERATOR_TARGET.ExternalRowEditor = true;
      this.rowCollectionControlGENERATOR_TARGET.RowLoadStyle = true;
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
      // GENERATOR_TARGETControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlGENERATOR_TARGET);
      this.Name = "GENERATOR_TARGET";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  } //class 
}
