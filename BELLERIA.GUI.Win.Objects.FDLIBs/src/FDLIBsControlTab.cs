/*
 * Shows a collection of rows either as a grid or as a tabbed editor for one row and its platforms
 * sub-collection, and switches between the two by toggling the visibility of FDLIBsControl and
 * tabControlMain. Loading starts in ShowData, either on the calling thread or on a
 * BackgroundWorker, and ends in OnEnd_Loading on the UI thread. When the grid raises its external
 * add, edit or view events, the handlers build or reuse the row editor and swap the views. The
 * editor's save and close events report back to the grid. The handlers share last_row, is_new and
 * the init flags, so the platforms tab always works on the row opened most recently.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using System.Threading;
using BELLERIA.GUI.Win.Common.ObjectRights;

using BELLERIA.BLL.Objects.FDLIBs;

namespace BELLERIA.GUI.Win.Objects.FDLIBs {
public class FDLIBsControlTab : RowCollectionControlBase {

    /// <summary>
    /// Grid view, built with ExternalRowEditor set to true, so adding, editing and viewing rows
    /// arrive here as events instead of being edited in the grid.
    /// </summary>
    private FDLIBsControlOnTab FDLIBsControl;

    private TabControl tabControlMain;
    private TabPage tabPageFDLIBsControl;
    private FDLIBsRowControl FDLIBsRowControl_onTab;
    private TabPage tabPageFDLIBs_Platforms;
    private FDLIBs_PlatformsControlTab FDLIBs_PlatformsControl_onTab;

    public FDLIBsControlTab() : this(null, null) {}

    /// <summary>
    /// The worker is created at most once, so a second asynchronous ShowData while it exists starts
    /// nothing.
    /// </summary>
    BackgroundWorker init_worker = null;

    /// <summary>
    /// Set after the first InitTabControls, so later opens go through ChangeTabControls and the
    /// editor's event handlers are not added twice.
    /// </summary>
    bool tabControlsInited_ = false;
    /// <summary>
    /// Row currently open in the editor; entering the platforms tab binds to it, and OnClose clears
    /// it.
    /// </summary>
    IRow last_row = null;

    bool components_created = false;
    /// <summary>
    /// Last localization request; kept so that a doLocalize call made before the controls exist can
    /// be applied once they are created.
    /// </summary>
    LocalizeParameters localizeParameters_in = null;

    bool FDLIBs_PlatformsTabInited = false;

    bool loaded_ = false;

    /// <summary>
    /// Cached access rights; once set, checkAllows no longer looks them up.
    /// </summary>
    GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Decides in OnAfterSave whether the grid gets FinishAdd or FinishEdit.
    /// </summary>
    bool is_new = false;
    bool is_edit = false;

    /// <summary>
    /// The manager and document fields are set first because InitializeComponent passes them to the
    /// child controls through the base properties. The parameterless constructor passes nulls, so
    /// it takes the plain InitializeComponent path.
    /// </summary>
    public FDLIBsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) {

      this.GUIObjectManager_ = guiObjectManager;
      this.documentControl_ = documentControl;

      if (!DesignMode && GUIObjectManager_ != null) {
          FDInitializeComponents();
      } else {
          InitializeComponent();
      }

    }

    /// <summary>
    /// Создание контролов
    /// </summary>
    private void FDInitializeComponents() {

      // Both InitFDControls and InitTabControls call this method, and the flag keeps the child
      // controls from being created more than once.
      if (!components_created) {

          Debug.WriteLine("FDLIBsControlTab - controls created");
          InitializeComponent();

          // Applies a localization that was requested before the controls existed, then localizes
          // again with the current culture.
          if (localizeParameters_in != null) laterDoLocalize();
          this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

          // Language changes from all three child controls are raised again as this control's own
          // event.
          FDLIBsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
          FDLIBsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged); 
          FDLIBs_PlatformsControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
          components_created = true;

      }

    }

    void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e) {
      Rise_OnLanguageChanged(sender, e);
    }

    public bool Loaded {
      get {
          return loaded_;
      }
    }

    public void ShowData() {
      ShowData(true);
    }

    public void ShowData(bool synchronized) {

        // Once loaded, this only brings the grid back to the front. Before that, it loads either
        // synchronously or on the worker.
        if (loaded_) {
            FDLIBsControl.Visible = true;
            tabControlMain. Visible = false;
        } else if (synchronized) {
            InitFDControls();
        } else {
            if (init_worker == null) {
                init_worker = new BackgroundWorker();
                init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                init_worker.RunWorkerAsync();
            }
        }

    }

    void init_worker_DoWork(object sender, DoWorkEventArgs e) {

      // These lines set the worker thread's cultures to the interface culture before
      // InitFDControls creates and localizes controls on that thread.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;

      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      InitFDControls();
    }

    public delegate void OnEndHandler();
    /// <summary>
    /// When called from the worker thread, Invoke re-enters this method on the UI thread and waits
    /// for it. The UI-thread branch marks the control as loaded, and if it has focus, announces
    /// itself as the active collection control.
    /// </summary>
    private void OnEnd_Loading() {
      if (InvokeRequired) {
        FDLIBsControlTab.OnEndHandler d = new OnEndHandler(OnEnd_Loading);
        Invoke(d, new Object[]{});
      }
      else {
          FDLIBsRowControl_onTab.Visible = true;
          loaded_ = true;

          Refresh();
          if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private void InitFDControls() {

        FDInitializeComponents();
        // checkAllows can switch readOnly_ to true, so it must run before readOnly_ is passed to
        // the grid's Init.
        checkAllows();

        // With PathLayouts "Layouts\" or "Layouts", both branches produce
        // "Layouts\FDLIBs.FDLIBsTabControl_<Mode>_.xml". A separator is added only when the path
        // does not already end with one.
        SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDLIBs.FDLIBsTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\FDLIBs.FDLIBsTabControl_" + documentControl_.Mode + "_.xml";
        FDLIBsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBsControlTab));
        FDLIBsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
        FDLIBsControl.OnItemSelect += Piece_OnItemSelect;

      FDLIBsControl.OnExternalStartAdd += FDLIBsControl_OnExternalStartAdd;
      FDLIBsControl.OnExternalStartEdit += FDLIBsControl_OnExternalStartEdit;
      FDLIBsControl.OnExternalStartView += FDLIBsControl_OnExternalStartView;

      Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

        FDLIBsControl.ShowData();
        lock (this) {
            OnEnd_Loading();
        }
    }

    /// <summary>
    /// First-time setup of the row editor. It subscribes to the editor's save and close events,
    /// then shows the row.
    /// </summary>
    private void InitTabControls(IRow row) {
        FDInitializeComponents();
        checkAllows();

        FDLIBsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBsControlTab));
        FDLIBsRowControl_onTab.ParentRowCollectionControl = this;
        FDLIBsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
        FDLIBsRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
        FDLIBsRowControl_onTab.OnLanguageChanged += FDLIBsRowControl_onTab_OnLanguageChanged;

        FDLIBsRowControl_onTab.OnClose += FDLIBsRowControl_onTab_OnClose;
        FDLIBsRowControl_onTab.OnAfterSave += FDLIBsRowControl_onTab_OnAfterSave;

        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
        tabControlsInited_ = true;
        OnEnd_Loading();
    }

      /// <summary>
      /// Casts the row to FDLIBs to reach its platforms collection, so any other row type throws
      /// here. Also sets the layout file with the same path rule as the grid.
      /// </summary>
      private void InitFDLIBs_PlatformsTab(IRow row) {
        FDLIBs_PlatformsControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDLIBs.FDLIBs_PlatformsOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\FDLIBs.FDLIBs_PlatformsOnTab_" + documentControl_.Mode + "_.xml";
        FDLIBs_PlatformsControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBs_PlatformsControlTab));
        FDLIBs_PlatformsControl_onTab.TypeName = "FDLIBs_Platforms";
        FDLIBs_PlatformsControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDLIBs.FDLIBs)row).FDLIBs_PlatformsCollection, documentControl_, readOnly_, immediatelySave_); 
        FDLIBs_PlatformsControl_onTab.OnItemSelect += Piece_OnItemSelect;

        // For a new synthetic row, the tab is enabled only when the row returned by GetLocalized
        // is not new. Otherwise it is enabled only when the row itself is not new, so the tab
        // stays disabled while the row is unsaved.
        if (row.IsNew && row.IsSynthetic) { 
            IRow anyLocalizedRow = row.GetLocalized(String.Empty);
            tabPageFDLIBs_Platforms.Enabled = !anyLocalizedRow.IsNew;
        } else tabPageFDLIBs_Platforms.Enabled = !row.IsNew;
        
        FDLIBs_PlatformsTabInited = true;
      }

      /// <summary>
      /// Rebinds an already initialized platforms control to another row's collection without
      /// subscribing again, using the same enable rule.
      /// </summary>
      private void ChangeFDLIBs_PlatformsTab(IRow row) {
        FDLIBs_PlatformsControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDLIBs.FDLIBs)row).FDLIBs_PlatformsCollection);
        
        if (row.IsNew && row.IsSynthetic) { 
            IRow anyLocalizedRow = row.GetLocalized(String.Empty);
            tabPageFDLIBs_Platforms.Enabled = !anyLocalizedRow.IsNew;
        } else tabPageFDLIBs_Platforms.Enabled = !row.IsNew;
      }
    private void ChangeTabControls(IRow row) {
        FDLIBsRowControl_onTab.ChangeRow(row, ReadOnly);
        // Each opened row starts on its fields page, even if the platforms page was selected
        // before.
        tabControlMain.SelectedTab = tabPageFDLIBsControl;
    }

    /// <summary>
    /// The rights are looked up once per control. An editable control becomes read-only when
    /// AllowEdit is false, and a read-only one stays read-only. Returns whether rights were found.
    /// </summary>
    private bool checkAllows() {
        if (currentAllows == null) {
            if (documentControl_ != null) {
                if (documentControl_.AllowedCollections.ContainsKey(typeName_)) {
                    currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                  if (!readOnly_) {
                    readOnly_ = !currentAllows.AllowEdit;
                  }
                }
            }
        }
        if (currentAllows != null) return true; else return false;
    }

    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e) {
      Rise_OnItemSelect(e);
    }

    override protected void doLocalize(LocalizeParameters localizeParameters) {
        // The parameters are always stored. They are applied now only if the controls exist;
        // otherwise FDInitializeComponents applies them later.
        localizeParameters_in = localizeParameters;
        if (components_created) laterDoLocalize();
    }

    private void laterDoLocalize() {
      // Localizes the child controls and loads the two tab captions from this type's resources.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBsControlTab));
        FDLIBsControl.Localize(localizeParameters_in);
        resources.ApplyResources(this.tabPageFDLIBsControl, "tabPageFDLIBsControl");
        FDLIBsRowControl_onTab.Localize(localizeParameters_in);
        FDLIBs_PlatformsControl_onTab.Localize(localizeParameters_in);
        resources.ApplyResources(this.tabPageFDLIBs_Platforms, "tabPageFDLIBs_Platforms");
    }

    /// <summary>
    /// Были запрошены на добавление EXTERNAL строки
    /// </summary>
    private void FDLIBsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {

        // Remembers the row for the platforms tab, marks it as an add, prepares the editor, and
        // swaps the grid for the tabs.
        last_row = e.Row;

        is_new = true;
        is_edit = false;

        if (tabControlsInited_)
            ChangeTabControls(e.Row);
        else
            InitTabControls(e.Row);

        FDLIBsControl.Visible = false;
        tabControlMain.Visible = true;
        FDLIBsRowControl_onTab.Focus();
    }

    /// <summary>
    /// Были запрошены на редактирование EXTERNAL строки
    /// </summary>
    private void FDLIBsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {

        last_row = e.Row;
        
        is_new = false;
        is_edit = true;

        if (tabControlsInited_)
            ChangeTabControls(e.Row);
        else
            InitTabControls(e.Row);

        FDLIBsControl.Visible = false;
        tabControlMain.Visible = true;
        FDLIBsRowControl_onTab.Focus();
    }

      /// <summary>
    /// Были запрошены на просмотр EXTERNAL строки
    /// </summary>
    private void FDLIBsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {

        last_row = e.Row;

        // Viewing sets the same flags as editing, so a save made from view goes through
        // FinishEdit.
        is_new = false;
        is_edit = true;

        if (tabControlsInited_)
            ChangeTabControls(e.Row);
        else
            InitTabControls(e.Row);

        FDLIBsControl.Visible = false;
        tabControlMain.Visible = true;
        FDLIBsRowControl_onTab.Focus();
    }

    /// <summary>
    /// Событие сохранения строки
    /// </summary>
    private void FDLIBsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {        
        // On the first save of a new row, the row now exists, so the platforms tab is enabled.
        // Clearing is_new sends later saves of the same open row through FinishEdit.
        if (is_new) {
            tabPageFDLIBs_Platforms.Enabled = true;
            FDLIBsControl.FinishAdd(e.Row, DialogResult.OK);
            is_new = false;
        } else FDLIBsControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Отмена сохранения строки
    /// </summary>
    private void FDLIBsRowControl_onTab_OnClose(object sender, EventArgs e) {
        // Closing returns to the grid without calling FinishAdd or FinishEdit.
        last_row = null;

        is_new = false;
        is_edit = false;

        FDLIBsControl.Visible = true;
        tabControlMain.Visible = false;
    }

    private void tabPageFDLIBs_Platforms_Enter(object sender, EventArgs e) {
        // Initializes the platforms control on the first visit, or when that control reports it is
        // not initialized; otherwise it rebinds to last_row. Either way the data is then shown
        // synchronously.
        if (FDLIBs_PlatformsTabInited && FDLIBs_PlatformsControl_onTab.Initialized)
            ChangeFDLIBs_PlatformsTab(last_row);
        else
            InitFDLIBs_PlatformsTab(last_row);

        FDLIBs_PlatformsControl_onTab.ShowData(true);
        FDLIBs_PlatformsControl_onTab.Focus();
    }

    private void tabPageFDLIBsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Before loading finishes, leaving the page is never blocked. After that, it is cancelled
      // while the row editor refuses to give up its row.
      if (!loaded_) return;
      if (! FDLIBsRowControl_onTab.CanChangeRow()) e.Cancel = true;
    }
    
    private void tabControlMain_Click(object sender, EventArgs e) {
        // Clicking the tab strip while the platforms page is selected runs the enter logic again,
        // which reloads that page.
        if (tabControlMain.SelectedTab.Equals(tabPageFDLIBs_Platforms)) {
            tabPageFDLIBs_Platforms_Enter(sender, e);
        }
    }

    #region IControl implementation

    /// <summary>
    /// Rebinding the collection always brings the grid back, but leaves last_row and is_new as they
    /// were.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection) {
      base.ChangeRowCollection(rowCollection);
      FDLIBsControl.ChangeRowCollection(rowCollection);
        
      FDLIBsControl. Visible = true;
      tabControlMain. Visible = false;
    }
    
    /// <summary>
    /// Like ChangeRowCollection, this always shows the grid and hides the editor tabs.
    /// </summary>
    public override void ChangeRow(IRow row) {
        base.ChangeRow(row);

        FDLIBsControl.Visible = true;
        tabControlMain.Visible = false;
    }

    
    private void FDLIBsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e) {
        Rise_OnLanguageChanged(sender, e);
    }
    
    #endregion

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The grid and the tab control both fill this control and both sit in Controls, so visibility
    /// alone decides which one shows. The tabs start hidden.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBsControlTab));
        this.FDLIBsControl = new FDLIBsControlOnTab(base.GUIObjectManager, base.DocumentControl);
        this.tabControlMain = new System.Windows.Forms.TabControl();
        this.tabPageFDLIBsControl = new System.Windows.Forms.TabPage();
        this.tabPageFDLIBs_Platforms = new System.Windows.Forms.TabPage();
        this.FDLIBs_PlatformsControl_onTab = new FDLIBs_PlatformsControlTab(base.GUIObjectManager, base.DocumentControl);
        this.FDLIBsRowControl_onTab = new FDLIBsRowControl(base.GUIObjectManager);
        this.tabPageFDLIBsControl.SuspendLayout();
        this.tabPageFDLIBs_Platforms.SuspendLayout();
        this.tabControlMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // FDLIBsControl
        // 
        this.FDLIBsControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FDLIBsControl.Location = new System.Drawing.Point(0, 0);
        this.FDLIBsControl.Name = "FDLIBsControl";
        this.FDLIBsControl.Visible = true;
        this.FDLIBsControl.Size = new System.Drawing.Size(518, 258);
        this.FDLIBsControl.TabIndex = 0;
        this.FDLIBsControl.ExternalRowEditor = true;
        // 
        // tabControlMain
        // 
        this.tabControlMain.Controls.Add(this.tabPageFDLIBsControl);
        this.tabControlMain.Controls.Add(this.tabPageFDLIBs_Platforms);
        this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlMain.Location = new System.Drawing.Point(0, 0);
        this.tabControlMain.Name = "tabControlMain";
        this.tabControlMain.SelectedIndex = 0;
        this.tabControlMain.Visible = false;
        this.tabControlMain.Size = new System.Drawing.Size(518, 258);
        this.tabControlMain.TabIndex = 0;
        this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
        // 
        // tabPageFDLIBsControl
        // 
        this.tabPageFDLIBsControl.Controls.Add(this.FDLIBsRowControl_onTab);
        this.tabPageFDLIBsControl.Location = new System.Drawing.Point(4, 22);
        this.tabPageFDLIBsControl.Name = "tabPageFDLIBsControl";
        this.tabPageFDLIBsControl.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageFDLIBsControl.Size = new System.Drawing.Size(510, 232);
        this.tabPageFDLIBsControl.TabIndex = 0;
        this.tabPageFDLIBsControl.Text = "tabPageFDLIBsControl";
        this.tabPageFDLIBsControl.UseVisualStyleBackColor = true;
        this.tabPageFDLIBsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDLIBsControl_Validating);
        // 
        // tabPageFDLIBs_Platforms
        // 
        this.tabPageFDLIBs_Platforms.Controls.Add(this.FDLIBs_PlatformsControl_onTab);
        this.tabPageFDLIBs_Platforms.Location = new System.Drawing.Point(4, 22);
        this.tabPageFDLIBs_Platforms.Name = "tabPageFDLIBs_Platforms";
        this.tabPageFDLIBs_Platforms.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageFDLIBs_Platforms.Size = new System.Drawing.Size(510, 232);
        this.tabPageFDLIBs_Platforms.TabIndex = 1;
        this.tabPageFDLIBs_Platforms.Text = "tabPageFDLIBs_Platforms";
        this.tabPageFDLIBs_Platforms.UseVisualStyleBackColor = true;
        this.tabPageFDLIBs_Platforms.Enter += new System.EventHandler(this.tabPageFDLIBs_Platforms_Enter);
        // 
        // FDLIBs_PlatformsControl_onTab
        // 
        this.FDLIBs_PlatformsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FDLIBs_PlatformsControl_onTab.ExternalRowEditor = true;
        this.FDLIBs_PlatformsControl_onTab.Location = new System.Drawing.Point(3, 3);
        this.FDLIBs_PlatformsControl_onTab.Name = "FDLIBs_PlatformsControl_onTab";
        this.FDLIBs_PlatformsControl_onTab.Size = new System.Drawing.Size(504, 226);
        this.FDLIBs_PlatformsControl_onTab.TabIndex = 0;
        // 
        // FDLIBsRowControl_onTab
        // 
        this.FDLIBsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FDLIBsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
        this.FDLIBsRowControl_onTab.Name = "FDLIBsRowControl_onTab";
        this.FDLIBsRowControl_onTab.ShowClose = true;
        this.FDLIBsRowControl_onTab.ShowSave = true;
        this.FDLIBsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
        this.FDLIBsRowControl_onTab.TabIndex = 0; 
        // 
        // FDLIBsControlTab
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.FDLIBsControl);
        this.Controls.Add(this.tabControlMain);
        this.Name = "FDLIBsControlTab";
        this.Size = new System.Drawing.Size(518, 258);
        this.FDLIBsControl.ResumeLayout(false);
        this.tabControlMain.ResumeLayout(false);
        this.tabPageFDLIBsControl.ResumeLayout(false);
        this.tabPageFDLIBs_Platforms.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
}
