/*
 * Shows either a row list or a one-page tab holding a row editor in the same area, one at a time:
 * the list at rest, the editor while a row is being added, edited or viewed. ShowData builds and
 * fills the list on the calling thread or on a BackgroundWorker, and OnEnd_Loading moves the end
 * of that work to the UI thread and sets loaded_. The list's external add, edit and view events
 * open the editor, which is set up on first use and afterwards only switched to the new row. The
 * editor's save and close events report back to the list and swap the views back. Localization
 * requests that arrive before the child controls exist are stored and applied once they are built.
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

namespace BELLERIA.GUI.Win.Objects.FDInstall 
{ 
  public class FD_Inst_Sec_FilesControlTab : RowCollectionControlBase
  {  
    /// <summary>
    /// The row list; it is built with ExternalRowEditor set, and its add, edit and view requests
    /// come back as OnExternalStart events that this class handles.
    /// </summary>
    private FD_Inst_Sec_FilesControlOnTab FD_Inst_Sec_FilesControl;
    private TabControl tabControlMain;
    private TabPage tabPageFD_Inst_Sec_FilesControl;
    /// <summary>
    /// Editor on the single tab page; its Init and event wiring happen only once, in
    /// InitTabControls.
    /// </summary>
    private FD_Inst_Sec_FilesRowControl FD_Inst_Sec_FilesRowControl_onTab;

    /// <summary>
    /// With a null manager the other constructor calls InitializeComponent directly and skips
    /// FDInitializeComponents.
    /// </summary>
    public FD_Inst_Sec_FilesControlTab()
      : this(null, null)
    {
    }

    /// <summary>
    /// Created at most once by ShowData(false); while it exists, further asynchronous requests
    /// start nothing new.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;
    /// <summary>
    /// Set after the first InitTabControls; from then on, opening a row only switches the existing
    /// editor to it.
    /// </summary>
    private bool tabControlsInited_ = false;
    private IRow last_row = null;

    /// <summary>
    /// Guards FDInitializeComponents so the child controls are built and wired once, although the
    /// constructor, InitFDControls and InitTabControls all call it.
    /// </summary>
    private bool components_created = false;
    /// <summary>
    /// Last parameters passed to doLocalize, replayed by laterDoLocalize once the child controls
    /// exist.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// Set by OnEnd_Loading on the UI thread; until then ShowData keeps loading instead of just
    /// showing the list, and tab validation is skipped.
    /// </summary>
    private bool loaded_ = false;
    public FD_Inst_Sec_FilesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      // At run time with a manager, the controls go through the guarded path, which also localizes
      // them and hooks their language events; otherwise only the designer layout is built.
      if (!DesignMode && GUIObjectManager_ != null) FDInitializeComponents();
      else InitializeComponent();
    }

    private void FDInitializeComponents()
    {
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("FD_Inst_Sec_FilesControlTab - controls created");

        // установить контролы-на-странице
        this.InitializeComponent();
        // Applies a localization request that reached doLocalize before the controls existed.
        if (localizeParameters_in != null) laterDoLocalize();
        this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        // Language changes in either child are passed on to this control's own listeners.
        FD_Inst_Sec_FilesControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        FD_Inst_Sec_FilesRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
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
    /// When loaded_ is set, this only switches back to the list. Otherwise true loads on the
    /// caller's thread and false loads on a background worker; a second false call while that
    /// worker exists does nothing.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        FD_Inst_Sec_FilesControl.Visible = true;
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
    /// Runs on the worker thread. Its cultures are set to the interface culture so that resources
    /// read during loading use that culture.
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
    /// Runs at the end of list loading and at the end of the first editor set-up, possibly on the
    /// worker thread. Invoke runs it synchronously on the UI thread, where it shows the editor,
    /// sets loaded_ and, if this control has focus, announces it as the active collection control.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        Invoke(new OnEndHandler(OnEnd_Loading), new object[] {});
      }
      else
      {

        FD_Inst_Sec_FilesRowControl_onTab.Visible = true;

        loaded_ = true;
        this.Refresh();
      
        if (Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// checkAllows can switch readOnly_ on, so it has to run before readOnly_ is passed to the
    /// list's Init.
    /// </summary>
    private void InitFDControls()
    {
      // установить контролы-на-странице
      FDInitializeComponents();

      // установить права на коллекцию
      checkAllows();

      // The layout file is per mode, e.g. PathLayouts "C:\\L" and mode Edit give
      // "C:\\L\\FDInstall.FD_Inst_Sec_FilesTabControl_Edit_.xml". A trailing backslash is not doubled.
      SettingsFile =
        manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "FDInstall.FD_Inst_Sec_FilesTabControl_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + "\\FDInstall.FD_Inst_Sec_FilesTabControl_" + documentControl_.Mode + "_.xml";

      FD_Inst_Sec_FilesControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Sec_FilesControlTab));
      FD_Inst_Sec_FilesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

      FD_Inst_Sec_FilesControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      FD_Inst_Sec_FilesControl.OnExternalStartAdd += new RowEventHandler(FD_Inst_Sec_FilesControl_OnExternalStartAdd);
      FD_Inst_Sec_FilesControl.OnExternalStartEdit += new RowEventHandler(FD_Inst_Sec_FilesControl_OnExternalStartEdit);
      FD_Inst_Sec_FilesControl.OnExternalStartView += new RowEventHandler(FD_Inst_Sec_FilesControl_OnExternalStartView);
      
      Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

      FD_Inst_Sec_FilesControl.ShowData();

      // The final step is serialized with any other code that locks this instance.
      lock (this)
        OnEnd_Loading();
    }


    /// <summary>
    /// First-time editor set-up for the row being opened. Handlers are attached only here, and
    /// tabControlsInited_ keeps this from running twice. It also ends in OnEnd_Loading, so loaded_
    /// becomes true on this path too.
    /// </summary>
    private void InitTabControls(IRow row)
    {
      // установить контролы-на-странице
      FDInitializeComponents();

      // установить права на коллекцию
      checkAllows();

      FD_Inst_Sec_FilesRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Sec_FilesControlTab));

      FD_Inst_Sec_FilesRowControl_onTab.ParentRowCollectionControl = this;
      FD_Inst_Sec_FilesRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      FD_Inst_Sec_FilesRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      FD_Inst_Sec_FilesRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FD_Inst_Sec_FilesRowControl_onTab_OnLanguageChanged);
      FD_Inst_Sec_FilesRowControl_onTab.OnClose += new EventHandler(FD_Inst_Sec_FilesRowControl_onTab_OnClose);
      FD_Inst_Sec_FilesRowControl_onTab.OnAfterSave += new RowEventHandler(FD_Inst_Sec_FilesRowControl_onTab_OnAfterSave);
      
      Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;

      OnEnd_Loading();
    }

    /// <summary>
    /// Later openings reuse the set-up editor: it takes the new row with the current ReadOnly
    /// value, and its tab page is selected.
    /// </summary>
    private void ChangeTabControls(IRow row)
    {
      FD_Inst_Sec_FilesRowControl_onTab.ChangeRow(row, ReadOnly);    
      tabControlMain.SelectedTab = tabPageFD_Inst_Sec_FilesControl;    
    }


    private GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Looks up the collection's permissions once and caches them; later calls only report whether
    /// a cached value exists. When the entry is found and the control is editable, readOnly_ takes
    /// the inverse of AllowEdit, so permissions can make the control read-only but never make it
    /// writable again. Returns false with no document control or no matching entry.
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
    /// Stores the parameters and applies them now only if the child controls exist; otherwise
    /// FDInitializeComponents applies them after building the controls.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters;

      if (components_created) laterDoLocalize();
    }

    /// <summary>
    /// Localizes the list, the tab page text from this class's resources, and the editor, all with
    /// the stored parameters.
    /// </summary>
    private void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Sec_FilesControlTab));

      FD_Inst_Sec_FilesControl.Localize(localizeParameters_in);

      resources.ApplyResources(this.tabPageFD_Inst_Sec_FilesControl, "tabPageFD_Inst_Sec_FilesControl");
      FD_Inst_Sec_FilesRowControl_onTab.Localize(localizeParameters_in);
    }


    /// <summary>
    /// is_new decides which completion the list receives after a save.
    /// </summary>
    private bool is_new = false;
    private bool is_edit = false;
 
    /// <summary>
    /// Records the new row, opens it in the editor (first-time set-up or switch), then hides the
    /// list and shows the tab page.
    /// </summary>
    private void FD_Inst_Sec_FilesControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);

      FD_Inst_Sec_FilesControl.Visible = false;
      tabControlMain.Visible = true;
      FD_Inst_Sec_FilesRowControl_onTab.Focus();
    }

    private void FD_Inst_Sec_FilesControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);

      FD_Inst_Sec_FilesControl.Visible = false;
      tabControlMain.Visible = true;
      FD_Inst_Sec_FilesRowControl_onTab.Focus();
    }

    /// <summary>
    /// Sets the same flags as the edit path, so a save made after viewing finishes as an edit.
    /// </summary>
    private void FD_Inst_Sec_FilesControl_OnExternalStartView(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);

      FD_Inst_Sec_FilesControl.Visible = false;
      tabControlMain.Visible = true;
      FD_Inst_Sec_FilesRowControl_onTab.Focus();
    }


    /// <summary>
    /// For a new row, the first save finishes the list's add and clears is_new, so any later save
    /// of that row is reported as an edit.
    /// </summary>
    private void FD_Inst_Sec_FilesRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      if (is_new) 
      {
        FD_Inst_Sec_FilesControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else FD_Inst_Sec_FilesControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Clears the open-row state and returns to the list; the editor stays set up for the next row.
    /// </summary>
    private void FD_Inst_Sec_FilesRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;

      FD_Inst_Sec_FilesControl.Visible = true;
      tabControlMain.Visible = false;
    }


    /// <summary>
    /// Before loading completes there is nothing to check. After that, leaving the page is
    /// cancelled whenever the editor's CanChangeRow returns false.
    /// </summary>
    private void tabPageFD_Inst_Sec_FilesControl_Validating(object sender, CancelEventArgs e)
    {
      if (!loaded_) return;

      if (!FD_Inst_Sec_FilesRowControl_onTab.CanChangeRow()) e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, System.EventArgs e)
    {
    }


    /// <summary>
    /// The base takes the new collection first, then the list is switched to it and the list view
    /// replaces the editor.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);

      FD_Inst_Sec_FilesControl.ChangeRowCollection(rowCollection);      
      
      FD_Inst_Sec_FilesControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Only the base receives the new row; the list is shown and the editor tab is hidden.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);

      FD_Inst_Sec_FilesControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void FD_Inst_Sec_FilesRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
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
      // The components container is disposed only on an explicit dispose and only when it exists;
      // the base is always called.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Sec_FilesControlTab));
      this.FD_Inst_Sec_FilesControl = new FD_Inst_Sec_FilesControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageFD_Inst_Sec_FilesControl = new System.Windows.Forms.TabPage();
      this.tabPageFD_Inst_Sec_FilesControl.SuspendLayout();
      this.FD_Inst_Sec_FilesRowControl_onTab = new FD_Inst_Sec_FilesRowControl(GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // FD_Inst_Sec_FilesControl
      // 
      this.FD_Inst_Sec_FilesControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FD_Inst_Sec_FilesControl.ExternalRowEditor = true;
      this.FD_Inst_Sec_FilesControl.Location = new System.Drawing.Point(0, 0);
      this.FD_Inst_Sec_FilesControl.Name = "FD_Inst_Sec_FilesControl";
      this.FD_Inst_Sec_FilesControl.Size = new System.Drawing.Size(518, 258);
      this.FD_Inst_Sec_FilesControl.TabIndex = 0;
      this.FD_Inst_Sec_FilesControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageFD_Inst_Sec_FilesControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageFD_Inst_Sec_FilesControl
      // 
      this.tabPageFD_Inst_Sec_FilesControl.Controls.Add(this.FD_Inst_Sec_FilesRowControl_onTab);
      this.tabPageFD_Inst_Sec_FilesControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageFD_Inst_Sec_FilesControl.Name = "tabPageFD_Inst_Sec_FilesControl";
      this.tabPageFD_Inst_Sec_FilesControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageFD_Inst_Sec_FilesControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageFD_Inst_Sec_FilesControl.TabIndex = 0;
      this.tabPageFD_Inst_Sec_FilesControl.Text = "tabPageFD_Inst_Sec_FilesControl";
      this.tabPageFD_Inst_Sec_FilesControl.UseVisualStyleBackColor = true;
      this.tabPageFD_Inst_Sec_FilesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFD_Inst_Sec_FilesControl_Validating);
      // 
      // FD_Inst_Sec_FilesRowControl_onTab
      // 
      this.FD_Inst_Sec_FilesRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FD_Inst_Sec_FilesRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.FD_Inst_Sec_FilesRowControl_onTab.Name = "FD_Inst_Sec_FilesRowControl_onTab";
      this.FD_Inst_Sec_FilesRowControl_onTab.ShowClose = true;
      this.FD_Inst_Sec_FilesRowControl_onTab.ShowSave = true;
      this.FD_Inst_Sec_FilesRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.FD_Inst_Sec_FilesRowControl_onTab.TabIndex = 0;
      // 
      // FD_Inst_Sec_FilesControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.FD_Inst_Sec_FilesControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "FD_Inst_Sec_FilesControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.FD_Inst_Sec_FilesControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageFD_Inst_Sec_FilesControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion



    #endregion


  }
}
