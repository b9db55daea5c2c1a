/*
 * Shows a list of rows for one collection and swaps it for a single-row editor page when the list
 * asks to add, edit or view a row, then swaps back when the editor closes. Child controls are
 * created lazily by FDInitializeComponents, either in the constructor when a GUI object manager is
 * given or on first load. Localization requested before that is stored and replayed afterwards.
 * ShowData loads either on the calling thread or through a BackgroundWorker that marshals
 * InitFDControls back to the UI thread, and OnEnd_Loading then marks the control loaded. The
 * fields last_row, is_new and is_edit record which row the editor holds and whether a save
 * finishes an add or an edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Objects;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
  public class STDPersonDocumentImagesControlTab : RowCollectionControlBase
  {
    private STDPersonDocumentImagesControlOnTab STDPersonDocumentImagesControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageSTDPersonDocumentImagesControl;
    private STDPersonDocumentImagesRowControl STDPersonDocumentImagesRowControl_onTab;

    /// <summary>
    /// Created on the first asynchronous ShowData and never cleared, so later asynchronous calls
    /// start no second worker.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;
    /// <summary>
    /// Set once InitTabControls has wired the editor; later add, edit or view requests only swap
    /// the row through ChangeTabControls, so the editor's handlers are attached once.
    /// </summary>
    private bool tabControlsInited_ = false;
    private BELLERIA.BLL.Document.IRow last_row = null;
    private bool components_created = false;
    /// <summary>
    /// Last parameters passed to doLocalize, kept so they can be replayed once the child controls
    /// exist.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;
    private bool loaded_ = false;
    private GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Decides whether OnAfterSave reports the saved row to the list through FinishAdd or
    /// FinishEdit.
    /// </summary>
    private bool is_new = false;
    private bool is_edit = false;
    private System.ComponentModel.IContainer components = null;

    #region FDProperty Region
    public STDPersonDocumentImagesControlTab()
      : this(null, null)
    {
    }

    public STDPersonDocumentImagesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) 
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // In the designer, or without a manager, only the layout is built, and components_created
      // stays false on this path.
      if (!DesignMode && GUIObjectManager_ != null)
      {
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }
    }
    #endregion

    #region Dynamic Property Region
    #endregion

    #region FDControlInitialize Region
    private void FDInitializeComponents()
    {
      // The constructor, InitFDControls and InitTabControls all call this method, so this guard
      // keeps the child controls and their language subscriptions from being created more than
      // once.
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("STDPersonDocumentImagesControlTab - controls created");

        InitializeComponent();
        // Must follow InitializeComponent because laterDoLocalize dereferences the child controls;
        // it replays any localization that arrived earlier.
        if (localizeParameters_in != null) laterDoLocalize();
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false)); 
        
        STDPersonDocumentImagesControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        STDPersonDocumentImagesRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }
    }

    /// <summary>
    /// Forwards language changes from a child so listeners on this control receive them with the
    /// original sender.
    /// </summary>
    private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    #endregion

    #region Loading Programm
    public bool Loaded
    {
      get { return loaded_; }
    }

    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// Once loaded, repeat calls just return to the list view. Before that, true loads on the
    /// calling thread and false loads in the background.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        STDPersonDocumentImagesControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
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

    void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // A worker thread does not take on the UI culture, so it is set here before loading. The
      // controls are still built on the UI thread through Invoke, because WinForms controls must
      // be used from the thread that owns them.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    public delegate void OnEndHandler();

    /// <summary>
    /// Can be reached from either thread, so it re-invokes itself on the UI thread before touching
    /// any controls.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        OnEndHandler c = OnEnd_Loading;
        Invoke(c);
      }
      else
      {
        STDPersonDocumentImagesRowControl_onTab.Visible = true;

        loaded_ = true;
        Refresh();
        // Raised only when focused, so the parent can pick up this control as the active item now
        // that its data is shown.
        if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private void InitFDControls()
    {
      FDInitializeComponents();
      // Runs before Init so readOnly_ already reflects the collection's edit permission when it is
      // passed to the list.
      checkAllows();
      // Gives one layout file per document mode. Example: with PathLayouts "Layouts" and a Mode
      // that prints as M, the result is
      // "Layouts\STDPerson.STDPersonDocumentImagesTabControl_M_.xml"; a trailing backslash is not
      // doubled.
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? (manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonDocumentImagesTabControl_" + documentControl_.Mode + "_.xml") : (manager_.SessionInfo.PathLayouts + "\\STDPerson.STDPersonDocumentImagesTabControl_" + documentControl_.Mode + "_.xml");
      STDPersonDocumentImagesControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentImagesControlTab));

      STDPersonDocumentImagesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      ((IActiveItem)STDPersonDocumentImagesControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      // These external start events are what switch this control from the list to the editor page.
      STDPersonDocumentImagesControl.OnExternalStartAdd += new RowEventHandler(STDPersonDocumentImagesControl_OnExternalStartAdd);
      STDPersonDocumentImagesControl.OnExternalStartEdit += new RowEventHandler(STDPersonDocumentImagesControl_OnExternalStartEdit);
      STDPersonDocumentImagesControl.OnExternalStartView += new RowEventHandler(STDPersonDocumentImagesControl_OnExternalStartView);
      ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
      STDPersonDocumentImagesControl.ShowData();
      // Loading runs on the UI thread whenever there is a handle to Invoke on, so this lock is
      // never held while Invoke waits.
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    #endregion

    #region Edit Piece Document
    /// <summary>
    /// Called only on the first add, edit or view request; it wires the editor to the row and
    /// collection and subscribes to its save, close and language events. It also calls
    /// OnEnd_Loading, so loaded_ becomes true even if ShowData never ran.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      FDInitializeComponents();
      checkAllows();
      STDPersonDocumentImagesRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentImagesControlTab));
      STDPersonDocumentImagesRowControl_onTab.ParentRowCollectionControl = this;
      STDPersonDocumentImagesRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      ((IActiveItem)STDPersonDocumentImagesRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      STDPersonDocumentImagesRowControl_onTab.OnLanguageChanged += new LanguageChanged(STDPersonDocumentImagesRowControl_onTab_OnLanguageChanged);
      STDPersonDocumentImagesRowControl_onTab.OnClose += new EventHandler(STDPersonDocumentImagesRowControl_onTab_OnClose);
      STDPersonDocumentImagesRowControl_onTab.OnAfterSave += new RowEventHandler(STDPersonDocumentImagesRowControl_onTab_OnAfterSave);
      ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;
      OnEnd_Loading();
    }

    /// <summary>
    /// Reuses the already-wired editor for another row, keeps the current ReadOnly state and brings
    /// the editor page to the front.
    /// </summary>
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      STDPersonDocumentImagesRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageSTDPersonDocumentImagesControl;
    }
    #endregion

    #region Check Allows
    /// <summary>
    /// Looks up the collection's permissions once and caches them. A found entry that forbids
    /// editing turns readOnly_ on, but a read-only control is never made editable. Returns false
    /// when documentControl_ is null or holds no entry.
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

      if (currentAllows == null) return false;

      return true;
    }
    #endregion

    #region ControlEvent Region
    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    #endregion

    #region FDLocalize Region
    /// <summary>
    /// Always stores the parameters but applies them only once the child controls exist; otherwise
    /// FDInitializeComponents applies them later.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters; 
      if (components_created) laterDoLocalize();
    }

    private void laterDoLocalize()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(STDPersonDocumentImagesControlTab));

      STDPersonDocumentImagesControl.Localize(localizeParameters_in);


      resources.ApplyResources(this.tabPageSTDPersonDocumentImagesControl, "tabPageSTDPersonDocumentImagesControl");
      STDPersonDocumentImagesRowControl_onTab.Localize(localizeParameters_in);

    }
    #endregion


    private void STDPersonDocumentImagesControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // The editor replaces the list, and is_new makes the first save finish an add.
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
      STDPersonDocumentImagesControl.Visible = false;
      tabControlMain.Visible = true;
      STDPersonDocumentImagesRowControl_onTab.Focus();
    }

    private void STDPersonDocumentImagesControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
      STDPersonDocumentImagesControl.Visible = false;
      tabControlMain.Visible = true;
      STDPersonDocumentImagesRowControl_onTab.Focus();
    }

    private void STDPersonDocumentImagesControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // A view request sets the same flags as an edit, so a save made from it is reported through
      // FinishEdit.
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
      STDPersonDocumentImagesControl.Visible = false;
      tabControlMain.Visible = true;
      STDPersonDocumentImagesRowControl_onTab.Focus();
    }

    void STDPersonDocumentImagesRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Clearing is_new after the first save means any further save of the same row in this
      // session is reported as an edit, not a second add.
      if (is_new)
      {
        STDPersonDocumentImagesControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        STDPersonDocumentImagesControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Resets the session flags and returns to the list; the editor stays wired for reuse.
    /// </summary>
    void STDPersonDocumentImagesRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;
      STDPersonDocumentImagesControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void tabPageSTDPersonDocumentImagesControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Skipped before loading; after that, leaving the page is cancelled while the editor's
      // CanChangeRow returns false.
      if (!loaded_) return;
      if (!STDPersonDocumentImagesRowControl_onTab.CanChangeRow()) e.Cancel = true;
    }


    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Switching the collection always returns to the list view; last_row, is_new and is_edit keep
    /// their values.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);
      STDPersonDocumentImagesControl.ChangeRowCollection(rowCollection);
      STDPersonDocumentImagesControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Returns to the list view as well, without touching the editor's row or flags.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);
      STDPersonDocumentImagesControl.Visible = true;
      tabControlMain.Visible = false;
    }


    void STDPersonDocumentImagesRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Disposes the designer container before the base class releases the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Both the list and the tab control are docked Fill in the same 518x258 area. Only Visible,
    /// toggled by the handlers above, decides which one shows, and the list is shown first.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(STDPersonDocumentImagesControlTab));
      this.STDPersonDocumentImagesControl = new STDPersonDocumentImagesControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageSTDPersonDocumentImagesControl = new System.Windows.Forms.TabPage();
      this.tabPageSTDPersonDocumentImagesControl.SuspendLayout();
      this.STDPersonDocumentImagesRowControl_onTab = new STDPersonDocumentImagesRowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // STDPersonDocumentImagesControl
      // 
      this.STDPersonDocumentImagesControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDPersonDocumentImagesControl.Location = new System.Drawing.Point(0, 0);
      this.STDPersonDocumentImagesControl.Name = "STDPersonDocumentImagesControl";
      this.STDPersonDocumentImagesControl.Visible = true;
      this.STDPersonDocumentImagesControl.Size = new System.Drawing.Size(518, 258);
      this.STDPersonDocumentImagesControl.TabIndex = 0;
      this.STDPersonDocumentImagesControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageSTDPersonDocumentImagesControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageSTDPersonDocumentImagesControl
      // 
      this.tabPageSTDPersonDocumentImagesControl.Controls.Add(this.STDPersonDocumentImagesRowControl_onTab);
      this.tabPageSTDPersonDocumentImagesControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDPersonDocumentImagesControl.Name = "tabPageSTDPersonDocumentImagesControl";
      this.tabPageSTDPersonDocumentImagesControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDPersonDocumentImagesControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageSTDPersonDocumentImagesControl.TabIndex = 0;
      this.tabPageSTDPersonDocumentImagesControl.Text = "tabPageSTDPersonDocumentImagesControl";
      this.tabPageSTDPersonDocumentImagesControl.UseVisualStyleBackColor = true;
      this.tabPageSTDPersonDocumentImagesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonDocumentImagesControl_Validating);
      // 
      // STDPersonDocumentImagesRowControl_onTab
      // 
      this.STDPersonDocumentImagesRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDPersonDocumentImagesRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.STDPersonDocumentImagesRowControl_onTab.Name = "STDPersonDocumentImagesRowControl_onTab";
      this.STDPersonDocumentImagesRowControl_onTab.ShowClose = true;
      this.STDPersonDocumentImagesRowControl_onTab.ShowSave = true;
      this.STDPersonDocumentImagesRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.STDPersonDocumentImagesRowControl_onTab.TabIndex = 0;
      // 
      // STDPersonDocumentImagesControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.STDPersonDocumentImagesControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "STDPersonDocumentImagesControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.STDPersonDocumentImagesControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageSTDPersonDocumentImagesControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
