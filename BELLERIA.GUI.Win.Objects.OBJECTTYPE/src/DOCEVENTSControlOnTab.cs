/*
 * Hosts one row collection grid on a tab together with a loading label, and puts off the costly
 * setup of that grid until ShowData is called. ShowData either runs InitFDControls directly or
 * starts a BackgroundWorker that copies the interface culture and hands InitFDControls back to the
 * UI thread. InitFDControls builds the layout settings file, initialises the grid with the base
 * class state, subscribes to its events and localizes it. OnEnd_Loading then swaps the label for
 * the grid and sets loaded_. After that, the grid's add, edit, delete, selection, external editor
 * and language events are relayed through the base class Rise_ methods, and Finish calls from
 * outside are passed down to the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Resources;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE {
  /// <summary>
  /// The inner grid does the row work; this class adds deferred loading and relays the grid's
  /// events, so listeners attached to this control receive them.
  /// </summary>
  public class DOCEVENTSControlOnTab : RowCollectionControlBase {

    /// <summary>
    /// Passes a null manager and document control, so the main constructor takes its disabled
    /// branch and no localization runs.
    /// </summary>
    public DOCEVENTSControlOnTab() : 
			this(null, null){
    }

    /// <summary>
    /// Delegate type used to marshal InitFDControls and OnEnd_Loading to the UI thread through
    /// Invoke.
    /// </summary>
    public delegate void OnEndHandler();
	
    /// <summary>
    /// Created at most once, by ShowData(false); while it is non-null, later asynchronous ShowData
    /// calls start nothing new.
    /// </summary>
    private BackgroundWorker init_worker = null;

    /// <summary>
    /// Set by InitFDControls; it supplies the settings file name for both this control and the
    /// grid.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null;

    /// <summary>
    /// indicates whether the control was loaded
    /// </summary>
    private bool loaded_ = false;

    /// <summary>
    /// Disposed in Dispose only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// constructor
    /// </summary>
    public DOCEVENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager) {

      // InitFDControls later reads its Mode, so ShowData needs a non-null document control.
      documentControl_ = documentControl;

      InitializeComponent();

      // Event wiring and localization happen only at run time with a manager; the parameterless
      // constructor skips them.
      if (!DesignMode && manager != null) {
        // I insert it for events
        rowCollectionControlDOCEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
        this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
      } else if (manager == null) { 
        // Without a manager the grid is made visible but disabled, which replaces the hidden state
        // set by InitializeComponent.
        rowCollectionControlDOCEVENTS.Enabled = false;
        rowCollectionControlDOCEVENTS.Visible = true;
      }
    }

    /// <summary>
    /// Relays a language change from the grid to this control's own listeners and keeps the grid as
    /// sender.
    /// </summary>
    private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);  
    }

    /// <summary>
    /// indicates whether the control was loaded
    /// </summary>
    public bool Loaded {
      get { return loaded_; }
    }

    /// <summary>
    /// Loads RowCollection and binds controls
    /// </summary>
    /// <remarks>
    /// This is the heaviest part of init. That's why it's called from ShowData
    /// outside the  constructor.
    /// </remarks>     
    public void ShowData() {
      // Defaults to synchronous loading.
      ShowData(true);
    }

    /// <summary>
    /// Does nothing once loaded_ is true. With synchronized true the whole setup finishes before
    /// this returns; with false it returns at once and loaded_ becomes true later, so callers
    /// should check Loaded rather than assume the grid is ready.
    /// </summary>
    public void ShowData(Boolean synchronized) {
      if (loaded_) return;

        if (synchronized) {
        InitFDControls();
      } else {
        if (init_worker == null) {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerAsync();
        }
      }
    }

    private void init_worker_DoWork(object sender, DoWorkEventArgs e) {
      // BackgroundWorker threads do not inherit the UI thread's culture, so the interface culture
      // is copied here. InitFDControls configures and localizes controls, so it is marshalled
      // to the UI thread through Invoke once the control has a window handle.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      // Invoke blocks the worker until InitFDControls has returned on the UI thread.
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    /// <summary>
    /// When called off the UI thread it re-invokes itself there and waits for that call to finish.
    /// </summary>
    private void OnEnd_Loading() {
        if (InvokeRequired) {
          OnEndHandler invoke_handler = new OnEndHandler(OnEnd_Loading);
          Invoke(invoke_handler, new object[] { }); 
      } else { 
      labelProcessInfo.Visible = false;
        rowCollectionControlDOCEVENTS.Visible = true;

      // Set only after the grid has been made visible, so a true Loaded means the grid is set up
      // and shown.
      loaded_ = true;
      Refresh();
        // If this control already had focus while loading, listeners are told now that it is the
        // active item.
        if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// initializes all the BELLERIA controls once we have all the information needed
    /// </summary>
    private void InitFDControls() {  

      // Type name used as the layout key for LayoutHelper.
      typeName_ = "DOCEVENTS";

      // The layout file depends on the document mode, the system language code and the session's
      // layout path, so manager_ and documentControl_ must both be non-null here.
      layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
      this.SettingsFile = layoutHelper_.FileName;

      // Copies this control's ExternalRowEditor setting to the grid, replacing the true set in
      // InitializeComponent.
      rowCollectionControlDOCEVENTS.ExternalRowEditor = ExternalRowEditor;

      rowCollectionControlDOCEVENTS.SettingsFile = layoutHelper_.FileName;
      rowCollectionControlDOCEVENTS.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(DOCEVENTSControlOnTab));
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCEVENTSControlOnTab));

      // Hands the grid the base class state as it stands at this moment, so the row collection,
      // read-only and immediate-save values must be set before ShowData; a different collection
      // later goes through ChangeRowCollection.
      rowCollectionControlDOCEVENTS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

      // RowControl events
      rowCollectionControlDOCEVENTS.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      // Each handler below forwards the grid's event to the matching Rise_ method of the base
      // class and passes the same argument object on.
      rowCollectionControlDOCEVENTS.OnAfterSelection += new RowEventHandler(rowCollectionControlDOCEVENTS_OnAfterSelection);
      rowCollectionControlDOCEVENTS.OnAfterAdd += new RowEventHandler(rowCollectionControlDOCEVENTS_OnAfterAdd);
      rowCollectionControlDOCEVENTS.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlDOCEVENTS_OnAfterDelete);
      rowCollectionControlDOCEVENTS.OnAfterEdit += new RowEventHandler(rowCollectionControlDOCEVENTS_OnAfterEdit);

      rowCollectionControlDOCEVENTS.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlDOCEVENTS_OnBeforeAdd);
      rowCollectionControlDOCEVENTS.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlDOCEVENTS_OnBeforeDelete);
      rowCollectionControlDOCEVENTS.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlDOCEVENTS_OnBeforeEdit);

      rowCollectionControlDOCEVENTS.OnCancelAdd += new RowEventHandler(rowCollectionControlDOCEVENTS_OnCancelAdd);
      rowCollectionControlDOCEVENTS.OnCancelDelete += new RowEventHandler(rowCollectionControlDOCEVENTS_OnCancelDelete);
      rowCollectionControlDOCEVENTS.OnCancelEdit += new RowEventHandler(rowCollectionControlDOCEVENTS_OnCancelEdit);

      // Events for he inclusion of external editor
      rowCollectionControlDOCEVENTS.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlDOCEVENTS_OnExternalCancelEdit); 
      // External editor events also pass the grid, cast to IRowCollectionControl, so listeners
      // know which collection control started or cancelled the external add, edit or view.
      rowCollectionControlDOCEVENTS.OnExternalStartEdit += new RowEventHandler(rowCollectionControlDOCEVENTS_OnExternalStartEdit);

      rowCollectionControlDOCEVENTS.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlDOCEVENTS_OnExternalCancelAdd);
      rowCollectionControlDOCEVENTS.OnExternalStartAdd += new RowEventHandler(rowCollectionControlDOCEVENTS_OnExternalStartAdd);

      rowCollectionControlDOCEVENTS.OnExternalCancelView += new RowEventHandler(rowCollectionControlDOCEVENTS_OnExternalCancelView);
      rowCollectionControlDOCEVENTS.OnExternalStartView += new RowEventHandler(rowCollectionControlDOCEVENTS_OnExternalStartView);

      rowCollectionControlDOCEVENTS.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlDOCEVENTS_OnAfterRowCollectionSelection);

      rowCollectionControlDOCEVENTS.OnItemSelect += new ActiveItemHandler(rowCollectionControlDOCEVENTS_OnItemSelect);
      rowCollectionControlDOCEVENTS.OnLanguageChanged += new LanguageChanged(rowCollectionControlDOCEVENTS_OnLanguageChanged);
      // Localizes only after all handlers are attached, using the manager's multi-language
      // setting.
      this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

      // Holds the lock on this control while the loaded state is switched.
      lock (this) {
        OnEnd_Loading();
      }
    }

    private void Piece_OnItemSelect(object sender, ActiveItemArgument e) {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Reapplies the loading label's text only when the interface is being localized. It always
    /// gives the grid a fresh resource manager and the same parameters, so the grid is localized on
    /// every call.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters) {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCEVENTSControlOnTab));

      if (localizeParameters.LocalizeInterface)
      {
          resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo"); // $NON-NLS-1$ 
      }
      rowCollectionControlDOCEVENTS.InterfaceResourceSet = resources;
      rowCollectionControlDOCEVENTS.Localize(localizeParameters);
    }

    private void rowCollectionControlDOCEVENTS_OnAfterAdd(object sender, RowEventArgument e) {
      Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlDOCEVENTS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e) {
      Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlDOCEVENTS_OnAfterEdit(object sender, RowEventArgument e) {
      Rise_OnAfterEdit(e);
    }

    /// <summary>
    /// A sender that is not an IRowCollectionControl would make this cast throw
    /// InvalidCastException.
    /// </summary>
    private void rowCollectionControlDOCEVENTS_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e) {
      Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCEVENTS_OnAfterSelection(object sender, RowEventArgument e) {
      Rise_OnAfterSelection(e);
    }

    private void rowCollectionControlDOCEVENTS_OnBeforeAdd(object sender, RowCancelEventArgument e) {
      Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlDOCEVENTS_OnBeforeDelete(object sender, RowCancelEventArgument e) {
      Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlDOCEVENTS_OnBeforeEdit(object sender, RowCancelEventArgument e) {
      Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlDOCEVENTS_OnCancelAdd(object sender, RowEventArgument e) {
      Rise_OnCancelAdd(e);  
    }

    private void rowCollectionControlDOCEVENTS_OnCancelDelete(object sender, RowEventArgument e) {
      Rise_OnCancelDelete(e); 
    }

    private void rowCollectionControlDOCEVENTS_OnCancelEdit(object sender, RowEventArgument e) {
      Rise_OnCancelEdit(e); 
    }

    private void rowCollectionControlDOCEVENTS_OnExternalCancelAdd(object sender, RowEventArgument e) {
    Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCEVENTS_OnExternalCancelEdit(object sender, RowEventArgument e) {
    Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCEVENTS_OnExternalCancelView(object sender, RowEventArgument e) {
    Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCEVENTS_OnExternalStartAdd(object sender,  RowEventArgument e) {
    Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCEVENTS_OnExternalStartEdit(object sender, RowEventArgument e) {
    Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCEVENTS_OnExternalStartView(object sender, RowEventArgument e) {
    Rise_OnExternalStartView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCEVENTS_OnItemSelect(object sender, ActiveItemArgument e) {
    Rise_OnItemSelect(e);
    }

    private void rowCollectionControlDOCEVENTS_OnLanguageChanged(object sender, LanguageChangedArgument e) {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Complete row addition
    /// </summary>
    /// <param name="result">The result of the addition operation (accept or cancel)</param>
    public override void FinishAdd(IRow row, DialogResult result) {
      // Completion is handled entirely by the grid; this control keeps no state of its own about
      // the pending row.
      rowCollectionControlDOCEVENTS.FinishAdd(row, result);
    }

    /// <summary>
    /// The edition is completed
    /// </summary>
    /// <param name="result">The result of the edition operation (accept or cancel)</param>
    public override void FinishEdit(IRow row, DialogResult result) {
      // Same pattern as FinishAdd: the grid alone applies the accept or cancel result.
      rowCollectionControlDOCEVENTS.FinishEdit(row, result);
    }

    /// <summary>
    /// Complete the deletion of a row
    /// </summary>
    /// <param name="result">The result of the delete operation (accept or cancel)</param>
    public override void FinishDelete(IRowInfo rowinfo, DialogResult result) {
      // Receives row info rather than the row, matching the grid's delete completion.
      rowCollectionControlDOCEVENTS.FinishDelete(rowinfo, result);
    }

    public override void ChangeRowCollection(IRowCollection rowCollection) {
      // Only the grid receives the new collection; this method does not update rowCollection_ in
      // the base class.
      rowCollectionControlDOCEVENTS.ChangeRowCollection(rowCollection);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      // components is disposed only on an explicit dispose; base.Dispose then disposes the child
      // controls, including the grid and the label.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCEVENTSControlOnTab));
      this.rowCollectionControlDOCEVENTS = new RowCollectionControl(this.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlDOCEVENTS
      // 
      resources.ApplyResources(this.rowCollectionControlDOCEVENTS, "rowCollectionControlDOCEVENTS");
      this.rowCollectionControlDOCEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlDOCEVENTS.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlDOCEVENTS.Name = "rowCollectionControlDOCEVENTS";
      this.rowCollectionControlDOCEVENTS.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlDOCEVENTS.TabIndex = 1;
      this.rowCollectionControlDOCEVENTS.Visible = false;
      this.rowCollectionControlDOCEVENTS.ShowEditPanel = false;
      this.rowCollectionControlDOCEVENTS.ExternalRowEditor = true;
      this.rowCollectionControlDOCEVENTS.RowLoadStyle = true;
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
      // DOCEVENTSControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlDOCEVENTS);
      this.Name = "DOCEVENTS";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();
	}

    /// <summary>
    /// Shows the loading text until OnEnd_Loading hides it.
    /// </summary>
    private System.Windows.Forms.Label labelProcessInfo;

	/// <summary>
	/// Starts hidden, with the external row editor on and the edit panel off; OnEnd_Loading or the
	/// null-manager branch of the constructor makes it visible.
	/// </summary>
	private RowCollectionControl rowCollectionControlDOCEVENTS;
	#endregion
  }
}
