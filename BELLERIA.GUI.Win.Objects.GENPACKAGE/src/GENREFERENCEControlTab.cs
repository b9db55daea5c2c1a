/*
 * Switches, inside one control, between a list of GENREFERENCE rows and a single-row editor on a
 * tab page. The list is a GENREFERENCEControlOnTab with an external row editor. When it raises
 * OnExternalStartAdd, OnExternalStartEdit or OnExternalStartView, this control binds the
 * GENREFERENCERowControl to that row, hides the list and shows the tab. A save in the editor is
 * reported back to the list with FinishAdd or FinishEdit, and closing the editor or changing the
 * row or collection shows the list again. Child controls are created once by
 * FDInitializeComponents, and localization requested before they exist is stored and applied when
 * they are created.
 */
#define DEBUG

namespace BELLERIA.GUI.Win.Objects.GENPACKAGE
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Threading;
  using BELLERIA.BLL;
  using BELLERIA.BLL.Document;
  using BELLERIA.BLL.Common;
  using BELLERIA.GUI.Win.Common;
  using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
  using System.Diagnostics;

  /// <summary>
  /// Holds the list-versus-editor state: is_new chooses how a save is reported, tabControlsInited_
  /// whether the editor is bound for the first time, and loaded_ whether list loading has
  /// completed.
  /// </summary>
  public class GENREFERENCEControlTab : RowCollectionControlBase
  {
    /// <summary>
    /// Row list shown by default; it hands add, edit and view requests to this control through its
    /// external start events.
    /// </summary>
    private BELLERIA.GUI.Win.Objects.GENPACKAGE.GENREFERENCEControlOnTab GENREFERENCEControl;
    /// <summary>
    /// Hidden until a row is opened; holds the single page with the row editor.
    /// </summary>
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageGENREFERENCEControl;
    /// <summary>
    /// Single-row editor, bound on the first external start and rebound with ChangeRow afterwards.
    /// </summary>
    private GENREFERENCERowControl GENREFERENCERowControl_onTab;
    private System.ComponentModel.IContainer components = null;

    #region init controls
    /// <summary>
    /// Created only on the first asynchronous ShowData call.
    /// </summary>
    System.ComponentModel.BackgroundWorker init_worker = null;

    /// <summary>
    /// With a null manager the constructor only runs InitializeComponent, with no localization or
    /// language-change wiring.
    /// </summary>
    public GENREFERENCEControlTab()
      : this(null, null)
    {
    }

    /// <summary>
    /// False until InitTabControls has bound the editor once; later start events reuse it through
    /// ChangeTabControls.
    /// </summary>
    bool tabControlsInited_ = false;
    /// <summary>
    /// Row of the most recent external start; cleared when the editor closes.
    /// </summary>
    BELLERIA.BLL.Document.IRow last_row = null;
    // контролы созданы методом FDInitializeComponents()
    bool components_created = false;
    // локализация, подготовленная заранее.
    LocalizeParameters localizeParameters_in = null;
    /// <summary>
    /// 
    /// </summary>
    /// <param name="guiObjectManager"></param>
    /// <param name="documentControl"></param>
    public GENREFERENCEControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      // The manager is stored directly; the base constructor is called without it.
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // Init components manually if controls are created by manager
      if (!DesignMode && GUIObjectManager_ != null)
      {
        // Creation goes through the guarded method, so InitFDControls and InitTabControls can call
        // it again without recreating the controls.
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }
    }

    private void FDInitializeComponents()
    {
      if (components_created == false)
      {
        // Because of the #define DEBUG at the top, this Debug.WriteLine is compiled into every
        // build configuration.
        Debug.WriteLine("GENREFERENCEControlTab - controls created");

        InitializeComponent();

        // settled localization, preserved in this.doLocalize
        if (localizeParameters_in != null) laterDoLocalize();
        // components_created is still false here, so a doLocalize reached from this call only
        // records the parameters.
        this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

        GENREFERENCEControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        GENREFERENCERowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        // Set only after the handlers are attached; from here on doLocalize applies parameters at
        // once.
        components_created = true;
      }
    }

    /// <summary>
    /// Forwards language changes from the list and the editor with the original sender.
    /// </summary>
    void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    #endregion init controls

    bool loaded_ = false;

    public bool Loaded
    {
      get { return loaded_; }
    }

    /// <summary>
    /// Permissions of this collection in the document, filled by checkAllows and kept once found.
    /// </summary>
    GUIRowCollectionAccess currentAllows = null;

    public void ShowData()
    {
      ShowData(true);
    }

    /// <param name="synchronized">true - выполнить синхронно</param>
    public void ShowData(bool synchronized)
    {
      // Calls after loading bring the list back in front of the editor; only the first call loads.
      if (loaded_)
      {
        GENREFERENCEControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
      {
        if (synchronized)
        {
          InitFDControls();
        }
        else
        {
          // initializing process on other thread
          if (init_worker == null)
          {
            init_worker = new System.ComponentModel.BackgroundWorker();
            init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerAsync();
          }
        }
      }
    }

    /// <summary>
    /// True from an external add until the first save or a close; decides whether a save is
    /// reported as FinishAdd or FinishEdit.
    /// </summary>
    bool is_new = false;
    bool is_edit = false;
    void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // Gives the worker thread the manager's interface culture before any control setup runs
      // there.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      InitFDControls();
    }

    public delegate void OnEndHandler();

    /// <summary>
    /// Runs after list loading and again after the first editor binding; each time it marshals to
    /// the UI thread, makes the editor visible and sets loaded_.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new OnEndHandler(OnEnd_Loading), new object[] { });
      }
      else
      {
        GENREFERENCERowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();
        if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }
    #region init controls

    private void InitFDControls()
    {
      // Controls must exist and checkAllows must run before Init below, because checkAllows can
      // switch readOnly_ to true and readOnly_ is then handed to the list.
      FDInitializeComponents();

      checkAllows();

      // The layout file name depends on the document mode. A separator is inserted only when
      // PathLayouts lacks a trailing backslash; for example "C:\L" with mode M gives
      // "C:\L\GENPACKAGE.GENREFERENCETabControl_M_.xml".
      SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\")) ?
          manager_.SessionInfo.PathLayouts + "GENPACKAGE.GENREFERENCETabControl_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + @"\GENPACKAGE.GENREFERENCETabControl_" + documentControl_.Mode + "_.xml";

      // The list is initialized before its ShowData below, which loads from the collection and
      // document passed to Init.
      GENREFERENCEControl.InterfaceResourceSet = new ComponentResourceManager(typeof(GENREFERENCEControlTab));
      GENREFERENCEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      ((IActiveItem)GENREFERENCEControl).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      // Only the three external start events are taken from the list; each swaps the list for the
      // editor tab.
      GENREFERENCEControl.OnExternalStartAdd += new GUIEvents.RowEventHandler(GENREFERENCEControl_OnExternalStartAdd);
      GENREFERENCEControl.OnExternalStartEdit += new GUIEvents.RowEventHandler(GENREFERENCEControl_OnExternalStartEdit);

      GENREFERENCEControl.OnExternalStartView += new GUIEvents.RowEventHandler(GENREFERENCEControl_OnExternalStartView);

      ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
      
      // загрузка данных (инициирует создание всех строк коллекции
      GENREFERENCEControl.ShowData();

      // OnEnd_Loading runs under a lock on this instance, as in the list control.
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Binds the editor the first time a row is opened: it gets this type's resources, this control
    /// as parent, the row and the current read-only state, and its close and save events are hooked
    /// here, once.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      FDInitializeComponents();

      checkAllows();

      GENREFERENCERowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(GENREFERENCEControlTab));
      GENREFERENCERowControl_onTab.ParentRowCollectionControl = this;
      GENREFERENCERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      ((IActiveItem)GENREFERENCERowControl_onTab).OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      GENREFERENCERowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(GENREFERENCERowControl_onTab_OnLanguageChanged);
      GENREFERENCERowControl_onTab.OnClose += new EventHandler(GENREFERENCERowControl_onTab_OnClose);
      GENREFERENCERowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(GENREFERENCERowControl_onTab_OnAfterSave);
      ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

      // From now on start events go to ChangeTabControls instead.
      tabControlsInited_ = true;

      // Finishes first binding with the same UI-thread step used after loading the list.
      OnEnd_Loading();
    }

    /// <summary>
    /// Rebinds the existing editor to another row with the current ReadOnly state and brings its
    /// page to the front.
    /// </summary>
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      GENREFERENCERowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageGENREFERENCEControl;
    }

    /// <summary>
    /// Reads permissions once and can only tighten read-only: with readOnly_ false and AllowEdit
    /// false, readOnly_ becomes true, while an already read-only control stays so. Returns true
    /// when permissions were found; with no document control nothing is cached and the lookup is
    /// tried again on the next call.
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
            if (readOnly_ == false)
            {
              readOnly_ = !currentAllows.AllowEdit;
            }
          }
        }
      }
      if (currentAllows != null)
        return true;
      else
        return false;
    }
    #endregion init controls

    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="localizeParameters"></param>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Parameters are always stored; before the child controls exist nothing is applied, and
      // FDInitializeComponents applies the stored ones after creating them.
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }

    /// <summary>
    /// Applies the stored parameters to the list, the tab page caption and the row editor.
    /// </summary>
    private void laterDoLocalize()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(GENREFERENCEControlTab));
      ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.GENREFERENCEControl).Localize(localizeParameters_in);
      resources.ApplyResources(tabPageGENREFERENCEControl, "tabPageGENREFERENCEControl");
      GENREFERENCERowControl_onTab.Localize(localizeParameters_in);
    }

    /// <summary>
    /// An add opens the editor for the new row with is_new set, so its save is reported with
    /// FinishAdd.
    /// </summary>
    private void GENREFERENCEControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      // Swaps the views: the list is hidden, the tab shown and the editor focused.
      GENREFERENCEControl.Visible = false;
      tabControlMain.Visible = true;
      GENREFERENCERowControl_onTab.Focus();
    }

    private void GENREFERENCEControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      GENREFERENCEControl.Visible = false;
      tabControlMain.Visible = true;
      GENREFERENCERowControl_onTab.Focus();
    }

    /// <summary>
    /// A view request sets the same flags as an edit, so a save made from view is reported with
    /// FinishEdit.
    /// </summary>
    private void GENREFERENCEControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      GENREFERENCEControl.Visible = false;
      tabControlMain.Visible = true;
      GENREFERENCERowControl_onTab.Focus();
    }

    #region GENREFERENCERowControl_onTab handlers

		private void GENREFERENCERowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
      // For an add, the first save reports FinishAdd and clears is_new, so a second save of the
      // same row while the editor stays open reports FinishEdit. Both pass DialogResult.OK.
      if (is_new)
      {
        GENREFERENCEControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        GENREFERENCEControl.FinishEdit(e.Row, DialogResult.OK);
		}

    #endregion GENREFERENCERowControl_onTab handlers

    /// <summary>
    /// Clears the per-row state and shows the list again.
    /// </summary>
    private void GENREFERENCERowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;
      GENREFERENCEControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Before loading ends the page never blocks focus; afterwards, cancelling Validating keeps
    /// focus on the page while the editor reports that its row cannot be left.
    /// </summary>
    private void tabPageGENREFERENCEControl_Validating(object sender, CancelEventArgs e)
    {
      if (!loaded_) return;
      if (!GENREFERENCERowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="rowCollection"></param>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      // The base class takes the new collection first, then the list; an open editor is hidden
      // behind the list.
      base.ChangeRowCollection(rowCollection);
      GENREFERENCEControl.ChangeRowCollection(rowCollection);
      GENREFERENCEControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="row"></param>
    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      // After the base handles the row, the view always returns to the list.
      base.ChangeRow(row);

      GENREFERENCEControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Forwards language changes from the editor with the original sender.
    /// </summary>
    private void GENREFERENCERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code generated by the Designer
    /// <summary> 
    /// Required method for designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(GENREFERENCEControlTab));
      this.GENREFERENCEControl = new GENREFERENCEControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageGENREFERENCEControl = new System.Windows.Forms.TabPage();
      this.tabPageGENREFERENCEControl.SuspendLayout();
      this.GENREFERENCERowControl_onTab = new GENREFERENCERowControl(GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // GENREFERENCEControl
      // 
      this.GENREFERENCEControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GENREFERENCEControl.Location = new System.Drawing.Point(0, 0);
      this.GENREFERENCEControl.Name = "GENREFERENCEControl";
      this.GENREFERENCEControl.Visible = true;
      this.GENREFERENCEControl.Size = new System.Drawing.Size(518, 258);
      this.GENREFERENCEControl.TabIndex = 0;
      this.GENREFERENCEControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageGENREFERENCEControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageGENREFERENCEControl
      // 
      this.tabPageGENREFERENCEControl.Controls.Add(this.GENREFERENCERowControl_onTab);
      this.tabPageGENREFERENCEControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageGENREFERENCEControl.Name = "tabPageGENREFERENCEControl";
      this.tabPageGENREFERENCEControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageGENREFERENCEControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageGENREFERENCEControl.TabIndex = 0;
      this.tabPageGENREFERENCEControl.Text = "tabPageGENREFERENCEControl";
      this.tabPageGENREFERENCEControl.UseVisualStyleBackColor = true;
      this.tabPageGENREFERENCEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageGENREFERENCEControl_Validating);
      //
      // GENREFERENCERowControl_onTab
      //
      this.GENREFERENCERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GENREFERENCERowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.GENREFERENCERowControl_onTab.Name = "GENREFERENCERowControl_onTab";
      this.GENREFERENCERowControl_onTab.ShowClose = true;
      this.GENREFERENCERowControl_onTab.ShowSave = true;
      this.GENREFERENCERowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.GENREFERENCERowControl_onTab.TabIndex = 0;
      // 
      // GENREFERENCEControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.GENREFERENCEControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "GENREFERENCEControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.GENREFERENCEControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageGENREFERENCEControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
