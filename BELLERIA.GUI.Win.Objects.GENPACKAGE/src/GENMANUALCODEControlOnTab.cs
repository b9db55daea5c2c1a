/*
 * Hosts a grid of GENMANUALCODE rows on a tab and shows a loading label until the grid is set up.
 * ShowData runs the setup either on the calling thread or on a BackgroundWorker. The setup builds
 * the grid's layout file, initialises the inner RowCollectionControl with the base class's
 * collection and flags, and subscribes to its events. Most of those events are passed straight up
 * through the base class's Rise_ methods, so outside code listens to this tab and not to the inner
 * grid. OnEnd_Loading always runs on the UI thread; it swaps the label for the grid and sets
 * Loaded.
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
  /// Summary description for GENMANUALCODEControlOnTab.
  /// </summary>
  public class GENMANUALCODEControlOnTab : RowCollectionControlBase    
  {
    /// <summary>
    /// Inner grid that does the actual row display and editing; it stays hidden until loading
    /// finishes.
    /// </summary>
    private RowCollectionControl rowCollectionControlGENMANUALCODE;
    /// <summary>
    /// Label shown while the grid is loading; OnEnd_Loading hides it.
    /// </summary>
    private System.Windows.Forms.Label labelProcessInfo;

    /// <summary>
    /// Parameterless constructor used by the designer; with a null manager the constructor below
    /// disables the grid.
    /// </summary>
    public GENMANUALCODEControlOnTab() : this(null, null)
    {
    }

    /// <summary>
    /// Created by the first asynchronous ShowData call and never reset, so later asynchronous calls
    /// do not start a second load.
    /// </summary>
    private BackgroundWorker init_worker = null;
    /// <summary>
    /// Built in InitFDControls; its FileName becomes the settings file for both this control and
    /// the grid.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null; 
    /// <summary>
    /// documentControl_ is assigned before InitializeComponent so it is already set when the later
    /// setup reads documentControl_.Mode.
    /// </summary>
    public GENMANUALCODEControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
    {
            // Required for Windows.Forms Class Composition Designer support
      documentControl_ = documentControl;
      InitializeComponent();
      // In design mode with a manager, neither branch runs: no language subscription and no
      // localisation.
      if (!DesignMode && manager != null)
      {        
        // Lets a language switch inside the grid reach this control's own listeners.
        rowCollectionControlGENMANUALCODE.OnLanguageChanged += new LanguageChanged(this.rowControl_OnLanguageChanged);
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
      }
      else if (manager == null)
      {
        // Without a manager the grid cannot be initialised, so it is shown but disabled instead of
        // left hidden.
        rowCollectionControlGENMANUALCODE.Enabled = false;
        rowCollectionControlGENMANUALCODE.Visible = true;
      }
    }
    private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    
       
    /// <summary>
    /// Set only by OnEnd_Loading, after setup has finished on the UI thread.
    /// </summary>
    private bool loaded_ = false;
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
    /// When synchronized is true, the setup blocks the caller. When it is false, it runs on a
    /// worker thread and the result reaches the UI through OnEnd_Loading.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      // Once loading has finished, every later call does nothing, in either mode.
      if (loaded_) return;
      if (synchronized)
      {
        InitFDControls();
      }
      else
      {
        // While the first worker is still running, another asynchronous call is ignored because
        // init_worker is already set.
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerAsync();
        }
      }
    }

    /// <summary>
    /// The worker thread does not use the UI thread's culture. The three assignments below switch
    /// it to the manager's interface culture so that the resource lookups during setup use the
    /// interface language.
    /// </summary>
    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
      InitFDControls();
    }

    /// <summary>
    /// Delegate matching OnEnd_Loading so that the method can pass itself to Invoke.
    /// </summary>
    public delegate void OnEndHandler();
    /// <summary>
    /// Final step of loading; it may be reached from the worker thread.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        // Invoke is synchronous: the calling thread waits until the UI thread has run this method
        // again, and that second run takes the else branch.
        this.Invoke(new OnEndHandler(this.OnEnd_Loading), new object[] { });
      }
      else
      {
        // The label and the grid occupy the same area, so one is hidden as the other is shown.
        labelProcessInfo.Visible = false;
        rowCollectionControlGENMANUALCODE.Visible = true;

        loaded_ = true;
        this.Refresh();
        // If the tab already has focus, it announces itself as the active row-collection control,
        // since the focus change came before the grid was ready.
        if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }
    /// <summary>
    /// Set-up routine shared by both ShowData modes; OnEnd_Loading runs at its end.
    /// </summary>
    private void InitFDControls()
    {      
      // typeName_ goes into LayoutHelper together with the document mode, the language code and
      // the layouts path, so each mode and language combination gets its own grid layout file.
      typeName_ = "GENMANUALCODE";
      layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
      SettingsFile = layoutHelper_.FileName;
      // The external-editor setting is taken from this control (its base) and passes it down,
      // overriding the true value set in InitializeComponent.
      rowCollectionControlGENMANUALCODE.ExternalRowEditor = ExternalRowEditor;
      rowCollectionControlGENMANUALCODE.SettingsFile = layoutHelper_.FileName;
      rowCollectionControlGENMANUALCODE.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENMANUALCODEControlOnTab));
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENMANUALCODEControlOnTab));
      // The grid receives the row collection, GUI manager, document control and the read-only and
      // immediate-save flags held by the base class.
      rowCollectionControlGENMANUALCODE.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
      // Each subscription below routes one grid event to a handler in the RowCollectionEvents
      // region, which raises the same event from this control.
      rowCollectionControlGENMANUALCODE.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      rowCollectionControlGENMANUALCODE.OnAfterSelection += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnAfterSelection);
      rowCollectionControlGENMANUALCODE.OnAfterAdd += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnAfterAdd);
      rowCollectionControlGENMANUALCODE.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlGENMANUALCODE_OnAfterDelete);
      rowCollectionControlGENMANUALCODE.OnAfterEdit += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnAfterEdit);
      rowCollectionControlGENMANUALCODE.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlGENMANUALCODE_OnBeforeAdd);
      rowCollectionControlGENMANUALCODE.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlGENMANUALCODE_OnBeforeDelete);
      rowCollectionControlGENMANUALCODE.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlGENMANUALCODE_OnBeforeEdit);
      rowCollectionControlGENMANUALCODE.OnCancelAdd += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnCancelAdd);
      rowCollectionControlGENMANUALCODE.OnCancelDelete += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnCancelDelete);
      rowCollectionControlGENMANUALCODE.OnCancelEdit += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnCancelEdit);
      rowCollectionControlGENMANUALCODE.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnExternalCancelEdit);
      rowCollectionControlGENMANUALCODE.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnExternalStartEdit);
      rowCollectionControlGENMANUALCODE.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnExternalCancelAdd);
      rowCollectionControlGENMANUALCODE.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnExternalStartAdd);
      rowCollectionControlGENMANUALCODE.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnExternalCancelView);
      rowCollectionControlGENMANUALCODE.OnExternalStartView += new RowEventHandler(this.rowCollectionControlGENMANUALCODE_OnExternalStartView);
      rowCollectionControlGENMANUALCODE.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlGENMANUALCODE_OnAfterRowCollectionSelection);
      // Localises again, now passing the manager's multi-language setting, which the constructor
      // call did not pass.
      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
      lock (this)
      {
        OnEnd_Loading();
      }
    }


    /// <summary>
    /// Re-raises the grid's item selection as this control's own.
    /// </summary>
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Called through the base Localize. The label text is reapplied only when interface
    /// localisation is requested, but the grid always receives fresh resources and is localised.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {      
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENMANUALCODEControlOnTab));
      if (localizeParameters.LocalizeInterface)
      {
        resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      }        
      rowCollectionControlGENMANUALCODE.InterfaceResourceSet = resources;
      rowCollectionControlGENMANUALCODE.Localize(localizeParameters);
    }

    #region RowCollectionEvents
    private void rowCollectionControlGENMANUALCODE_OnAfterAdd(object sender, RowEventArgument e)
    {
      Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
    {
      Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnAfterEdit(object sender, RowEventArgument e)
    {
      Rise_OnAfterEdit(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
    {
      // The sender is the inner grid, and it is passed on as the control the selection came from.
      Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENMANUALCODE_OnAfterSelection(object sender, RowEventArgument e)
    {
      Rise_OnAfterSelection(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnBeforeAdd(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnBeforeDelete(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnBeforeEdit(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnCancelAdd(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnCancelDelete(object sender, RowEventArgument e)
    {
      Rise_OnCancelDelete(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnCancelEdit(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnExternalCancelAdd(object sender, RowEventArgument e)
    {
      // External-editor events pass the inner grid as the source, so a listener can later call
      // FinishAdd, FinishEdit or FinishDelete with the row and the dialog result.
      Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENMANUALCODE_OnExternalCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENMANUALCODE_OnExternalCancelView(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENMANUALCODE_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENMANUALCODE_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENMANUALCODE_OnExternalStartView(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlGENMANUALCODE_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    private void rowCollectionControlGENMANUALCODE_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    
    #endregion
    
    #region методы

    #region FinishAdd FinishEdit FinishDelete
    /// <summary>
    /// An external editor calls this when it closes; the dialog result tells the grid whether to
    /// commit or discard the pending add.
    /// </summary>
    public override void FinishAdd(IRow row, DialogResult result)
    {
      rowCollectionControlGENMANUALCODE.FinishAdd(row, result);            
    }
    
    public override void FinishEdit(IRow row, DialogResult result)
    {
      rowCollectionControlGENMANUALCODE.FinishEdit(row, result);            
    }
    
    public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
    {
      rowCollectionControlGENMANUALCODE.FinishDelete(rowinfo, result);            
    }
    
    #endregion

    /// <summary>
    /// Replaces the grid's data source without going through InitFDControls again.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      rowCollectionControlGENMANUALCODE.ChangeRowCollection(rowCollection);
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
      // components is disposed only on explicit disposal, not from a finalizer; the base class
      // then releases its own resources.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENMANUALCODEControlOnTab));
      this.rowCollectionControlGENMANUALCODE = new RowCollectionControl(this.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlGENMANUALCODE
      // 
      resources.ApplyResources(this.rowCollectionControlGENMANUALCODE, "rowCollectionControlGENMANUALCODE");
      this.rowCollectionControlGENMANUALCODE.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlGENMANUALCODE.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlGENMANUALCODE.Name = "rowCollectionControlGENMANUALCODE";
      this.rowCollectionControlGENMANUALCODE.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlGENMANUALCODE.TabIndex = 1;
      this.rowCollectionControlGENMANUALCODE.Visible = false;
      this.rowCollectionControlGENMANUALCODE.ShowEditPanel = false;
      this.rowCollectionControlGENMANUALCODE.ExternalRowEditor = true;
      this.rowCollectionControlGENMANUALCODE.RowLoadStyle = true;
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
      // GENMANUALCODEControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlGENMANUALCODE);
      this.Name = "GENMANUALCODE";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  } //class 
}
