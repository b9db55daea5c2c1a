/*
 * Hosts a tree view of PART rows on a tab and stands in for it toward the rest of the screen.
 * ShowData runs InitFDControls either inline or once on a BackgroundWorker. That method loads the
 * grid layout settings, passes the row collection and edit flags to the tree, and subscribes to
 * the tree's events. Each handler forwards an event through the matching Rise_ method of the base
 * class, and the Finish and ChangeRowCollection calls pass straight down to the tree. A "loading"
 * label shows until OnEnd_Loading swaps it for the tree and sets Loaded.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  public class PARTControlOnTab : RowCollectionControlBase
  {
    /// <summary>
    /// Built in InitFDControls from the grid layout type, the type name, the document mode, the
    /// language code and the layout path; its FileName becomes the settings file for both this
    /// control and the tree.
    /// </summary>
    protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
    /// <summary>
    /// Stays null until the first unsynchronized ShowData call, so at most one worker is ever
    /// created.
    /// </summary>
    private BackgroundWorker init_worker = null;
    /// <summary>
    /// Set only by OnEnd_Loading on the UI thread, so it turns true only after InitFDControls has
    /// run to its end.
    /// </summary>
    private bool loaded_ = false;
    private TreeCollectionControl treeCollectionControlPART;
    private Label labelProcessInfo;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Passes null for both arguments, so the manager check in the other constructor is skipped.
    /// </summary>
    public PARTControlOnTab() : this(null, null) { }

    public PARTControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) : base( guiObjectManager)
    {
      // Stored before InitializeComponent because InitFDControls later reads its Mode when it
      // builds the layout helper.
      documentControl_ = documentControl;
			InitializeComponent();
			if( guiObjectManager != null)
        this.treeCollectionControlPART.Visible = true;
    }

    public bool Loaded
    {
      get { return loaded_;}
    }

    public void ShowData() { this.ShowData(true);}

    /// <summary>
    /// Does nothing once loaded. With synchronized true it initializes on the calling thread;
    /// otherwise it starts a background initialization, but only if no worker has been created yet.
    /// </summary>
    public void ShowData(bool synchronized) 
    {
      if( ! loaded_)
        if( synchronized)
          InitFDControls();
        else 
          if( init_worker == null)
          {
            init_worker = new BackgroundWorker();
            init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerAsync();
          }
    }

    /// <summary>
    /// Runs on a thread-pool thread, which does not take the UI thread's culture.
    /// </summary>
    private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // The culture is set on this thread before initialization so that resource lookups and the
      // Localize call in InitFDControls use the interface culture.
      System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

      this.InitFDControls();
    }

    public delegate void OnEndHandler();

    /// <summary>
    /// Can be reached from the worker thread, since InitFDControls calls it at its end.
    /// </summary>
    private void OnEnd_Loading()
    {
      // From a non-UI thread it calls itself again through Invoke. Invoke blocks until the UI
      // thread has run the else branch, so the control changes below always happen on the UI
      // thread.
      if(this.InvokeRequired)
      {
        OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
        this.Invoke(handler, new object [] {});
      }
      else
      {
        // The label is placed in front of the tree, so hiding it uncovers the tree.
        this.labelProcessInfo.Visible = false;
        this.treeCollectionControlPART.Visible = true;
        this.loaded_ = true;
        this.Refresh();
      }
    }

    /// <summary>
    /// Must run after the base fields for the manager, row collection, read-only and immediate-save
    /// flags are set, because it passes them to the tree's Init.
    /// </summary>
    private void InitFDControls() 
    {
      this.typeName_ = "PART";
      this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, this.typeName_, this.documentControl_.Mode,
        this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
      this.SettingsFile = this.layoutHelper_.FileName;
      // The tree's external editor flag is taken from this control's own ExternalRowEditor,
      // replacing the value set in the designer.
      this.treeCollectionControlPART.ExternalRowEditor = this.ExternalRowEditor;
      this.treeCollectionControlPART.SettingsFile = this.layoutHelper_.FileName;

      // Resources are looked up under this control's type, so the tree shows the strings kept for
      // PARTControlOnTab.
      this.treeCollectionControlPART.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof( PARTControlOnTab));
			this.treeCollectionControlPART.Init(this.guiManager_, this.rowCollection_, this.documentControl_,
        this.readOnly_, this.immediatelySave_);

      this.treeCollectionControlPART.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnAfterSelection);
      this.treeCollectionControlPART.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnAfterAdd);
      this.treeCollectionControlPART.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(treeCollectionControlPART_OnAfterDelete);
      this.treeCollectionControlPART.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnAfterEdit);
      this.treeCollectionControlPART.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(treeCollectionControlPART_OnBeforeAdd);
      this.treeCollectionControlPART.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(treeCollectionControlPART_OnBeforeEdit);
      this.treeCollectionControlPART.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnCancelAdd);
      this.treeCollectionControlPART.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnCancelDelete);
      this.treeCollectionControlPART.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnCancelEdit);
      this.treeCollectionControlPART.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnExternalCancelEdit);
      this.treeCollectionControlPART.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnExternalStartEdit);
      this.treeCollectionControlPART.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnExternalCancelAdd);
      this.treeCollectionControlPART.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnExternalStartAdd);
      this.treeCollectionControlPART.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnExternalCancelView);
      this.treeCollectionControlPART.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(treeCollectionControlPART_OnExternalStartView);
      this.treeCollectionControlPART.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(
        treeCollectionControlPART_OnAfterRowCollectionSelection);
      // InitializeComponent already attached this handler. Removing it first and then adding it
      // again leaves exactly one subscription, so each item selection is raised only once.
      this.treeCollectionControlPART.OnItemSelect -= new BELLERIA.GUI.GUIEvents.ActiveItemHandler( treeCollectionControlPART_OnItemSelect);
      this.treeCollectionControlPART.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler( treeCollectionControlPART_OnItemSelect);
      this.treeCollectionControlPART.OnLanguageChanged += new LanguageChanged(treeCollectionControlPART_OnLanguageChanged);

      // 14.02.06 - да го локализирам веднага след създаването
      this.Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

      // Called last so the label is hidden and Loaded turns true only after every subscription and
      // the localization are in place.
      this.OnEnd_Loading();
    }

    private void treeCollectionControlPART_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      DialogResult result = DialogResult.No;

      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PARTControlOnTab));
      string msg = resources.GetString("DIALOG_DELETE_TEXT");
      string caption = resources.GetString("DIALOG_DELETE_CAPTION");
      
      result = System.Windows.Forms.MessageBox.Show(msg, caption,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      
      e.Cancel = (result == DialogResult.No);
    }

    /// <summary>
    /// Relays the tree's active-item selection to this control's own subscribers.
    /// </summary>
    private void treeCollectionControlPART_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      this.Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Acts only when the interface is being localized. It gives the tree a fresh resource manager
    /// for this type and then has it localize itself with the same parameters.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      if( localizeParameters.LocalizeInterface)
      {
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PARTControlOnTab));
				this.treeCollectionControlPART.InterfaceResourceSet = resources;

        this.treeCollectionControlPART.Localize( localizeParameters);
      }
    }

    /// <summary>
    /// This and the handlers below pass each tree event unchanged to the matching base-class Rise_
    /// method, so listeners subscribe to this control rather than to the tree.
    /// </summary>
    private void treeCollectionControlPART_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnAfterAdd(e);
    }

    private void treeCollectionControlPART_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
    {
      this.Rise_OnAfterDelete(e);
    }

    private void treeCollectionControlPART_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnAfterEdit(e);
    }

    private void treeCollectionControlPART_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
    {
      // The "as" cast yields null if the sender does not implement IRowCollectionControl, and that
      // null is then passed on.
      this.Rise_OnAfterRowCollectionSelection(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void treeCollectionControlPART_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnAfterSelection(e);
    }

    private void treeCollectionControlPART_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      this.Rise_OnBeforeAdd(e);
    }

    private void treeCollectionControlPART_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      this.Rise_OnBeforeEdit(e);
    }

    private void treeCollectionControlPART_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnCancelAdd(e);
    }

    private void treeCollectionControlPART_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnCancelDelete(e);
    }

    private void treeCollectionControlPART_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnCancelEdit(e);
    }

    private void treeCollectionControlPART_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // The external start and cancel events also name the sending collection control, so
      // listeners can tell which control opened or closed the outside editor.
      this.Rise_OnExternalCancelAdd(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void treeCollectionControlPART_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnExternalCancelEdit(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void treeCollectionControlPART_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnExternalCancelView(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void treeCollectionControlPART_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnExternalStartAdd(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void treeCollectionControlPART_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnExternalStartEdit(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void treeCollectionControlPART_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      this.Rise_OnExternalStartView(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }
    
    private void treeCollectionControlPART_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// The add ends in the tree, which owns the pending row. This and the two methods below report
    /// an outside editor's dialog result back to it.
    /// </summary>
    public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
    {
      this.treeCollectionControlPART.FinishAdd(row, result);
    }

    public override void FinishEdit(IRow row, System.Windows.Forms.DialogResult result)
    {
      this.treeCollectionControlPART.FinishEdit(row, result);
    }

    /// <summary>
    /// Takes row info rather than a row, matching the argument type of the OnAfterDelete event.
    /// </summary>
    public override void FinishDelete( IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
    {
      this.treeCollectionControlPART.FinishDelete( rowinfo, result);
    }

    /// <summary>
    /// Only the tree gets the new collection. The base field that was passed to Init in
    /// InitFDControls is left as it was.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
	{
      this.treeCollectionControlPART.ChangeRowCollection(rowCollection);
	}

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Container components are disposed only on an explicit Dispose, not on finalization; the
      // base class disposes the child controls.
      if( disposing )
      {
				if(components != null)
					components.Dispose();
      }
      base.Dispose( disposing );
    }

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
			this.treeCollectionControlPART = new TreeCollectionControl();
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// treeCollectionControlPART
			// 
			this.treeCollectionControlPART.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeCollectionControlPART.Location = new System.Drawing.Point(0, 0);
			this.treeCollectionControlPART.Name = "treeCollectionControlPART";
			this.treeCollectionControlPART.ShowEditPanel = false;
			this.treeCollectionControlPART.ExternalRowEditor = true;
			this.treeCollectionControlPART.Size = new System.Drawing.Size(526, 241);
			this.treeCollectionControlPART.TabIndex = 0;
			this.treeCollectionControlPART.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.treeCollectionControlPART_OnItemSelect);
			// 
			// labelProcessInfo
			// 
			this.labelProcessInfo.AutoSize = true;
			this.labelProcessInfo.Location = new System.Drawing.Point(20, 15);
			this.labelProcessInfo.Name = "labelProcessInfo";
			this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
			this.labelProcessInfo.TabIndex = 4;
			this.labelProcessInfo.Text = Resource.MESSAGE_LOADING;
            // 
            // PARTControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.treeCollectionControlPART);
			this.Name = "PARTControlOnTab";
			this.Size = new System.Drawing.Size(526, 241);
			this.ResumeLayout(false);
			this.PerformLayout();
	}
	#endregion
    #endregion


	}
}
