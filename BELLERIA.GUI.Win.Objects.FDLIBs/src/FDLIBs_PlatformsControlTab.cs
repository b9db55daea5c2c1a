/*
 * A WinForms row-collection control that shows a list of FDLIBs_Platforms rows and, when that list
 * asks for an external add, edit or view, hides it and shows a tab page holding a single-row
 * editor. Child controls are built once, and only when not in design mode and a GUI object manager
 * is given. ShowData then initialises on the calling thread or on a BackgroundWorker: it reads
 * permissions, sets the layout file path, initialises the list and hooks its events, and marks the
 * control loaded on the UI thread. The row editor is set up on the first add, edit or view and
 * reused for later ones. Its save and close events report back to the list and switch the view
 * back.
 */
using System.ComponentModel;
using System.Drawing;
using System;
using System.Windows.Forms;

using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDLIBs 
{ 
  public class FDLIBs_PlatformsControlTab : RowCollectionControlBase
  {  
    /// <summary>
    /// The list view, shown by default; hidden while the row editor tab is in use.
    /// </summary>
    private FDLIBs_PlatformsControlOnTab FDLIBs_PlatformsControl;
    /// <summary>
    /// Holds the single-row editor page; visible only between a start-add/edit/view event and the
    /// editor's close.
    /// </summary>
    private TabControl tabControlMain;
    private TabPage tabPageFDLIBs_PlatformsControl;
    private FDLIBs_PlatformsRowControl FDLIBs_PlatformsRowControl_onTab;

    public FDLIBs_PlatformsControlTab()
      : this(null, null)
    {
    }

    /// <summary>
    /// Created at most once; because ShowData(false) checks it for null, a second unsynchronized
    /// call never starts another background initialisation.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;
    /// <summary>
    /// Decides whether a start-add/edit/view event runs the full InitTabControls or only
    /// ChangeTabControls.
    /// </summary>
    private bool tabControlsInited_ = false;
    private IRow last_row = null;

    /// <summary>
    /// Guards FDInitializeComponents so that the child controls are created and language events are
    /// hooked only once.
    /// </summary>
    private bool components_created = false;
    /// <summary>
    /// Last parameters passed to doLocalize, kept so they can be applied once the child controls
    /// exist.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;

    private bool loaded_ = false;
    /// <summary>
    /// Outside design mode, and with a GUI object manager, the children are built through
    /// FDInitializeComponents so that its once-only guard and localisation take effect.
    /// </summary>
    public FDLIBs_PlatformsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      if (!DesignMode && GUIObjectManager_ != null) FDInitializeComponents();
      else InitializeComponent();
    }

    /// <summary>
    /// Creates the children, applies any localisation requested earlier, then localises with the
    /// current culture and forwards language-change events from both the list and the editor.
    /// </summary>
    private void FDInitializeComponents()
    {
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("FDLIBs_PlatformsControlTab - controls created");

        // установить контролы-на-странице
        this.InitializeComponent();
        if (localizeParameters_in != null) laterDoLocalize();
        this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        FDLIBs_PlatformsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        FDLIBs_PlatformsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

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
    /// Once loaded, this only resets the view to the list; before that, it either initialises now
    /// or hands the work to a background worker.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        FDLIBs_PlatformsControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else 
      {
        if (synchronized) InitFDControls();
        else
        {
          if (init_worker == null)
          {
            init_worker = new BackgroundWorker();
            init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerAsync();
          }
        }
      }
    }

    /// <summary>
    /// Runs on a worker thread, so the thread's culture and UI culture are set to the interface
    /// culture first; this makes resources loaded during InitFDControls use the interface language.
    /// </summary>
    void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // установить культуру для потока
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      InitFDControls();
    }


    public delegate void OnEndHandler();
    /// <summary>
    /// When called from the worker thread, this re-invokes itself on the UI thread and blocks until
    /// that call finishes; only the UI-thread branch changes controls and sets loaded_.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        OnEndHandler d = new OnEndHandler(OnEnd_Loading);
        Invoke(d, new object[] {});
      }
      else
      {

        FDLIBs_PlatformsRowControl_onTab.Visible = true;

        loaded_ = true;
        this.Refresh();
      
        // Selection is raised only when this control has focus, so loading in the background does
        // not steal the active item.
        if (Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// Order matters: the controls must exist and checkAllows must have narrowed readOnly_ before
    /// the list is initialised with it.
    /// </summary>
    private void InitFDControls()
    {
      // установить контролы-на-странице
      FDInitializeComponents();

      // установить права на коллекцию
      checkAllows();

      // The layout file is the layouts folder plus "FDLIBs.FDLIBs_PlatformsTabControl_", the
      // document control mode and "_.xml"; a separator is added only when the folder lacks a
      // trailing backslash, so "Layouts" and "Layouts\" both give
      // "Layouts\FDLIBs.FDLIBs_PlatformsTabControl_<mode>_.xml".
      SettingsFile =
        manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "FDLIBs.FDLIBs_PlatformsTabControl_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\FDLIBs.FDLIBs_PlatformsTabControl_" + documentControl_.Mode + "_.xml";

      FDLIBs_PlatformsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBs_PlatformsControlTab));
      FDLIBs_PlatformsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

      FDLIBs_PlatformsControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      FDLIBs_PlatformsControl.OnExternalStartAdd += new RowEventHandler(FDLIBs_PlatformsControl_OnExternalStartAdd);
      FDLIBs_PlatformsControl.OnExternalStartEdit += new RowEventHandler(FDLIBs_PlatformsControl_OnExternalStartEdit);
      FDLIBs_PlatformsControl.OnExternalStartView += new RowEventHandler(FDLIBs_PlatformsControl_OnExternalStartView);
      
      Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

      FDLIBs_PlatformsControl.ShowData();

      lock (this)
        OnEnd_Loading();
    }


    /// <summary>
    /// First-time setup of the row editor: it binds the editor to the row and collection and
    /// subscribes to its events. Later rows go through ChangeTabControls, so the handlers are
    /// attached only once.
    /// </summary>
    private void InitTabControls(IRow row)
    {
      // установить контролы-на-странице
      FDInitializeComponents();

      // установить права на коллекцию
      checkAllows();

      FDLIBs_PlatformsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBs_PlatformsControlTab));

      FDLIBs_PlatformsRowControl_onTab.ParentRowCollectionControl = this;
      FDLIBs_PlatformsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      FDLIBs_PlatformsRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      FDLIBs_PlatformsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FDLIBs_PlatformsRowControl_onTab_OnLanguageChanged);
      FDLIBs_PlatformsRowControl_onTab.OnClose += new EventHandler(FDLIBs_PlatformsRowControl_onTab_OnClose);
      FDLIBs_PlatformsRowControl_onTab.OnAfterSave += new RowEventHandler(FDLIBs_PlatformsRowControl_onTab_OnAfterSave);
      
      Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;

      OnEnd_Loading();
    }

    /// <summary>
    /// Reuses the already initialised editor for another row and brings its page to the front.
    /// </summary>
    private void ChangeTabControls(IRow row)
    {
      FDLIBs_PlatformsRowControl_onTab.ChangeRow(row, ReadOnly);    
      tabControlMain.SelectedTab = tabPageFDLIBs_PlatformsControl;    
    }


    private GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Caches the collection permissions once they are found; while none are found it returns false
    /// and looks again on the next call. readOnly_ can only move from false to true here, e.g.
    /// false with AllowEdit false becomes true, while an explicit read-only is never relaxed.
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
      if (currentAllows != null) return true;
      else return false;
    }



    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }


    /// <summary>
    /// Always stores the parameters; they are applied at once only if the child controls already
    /// exist, otherwise FDInitializeComponents applies them later.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters;

      if (components_created) laterDoLocalize();
    }

    /// <summary>
    /// Localises the list, the tab page caption from this type's resources, and the row editor with
    /// the stored parameters.
    /// </summary>
    private void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBs_PlatformsControlTab));

      FDLIBs_PlatformsControl.Localize(localizeParameters_in);

      resources.ApplyResources(this.tabPageFDLIBs_PlatformsControl, "tabPageFDLIBs_PlatformsControl");
      FDLIBs_PlatformsRowControl_onTab.Localize(localizeParameters_in);
    }


    /// <summary>
    /// is_new selects FinishAdd rather than FinishEdit when the editor saves.
    /// </summary>
    private bool is_new = false;
    private bool is_edit = false;
 
    /// <summary>
    /// Start-add, start-edit and start-view share one pattern: they remember the row, set the mode
    /// flags, prepare the editor, and then swap the list for the editor tab.
    /// </summary>
    private void FDLIBs_PlatformsControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);

      FDLIBs_PlatformsControl.Visible = false;
      tabControlMain.Visible = true;
      FDLIBs_PlatformsRowControl_onTab.Focus();
    }

    private void FDLIBs_PlatformsControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);

      FDLIBs_PlatformsControl.Visible = false;
      tabControlMain.Visible = true;
      FDLIBs_PlatformsRowControl_onTab.Focus();
    }

    private void FDLIBs_PlatformsControl_OnExternalStartView(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);

      FDLIBs_PlatformsControl.Visible = false;
      tabControlMain.Visible = true;
      FDLIBs_PlatformsRowControl_onTab.Focus();
    }


    /// <summary>
    /// is_new is cleared after the first save, so saving the same new row again reports FinishEdit
    /// instead of a second FinishAdd.
    /// </summary>
    private void FDLIBs_PlatformsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      if (is_new) 
      {
        FDLIBs_PlatformsControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else FDLIBs_PlatformsControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Clears the current row and mode flags and returns to the list view.
    /// </summary>
    private void FDLIBs_PlatformsRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;

      FDLIBs_PlatformsControl.Visible = true;
      tabControlMain.Visible = false;
    }


    /// <summary>
    /// Before loading finishes the check is skipped; afterwards, leaving the page is cancelled
    /// whenever the editor reports that it cannot change row.
    /// </summary>
    private void tabPageFDLIBs_PlatformsControl_Validating(object sender, CancelEventArgs e)
    {
      if (!loaded_) return;

      if (!FDLIBs_PlatformsRowControl_onTab.CanChangeRow()) e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, System.EventArgs e)
    {
    }


    /// <summary>
    /// Passes the new collection to the list and returns to the list view, hiding any open editor.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);

      FDLIBs_PlatformsControl.ChangeRowCollection(rowCollection);      
      
      FDLIBs_PlatformsControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Changing the row also brings back the list view and hides the editor tab.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);

      FDLIBs_PlatformsControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void FDLIBs_PlatformsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    #region Component Designer generated code
    
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only the designer container is disposed here; base.Dispose handles the control and its
      // child controls.
      if( disposing && (components != null) )
      {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBs_PlatformsControlTab));
      this.FDLIBs_PlatformsControl = new FDLIBs_PlatformsControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageFDLIBs_PlatformsControl = new System.Windows.Forms.TabPage();
      this.tabPageFDLIBs_PlatformsControl.SuspendLayout();
      this.FDLIBs_PlatformsRowControl_onTab = new FDLIBs_PlatformsRowControl(GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // FDLIBs_PlatformsControl
      // 
      this.FDLIBs_PlatformsControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FDLIBs_PlatformsControl.ExternalRowEditor = true;
      this.FDLIBs_PlatformsControl.Location = new System.Drawing.Point(0, 0);
      this.FDLIBs_PlatformsControl.Name = "FDLIBs_PlatformsControl";
      this.FDLIBs_PlatformsControl.Size = new System.Drawing.Size(518, 258);
      this.FDLIBs_PlatformsControl.TabIndex = 0;
      this.FDLIBs_PlatformsControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageFDLIBs_PlatformsControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageFDLIBs_PlatformsControl
      // 
      this.tabPageFDLIBs_PlatformsControl.Controls.Add(this.FDLIBs_PlatformsRowControl_onTab);
      this.tabPageFDLIBs_PlatformsControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageFDLIBs_PlatformsControl.Name = "tabPageFDLIBs_PlatformsControl";
      this.tabPageFDLIBs_PlatformsControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageFDLIBs_PlatformsControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageFDLIBs_PlatformsControl.TabIndex = 0;
      this.tabPageFDLIBs_PlatformsControl.Text = "tabPageFDLIBs_PlatformsControl";
      this.tabPageFDLIBs_PlatformsControl.UseVisualStyleBackColor = true;
      this.tabPageFDLIBs_PlatformsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDLIBs_PlatformsControl_Validating);
      // 
      // FDLIBs_PlatformsRowControl_onTab
      // 
      this.FDLIBs_PlatformsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FDLIBs_PlatformsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.FDLIBs_PlatformsRowControl_onTab.Name = "FDLIBs_PlatformsRowControl_onTab";
      this.FDLIBs_PlatformsRowControl_onTab.ShowClose = true;
      this.FDLIBs_PlatformsRowControl_onTab.ShowSave = true;
      this.FDLIBs_PlatformsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.FDLIBs_PlatformsRowControl_onTab.TabIndex = 0;
      // 
      // FDLIBs_PlatformsControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.FDLIBs_PlatformsControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "FDLIBs_PlatformsControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.FDLIBs_PlatformsControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageFDLIBs_PlatformsControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion



    #endregion


  }
}
