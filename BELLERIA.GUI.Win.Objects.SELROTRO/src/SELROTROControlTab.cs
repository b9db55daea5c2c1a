/*
 * Shows a collection of rows in a list control and switches to a tabbed editor when the list asks
 * for a row to be added, edited or viewed. Loading either runs on the calling thread or waits for
 * a BackgroundWorker, whose completion runs InitFDControls to bind the list and mark the control
 * loaded. The list's start handlers store the row and the add or edit state, set up or reuse the
 * row editor, and hide the list. Closing the editor brings the list back, and saving completes the
 * add or edit on the list. The period tab is set up the first time it is entered and afterwards
 * only re-pointed at the current row's period collection.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using FDBLL_SELROTRO = BELLERIA.BLL.Objects.SELROTRO;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;


#endregion

namespace BELLERIA.GUI.Win.Objects.SELROTRO {
  public class SELROTROControlTab : RowCollectionControlBase {    
    public delegate void OnEndHandler();

    SELROTROControlOnTab SELROTROControl;

    private TabControl tabControlMain;
    private TabPage tabPageSELROTROControl;
    private SELROTRORowControl SELROTRORowControl_onTab;
    private TabPage tabPageSELROTRO_PERIOD;
    SELROTRO_PERIODControlTab SELROTRO_PERIODControl_onTab;

    /// <summary>
    /// Created at most once, by ShowData(false); the null check keeps repeated asynchronous calls
    /// from starting a second load.
    /// </summary>
    System.ComponentModel.BackgroundWorker init_worker = null;
    public SELROTROControlTab() : this((IGUIObjectManager)null, (IDocumentControl)null) {}    

    /// <summary>
    /// With a manager and outside design mode, FDInitializeComponents builds, localizes and wires
    /// the children. Otherwise only the designer layout is built and marked as created, so later
    /// FDInitializeComponents calls do nothing and the language events stay unwired. The fields are
    /// assigned first because InitializeComponent passes them to the child controls.
    /// </summary>
    public SELROTROControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      if (!this.DesignMode && GUIObjectManager_ != null) {
        FDInitializeComponents();
      } else {
        InitializeComponent();
        this.components_created = true;
      }
    }

    /// <summary>
    /// Guards against building the child controls twice, since the constructor, InitFDControls and
    /// InitTabControls all reach FDInitializeComponents.
    /// </summary>
    bool components_created = false;
    void FDInitializeComponents() {
      if (!components_created) {
        Debug.WriteLine("SELROTROControlTab - controls created");

        InitializeComponent();

        // Localization requested before the children existed was only stored by doLocalize; it is
        // applied here now that they exist.
        if (localizeParameters_in != null)
          laterDoLocalize();

        this.Localize(new LocalizeParameters(
          Application.CurrentCulture,
          false,
          true,
          false));

        // Language changes in any of the three children are re-raised to this control's own
        // subscribers.
        this.SELROTROControl.OnLanguageChanged +=
          new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        SELROTRORowControl_onTab.OnLanguageChanged += 
          new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        SELROTRO_PERIODControl_onTab.OnLanguageChanged += 
          new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        this.components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e) {
     this.Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Set only by OnEnd_Loading, after the list or the row editor has been initialized.
    /// </summary>
    private bool loaded_ = false;
    public bool Loaded {
      get { return loaded_; }
    }

    public void ShowData() {
      ShowData(true);
    }

    /// <summary>
    /// Once loaded, this only returns to the list view. Before that, true initializes on the
    /// calling thread and false defers initialization to the worker's completion.
    /// </summary>
    public void ShowData(bool synchronized) {
      if (loaded_) {
        SELROTROControl.Visible = true;
        tabControlMain.Visible = false;
      } else if (synchronized) {
        InitFDControls();
      } else {
        if (init_worker == null) {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs args) { InitFDControls(); };
          init_worker.RunWorkerAsync();
        }
      }
    }
    
    private void init_worker_DoWork(object sender, DoWorkEventArgs e) {
      // A worker thread does not take the UI thread's culture, so the interface culture is set
      // first. The controls themselves are initialized when the worker completes, on the thread
      // that started it.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
    }

    /// <summary>
    /// Re-enters itself on the control's thread through Invoke when called from another thread, so
    /// the visibility and state changes always happen on that thread. If the control has focus, it
    /// then reports itself as the active row collection control.
    /// </summary>
    private void OnEnd_Loading() {
      if (InvokeRequired) {
        OnEndHandler d = new OnEndHandler(OnEnd_Loading);   
        Invoke(d, new object[] {});
      } else {
        SELROTRORowControl_onTab.Visible = true;
        
        loaded_ = true;
                
        this.Refresh();
        
        if (this.Focused)
         this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// checkAllows runs before SELROTROControl.Init because it may switch readOnly_ on, and the
    /// list must receive the final value.
    /// </summary>
    private void InitFDControls() {
      FDInitializeComponents();

      checkAllows();

      // A backslash is added only when the path lacks one. For example, "Layouts" and mode X give
      // "Layouts\SELROTRO.SELROTROTabControl_X_.xml". Each mode keeps its own layout
      // file.
      SettingsFile =
        manager_.SessionInfo.PathLayouts.EndsWith("\\")
        ? manager_.SessionInfo.PathLayouts + "SELROTRO.SELROTROTabControl_" + this.documentControl_.Mode + "_.xml"
        : manager_.SessionInfo.PathLayouts + "\\" + "SELROTRO.SELROTROTabControl_" + this.documentControl_.Mode + "_.xml";

      // Resources are taken from this class's type, so the list shows texts stored for this
      // control.
      SELROTROControl.InterfaceResourceSet = new ComponentResourceManager(typeof(SELROTROControlTab));
      SELROTROControl.Init(guiManager_,
        rowCollection_,
        documentControl_,
        readOnly_, true);

      SELROTROControl.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);

      SELROTROControl.OnExternalStartAdd +=
        new GUIEvents.RowEventHandler(SELROTROControl_OnExternalStartAdd);
      SELROTROControl.OnExternalStartEdit +=
        new GUIEvents.RowEventHandler(SELROTROControl_OnExternalStartEdit);

      SELROTROControl.OnExternalStartView +=
        new GUIEvents.RowEventHandler(SELROTROControl_OnExternalStartView);

      ((IControlLocalizable)this).Localize(new LocalizeParameters(
        Application.CurrentCulture,
        true,
        true,
        false,
        false));

      this.SELROTROControl.ShowData();

      lock (this) {
        OnEnd_Loading();     
      }      
    }
    
    /// <summary>
    /// Runs for the first add, edit or view request. It binds the row editor to the row, wires its
    /// save, close and language events, and sets tabControlsInited_ so that later rows go through
    /// ChangeTabControls. It also calls OnEnd_Loading, so the control counts as loaded even if the
    /// list was loaded another way.
    /// </summary>
    private void InitTabControls(IRow row) {
      FDInitializeComponents();

      checkAllows();



      SELROTRORowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(SELROTROControlTab));
      SELROTRORowControl_onTab.ParentRowCollectionControl = this;
      SELROTRORowControl_onTab.Init(guiManager_, row,
        rowCollection_,
        documentControl_,
        readOnly_);

      SELROTRORowControl_onTab.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
      SELROTRORowControl_onTab.OnLanguageChanged += new LanguageChanged(SELROTRORowControl_onTab_OnLanguageChanged);
      SELROTRORowControl_onTab.OnClose += new System.EventHandler(SELROTRORowControl_onTab_OnClose);
      SELROTRORowControl_onTab.OnAfterSave += new GUIEvents.RowEventHandler(SELROTRORowControl_onTab_OnAfterSave);

      ((IControlLocalizable)this).Localize(new LocalizeParameters(
        Application.CurrentCulture,
        false,
        true,
        false,
        true));


      tabControlsInited_ = true;

      OnEnd_Loading();

    }

    /// <summary>
    /// The row is cast to the business SELROTRO type, so it must be one, and the period grid is
    /// bound to that row's period collection. The grid's layout file follows the same per-mode
    /// naming as the main layout.
    /// </summary>
    private void InitSELROTRO_PERIODTab(IRow row) {

      SELROTRO_PERIODControl_onTab.SettingsFile =
        manager_.SessionInfo.PathLayouts.EndsWith("\\")
        ? manager_.SessionInfo.PathLayouts + "SELROTRO.SELROTRO_PERIODOnTab_" + documentControl_.Mode + "_.xml"
        : manager_.SessionInfo.PathLayouts + "\\" + "SELROTRO.SELROTRO_PERIODOnTab_" + documentControl_.Mode + "_.xml";

      SELROTRO_PERIODControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(SELROTRO_PERIODControlTab));
      SELROTRO_PERIODControl_onTab.TypeName = "SELROTRO_PERIOD";
      SELROTRO_PERIODControl_onTab.Init(guiManager_,
        ((FDBLL_SELROTRO.SELROTRO)row).SELROTRO_PERIODCollection,
        documentControl_,
        readOnly_,
        immediatelySave_);

      SELROTRO_PERIODControl_onTab.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);



      // The period tab is enabled only for a row that is not new. A new synthetic row is judged by
      // the row GetLocalized returns. For example, a freshly added ordinary row disables the tab,
      // and a stored row enables it.
      if (row.IsNew && row.IsSynthetic) {
        IRow dbRow = row.GetLocalized(string.Empty);
        tabPageSELROTRO_PERIOD.Enabled = !dbRow.IsNew;
      } else
        tabPageSELROTRO_PERIOD.Enabled = !row.IsNew;

      SELROTRO_PERIODTabInited = true;
    }

     /// <summary>
     /// Reuses the already initialized period grid and swaps only its collection, applying the same
     /// enable rule as the first setup.
     /// </summary>
     private void ChangeSELROTRO_PERIODTab(IRow row) {

       SELROTRO_PERIODControl_onTab.ChangeRowCollection(((FDBLL_SELROTRO.SELROTRO)row).SELROTRO_PERIODCollection);

      if (row.IsNew && row.IsSynthetic) {
        IRow dbRow = row.GetLocalized(string.Empty);
        tabPageSELROTRO_PERIOD.Enabled = !dbRow.IsNew;
      } else
        tabPageSELROTRO_PERIOD.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Selects the row editor page, so each newly opened row starts there even if the period page
    /// was selected last time.
    /// </summary>
    private void ChangeTabControls(IRow row) {
      SELROTRORowControl_onTab.ChangeRow(row, this.ReadOnly);



      this.tabControlMain.SelectedTab = this.tabPageSELROTROControl;
    }

    GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Can only turn readOnly_ on, never off. When an access entry is found and forbids editing,
    /// readOnly_ becomes true. The entry is cached after the first successful lookup and is not
    /// read again. The method returns false when there is no document control or no matching entry.
    /// </summary>
    private bool checkAllows() {
      if (currentAllows == null) {
        if (documentControl_ != null) {

          if (documentControl_.AllowedCollections.ContainsKey(this.typeName_)) {
            currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
            if (!readOnly_) {
              readOnly_ = !currentAllows.AllowEdit;
            }
          }
        }
      }
      if (currentAllows != null)
        return true;
      return false;
    }

    private void Piece_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e) {
      Rise_OnItemSelect(e);
    }

    LocalizeParameters localizeParameters_in = null;
    /// <summary>
    /// Always stores the parameters but applies them only once the children exist, because
    /// laterDoLocalize dereferences them.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters) {
      localizeParameters_in = localizeParameters;
      if (components_created)
        laterDoLocalize();
    }
    
    /// <summary>
    /// Localizes the three children and applies the resource texts to both tab pages.
    /// </summary>
    void laterDoLocalize() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELROTROControlTab));
      this.SELROTROControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageSELROTROControl, "tabPageSELROTROControl");
      this.SELROTRORowControl_onTab.Localize(localizeParameters_in);
      this.SELROTRO_PERIODControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageSELROTRO_PERIOD, "tabPageSELROTRO_PERIOD");
    }

    /// <summary>
    /// The row shown in the editor. The period tab reads it when entered, and closing the editor
    /// resets it to null.
    /// </summary>
    private IRow last_row = null;

    bool is_new = false;
    bool is_edit = false;

    /// <summary>
    /// is_new makes the first save finish an add on the list instead of an edit.
    /// </summary>
    private void SELROTROControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e) {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      SELROTROControl.Visible = false;
      tabControlMain.Visible = true;
      SELROTRORowControl_onTab.Focus();
    }

    private void SELROTROControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e) {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      SELROTROControl.Visible = false;
      tabControlMain.Visible = true;
      SELROTRORowControl_onTab.Focus();
    }

    /// <summary>
    /// View uses the same state as edit, so a save made after viewing finishes as an edit.
    /// </summary>
    private void SELROTROControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e) {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      SELROTROControl.Visible = false;
      tabControlMain.Visible = true;
      SELROTRORowControl_onTab.Focus();
    }

    /// <summary>
    /// After the first save of a new row, the row now exists, so the period tab is enabled. The add
    /// is finished on the list, and is_new is cleared so later saves finish as edits.
    /// </summary>
    private void SELROTRORowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e) {
      if (is_new) {
        tabPageSELROTRO_PERIOD.Enabled = true;

        SELROTROControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      } else {
        SELROTROControl.FinishEdit(e.Row, DialogResult.OK);
      }
    }

    /// <summary>
    /// Clears the editing state and returns to the list view.
    /// </summary>
    private void SELROTRORowControl_onTab_OnClose(object sender, EventArgs e) {
      last_row = null;
      is_new = false;
      is_edit = false;
      SELROTROControl.Visible = true;
      tabControlMain.Visible = false;
    }

    bool SELROTRO_PERIODTabInited = false;

    /// <summary>
    /// Full setup runs on first entry, or when the period control reports itself uninitialized;
    /// otherwise only the collection is swapped. Both paths use last_row, so a start handler must
    /// have run first. ShowData(true) then loads the grid on this thread.
    /// </summary>
    private void tabPageSELROTRO_PERIOD_Enter(object sender, EventArgs e) {
      if (SELROTRO_PERIODTabInited && SELROTRO_PERIODControl_onTab.Initialized)
         ChangeSELROTRO_PERIODTab(last_row);
      else
         InitSELROTRO_PERIODTab(last_row);

      SELROTRO_PERIODControl_onTab.ShowData(true);


      SELROTRO_PERIODControl_onTab.Focus();
    }

    /// <summary>
    /// Leaving the page is always allowed before loading finishes. After that, the page change is
    /// cancelled when the row editor's CanChangeRow returns false.
    /// </summary>
    private void tabPageSELROTROControl_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      if (!loaded_)
        return;
      if (!SELROTRORowControl_onTab.CanChangeRow())
      e.Cancel = true;
    }
    /// <summary>
    /// Clicking the tab strip while the period page is selected runs the Enter handler again,
    /// reloading the page for last_row.
    /// </summary>
    private void tabControlMain_Click(object sender, System.EventArgs e) {
      if (tabControlMain.SelectedTab.Equals(tabPageSELROTRO_PERIOD)) {
        tabPageSELROTRO_PERIOD_Enter(sender, e);
      }

    }

    bool tabControlsInited_ = false;

    /// <summary>
    /// Rebinds the list to the new collection and returns to the list view, hiding any open row
    /// editor.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection) {
      base.ChangeRowCollection(rowCollection);
      SELROTROControl.ChangeRowCollection(rowCollection);
      SELROTROControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Only the base class takes the row; the view returns to the list.
    /// </summary>
    public override void ChangeRow(IRow row) {
      base.ChangeRow(row);
      SELROTROControl.Visible = true;
      tabControlMain.Visible = false;
     }

    private void SELROTRORowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e) {
      this.Rise_OnLanguageChanged(sender, e);
    }

    private System.ComponentModel.IContainer components = null;
    #region Component Designer generated code
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The list and the tab control fill the same area. tabControlMain starts hidden, so the
    /// Visible toggles elsewhere decide which of the two is shown.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELROTROControlTab));
      this.SELROTROControl = new SELROTROControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageSELROTROControl = new System.Windows.Forms.TabPage();
      this.tabPageSELROTRO_PERIOD = new System.Windows.Forms.TabPage();
      this.SELROTRO_PERIODControl_onTab = new SELROTRO_PERIODControlTab(this.GUIObjectManager, this.DocumentControl);
      this.SELROTRORowControl_onTab = new SELROTRORowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.tabPageSELROTROControl.SuspendLayout();
      this.tabPageSELROTRO_PERIOD.SuspendLayout();
      this.SuspendLayout();


      this.SELROTROControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SELROTROControl.ExternalRowEditor = true;
      this.SELROTROControl.Location = new System.Drawing.Point(0, 0);
      this.SELROTROControl.Name = "SELROTROControl";
      this.SELROTROControl.Visible = true;
      this.SELROTROControl.Size = new System.Drawing.Size(518, 258);
      this.SELROTROControl.TabIndex = 0;

      this.tabControlMain.Controls.Add(this.tabPageSELROTROControl);
      this.tabControlMain.Controls.Add(this.tabPageSELROTRO_PERIOD);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      
      this.tabPageSELROTROControl.Controls.Add(this.SELROTRORowControl_onTab);
      this.tabPageSELROTROControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageSELROTROControl.Name = "tabPageSELROTROControl";
      this.tabPageSELROTROControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSELROTROControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageSELROTROControl.TabIndex = 0;
      this.tabPageSELROTROControl.Text = "tabPageSELROTROControl";
      this.tabPageSELROTROControl.UseVisualStyleBackColor = true;
      this.tabPageSELROTROControl.Validating += tabPageSELROTROControl_Validating;

      this.tabPageSELROTRO_PERIOD.Controls.Add(this.SELROTRO_PERIODControl_onTab);
      this.tabPageSELROTRO_PERIOD.Location = new System.Drawing.Point(4, 22);
      this.tabPageSELROTRO_PERIOD.Name = "tabPageSELROTRO_PERIOD";
      this.tabPageSELROTRO_PERIOD.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSELROTRO_PERIOD.Size = new System.Drawing.Size(510, 232);
      this.tabPageSELROTRO_PERIOD.TabIndex = 1;
      this.tabPageSELROTRO_PERIOD.Text = "tabPageSELROTRO_PERIOD";
      this.tabPageSELROTRO_PERIOD.UseVisualStyleBackColor = true;
      this.tabPageSELROTRO_PERIOD.Enter += new System.EventHandler(this.tabPageSELROTRO_PERIOD_Enter);

      this.SELROTRORowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SELROTRORowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.SELROTRORowControl_onTab.Name = "SELROTRORowControl_onTab";
      this.SELROTRORowControl_onTab.ShowClose = true;
      this.SELROTRORowControl_onTab.ShowSave = true;
      this.SELROTRORowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.SELROTRORowControl_onTab.TabIndex = 0;

      this.SELROTRO_PERIODControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SELROTRO_PERIODControl_onTab.ExternalRowEditor = true;
      this.SELROTRO_PERIODControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.SELROTRO_PERIODControl_onTab.Name = "SELROTRO_PERIODControl_onTab";
      this.SELROTRO_PERIODControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.SELROTRO_PERIODControl_onTab.TabIndex = 0;

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.SELROTROControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "SELROTROControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.SELROTROControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageSELROTROControl.ResumeLayout(false);
      this.tabPageSELROTRO_PERIOD.ResumeLayout(false);
      this.ResumeLayout(false);
     }

    #endregion
  }
}
