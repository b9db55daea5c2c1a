/*
 * Shows a collection of WP2_2Implementation rows as a list. When the list raises an external add,
 * edit or view request, the list is hidden behind a tab control with a row editor page and a page
 * for that row's values. Loading runs once, directly or through a background worker that marshals
 * the work to the UI thread, and ends in OnEnd_Loading, which sets loaded_. The editor and values
 * controls are built on first use and later only rebound. Edit rights from the document control's
 * allowed collections can only turn the control read-only, and localization requested before the
 * children exist is stored and applied once they are built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.Resources;


using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
  /// <summary>
  /// The list and tabControlMain fill the same area; every path that switches views sets one of
  /// them visible and the other hidden.
  /// </summary>
  public class WP2_2ImplementationControlTab : RowCollectionControlBase
  {
    private WP2_2ImplementationControlOnTab WP2_2ImplementationControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageWP2_2ImplementationControl;
    private WP2_2ImplementationRowControl WP2_2ImplementationRowControl_onTab;
    private System.Windows.Forms.TabPage tabPageWP2_2ImplementationValues;
    private WP2_2ImplementationValuesControlTab WP2_2ImplementationValuesControl_onTab;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The constructor below only builds the designer layout here, so language subscriptions and
    /// localization wait until FDInitializeComponents runs.
    /// </summary>
    public WP2_2ImplementationControlTab()
      : this(null, null)
    {
    }

    /// <summary>
    /// Created by the first asynchronous ShowData call; set back to null only when its load failed.
    /// </summary>
    BackgroundWorker init_worker = null;
    /// <summary>
    /// Becomes true once the row editor has been initialized for a first row; later rows go through
    /// ChangeTabControls.
    /// </summary>
    bool tabControlsInited_ = false;
    /// <summary>
    /// The row in the editor, which the values page uses to find its collection; cleared when the
    /// editor closes.
    /// </summary>
    IRow last_row = null;

    public WP2_2ImplementationControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_  = documentControl;
                    // With a manager and outside the designer the full setup runs; otherwise only
                    // the designer layout is built.
                    if (!DesignMode && GUIObjectManager_ != null)
      {
                        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }
    }

    /// <summary>
    /// Guards FDInitializeComponents so localization and the language event subscriptions happen
    /// once.
    /// </summary>
    bool components_created = false;
    private void FDInitializeComponents()
    {
                    if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("WP2_2ImplementationControlTab - controls created");
        // The constructor without a manager has already built them.
        if (WP2_2ImplementationControl == null) InitializeComponent();
                        // Applies localization parameters that doLocalize stored while the child
                        // controls did not yet exist.
                        if (localizeParameters_in != null) laterDoLocalize();

                        this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        // Language changes of the three children are forwarded as this control's own event.
        WP2_2ImplementationControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                        WP2_2ImplementationRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        WP2_2ImplementationValuesControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }
    }
    private void Control_OnLanguageChanged(Object sender, LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Set only by OnEnd_Loading; once true, ShowData just returns to the list view.
    /// </summary>
    bool loaded_ = false;
    public bool Loaded { get { return loaded_; } }
    public void ShowData()
    {
      ShowData(true);
    }
    /// <summary>
    /// Once loaded, this only switches back to the list view. Before that, it loads either on the
    /// calling thread or on a single background worker. Later asynchronous calls while that worker
    /// exists do nothing; a synchronous one waits for it.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
                    WP2_2ImplementationControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
      if (synchronized)
      {
        // The wait pumps messages with DoEvents because the worker's Invoke of InitFDControls only
        // runs while the UI thread processes its queue; a blocking wait would never see loaded_
        // become true.
        if (init_worker == null || !init_worker.IsBusy)
          InitFDControls();
        else
          while (!loaded_ && init_worker.IsBusy)
            Application.DoEvents();
      }
      else
      {
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
          init_worker.RunWorkerAsync();
        }
      }
    }

    private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // A worker thread does not take the interface culture from the UI thread, so it is set here.
      // The controls are built and localized on the UI thread through Invoke.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      // Invoke rethrows any exception from InitFDControls on this thread, so it reaches
      // RunWorkerCompleted as e.Error.
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }
    private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      // A failed load is reported and the worker released, so a later call can load again.
      if (e.Error != null)
      {
        init_worker = null;
        Application.OnThreadException(e.Error);
      }
    }
    public delegate void OnEndHandler();
    private void OnEnd_Loading()
    {
      // Can be reached off the UI thread, so it re-invokes itself there before touching any
      // control.
      if (InvokeRequired)
      {
                    WP2_2ImplementationControlTab.OnEndHandler d = new WP2_2ImplementationControlTab.OnEndHandler(OnEnd_Loading);
        this.Invoke(d, new object[] { });
      }
      else
      {
        // The row editor sits on the hidden tab page; making it visible here lets it show as soon
        // as the tab control is switched in.
        WP2_2ImplementationRowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();
        // A focused control re-announces itself as the active item now that its data is loaded.
        if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }
    private void InitFDControls()
    {
            FDInitializeComponents();

            // checkAllows runs before Init so a missing edit right has already set readOnly_ when
            // the list receives it.
            checkAllows();

              // Exactly one backslash joins folder and file name: with PathLayouts of Layouts or
              // Layouts\ and mode M, both give
              // Layouts\FDWorkPlace.WP2_2ImplementationTabControl_M_.xml.
              SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "FDWorkPlace.WP2_2ImplementationTabControl_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\FDWorkPlace.WP2_2ImplementationTabControl_" + documentControl_.Mode + "_.xml";
      WP2_2ImplementationControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2ImplementationControlTab));
      WP2_2ImplementationControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      ((IActiveItem)WP2_2ImplementationControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      WP2_2ImplementationControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_2ImplementationControl_OnExternalStartAdd);
      WP2_2ImplementationControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_2ImplementationControl_OnExternalStartEdit);
      WP2_2ImplementationControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_2ImplementationControl_OnExternalStartView);

                    ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
      // The list is filled before loading is marked finished.
      WP2_2ImplementationControl.ShowData();
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Runs for the first row opened in the editor; it also calls OnEnd_Loading, which sets loaded_
    /// again and re-announces the active item if focused.
    /// </summary>
    private void InitTabControls(IRow row)
    {
            FDInitializeComponents();

            checkAllows();
            WP2_2ImplementationRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2ImplementationControlTab));
            // The editor gets this control as its parent collection control before Init.
            WP2_2ImplementationRowControl_onTab.ParentRowCollectionControl = this;
            WP2_2ImplementationRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      ((IActiveItem)WP2_2ImplementationRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            WP2_2ImplementationRowControl_onTab.OnLanguageChanged += new LanguageChanged(WP2_2ImplementationRowControl_onTab_OnLanguageChanged);
            WP2_2ImplementationRowControl_onTab.OnClose += new EventHandler(WP2_2ImplementationRowControl_onTab_OnClose);
            WP2_2ImplementationRowControl_onTab.OnAfterSave += new RowEventHandler(WP2_2ImplementationRowControl_onTab_OnAfterSave);

                    ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;
      OnEnd_Loading();
    }
    bool WP2_2ImplementationValuesTabInited = false;
    /// <summary>
    /// Built on the first visit to the values page, binding the values control to the values
    /// collection of the row in the editor; the cast requires that row to be a WP2_2Implementation.
    /// </summary>
    private void InitWP2_2ImplementationValuesTab(IRow row)
    {
            WP2_2ImplementationValuesControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "FDWorkPlace.WP2_2ImplementationValuesOnTab_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\FDWorkPlace.WP2_2ImplementationValuesOnTab_" + documentControl_.Mode + "_.xml";
      WP2_2ImplementationValuesControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2ImplementationValuesControlTab));
      WP2_2ImplementationValuesControl_onTab.TypeName = "WP2_2ImplementationValues";
      WP2_2ImplementationValuesControl_onTab.Init(guiManager_, ((WP2_2Implementation)row).WP2_2ImplementationValuesCollection, documentControl_, readOnly_, immediatelySave_);
      ((IActiveItem)WP2_2ImplementationValuesControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      // A new row has no stored values yet, so its page stays disabled; for a row that is both new
      // and synthetic, the row returned by GetLocalized decides instead.
      if (row.IsNew && row.IsSynthetic)
      {
        IRow row1 = row.GetLocalized(""); 
        tabPageWP2_2ImplementationValues.Enabled = !row1.IsNew;
      }
      else
        tabPageWP2_2ImplementationValues.Enabled = !row.IsNew;
      WP2_2ImplementationValuesTabInited = true;
    }
    /// <summary>
    /// Reuses the values control for another row and applies the same enabled rule as the first
    /// build.
    /// </summary>
    private void ChangeWP2_2ImplementationValuesTab(IRow row)
    {
      WP2_2ImplementationValuesControl_onTab.ChangeRowCollection(((WP2_2Implementation)row).WP2_2ImplementationValuesCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        IRow row1 = row.GetLocalized(""); 
        tabPageWP2_2ImplementationValues.Enabled = !row1.IsNew;
      }
      else
        tabPageWP2_2ImplementationValues.Enabled = !row.IsNew;
    }
    private void ChangeTabControls(IRow row)
    {
            // The editor is rebound with the current ReadOnly value, and the first page is
            // selected so each row opens on the editor page rather than on the page last shown.
            WP2_2ImplementationRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageWP2_2ImplementationControl;
    }

    GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Reads the access entry for this collection's type and caches it; while no entry is found,
    /// the lookup repeats on each call. An entry without edit rights sets readOnly_, but it never
    /// clears a read-only state. Returns whether an entry is cached.
    /// </summary>
    private bool checkAllows()
    {
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
          {
            currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
            if (!readOnly_)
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

    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      this.Rise_OnItemSelect(e);
    }

    LocalizeParameters localizeParameters_in = null;
    /// <summary>
    /// Stores the parameters; if the children are not built yet, FDInitializeComponents applies
    /// them later.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
    private void laterDoLocalize()
        {
            // Each child localizes itself, while the two tab page captions come from this
            // control's resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2ImplementationControlTab));
            WP2_2ImplementationControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageWP2_2ImplementationControl, "tabPageWP2_2ImplementationControl");
                    WP2_2ImplementationRowControl_onTab.Localize(localizeParameters_in);
      WP2_2ImplementationValuesControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageWP2_2ImplementationValues, "tabPageWP2_2ImplementationValues");
    }

    /// <summary>
    /// is_new decides whether the next save finishes an add or an edit on the list.
    /// </summary>
    bool is_new = false;
    bool is_edit = false;
    /// <summary>
    /// Opens the editor for a row being added; is_new stays true until the first successful save.
    /// </summary>
    void WP2_2ImplementationControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
      WP2_2ImplementationControl.Visible = false;
      tabControlMain.Visible = true;
            WP2_2ImplementationRowControl_onTab.Focus();
        }
    void WP2_2ImplementationControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
      WP2_2ImplementationControl.Visible = false;
      tabControlMain.Visible = true;
            WP2_2ImplementationRowControl_onTab.Focus();
        }
    /// <summary>
    /// Viewing sets the same flags as editing, so a save from here finishes as an edit.
    /// </summary>
    void WP2_2ImplementationControl_OnExternalStartView(object sender, RowEventArgument e)
    {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
      WP2_2ImplementationControl.Visible = false;
      tabControlMain.Visible = true;
            WP2_2ImplementationRowControl_onTab.Focus();
        }
    /// <summary>
    /// On the first save of an added row, the row now exists, so its values page is enabled, the
    /// list finishes the add and is_new is cleared; a second save of the same row then takes the
    /// FinishEdit branch.
    /// </summary>
    void WP2_2ImplementationRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {
            if (is_new)
            {
                tabPageWP2_2ImplementationValues.Enabled = true;
                WP2_2ImplementationControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                WP2_2ImplementationControl.FinishEdit(e.Row, DialogResult.OK);
        }

    /// <summary>
    /// Closing the editor forgets the row and flags and shows the list again.
    /// </summary>
    void WP2_2ImplementationRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
            is_new = false;
            is_edit = false;
            WP2_2ImplementationControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// The values page is built on the first visit and again whenever the values control reports it
    /// is not Initialized; otherwise it is rebound to last_row. Either way it then reloads its data
    /// synchronously.
    /// </summary>
    private void tabPageWP2_2ImplementationValues_Enter(object sender, EventArgs e)
    {
      if (WP2_2ImplementationValuesTabInited && WP2_2ImplementationValuesControl_onTab.Initialized)
        ChangeWP2_2ImplementationValuesTab(last_row);
      else
        InitWP2_2ImplementationValuesTab(last_row);
      WP2_2ImplementationValuesControl_onTab.ShowData(true);
      WP2_2ImplementationValuesControl_onTab.Focus();
    }

    private void tabPageWP2_2ImplementationControl_Validating(object sender, CancelEventArgs e)
    {
      // Before loading finishes the editor is not set up, so no check is made.
      if (!Loaded) return;

            // Leaving the editor page is cancelled while the editor refuses to change rows, which
            // keeps the user on that page.
            if (!WP2_2ImplementationRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

    /// <summary>
    /// A click on the tab strip while the values page is selected runs the same load as entering
    /// it, refreshing that page from last_row.
    /// </summary>
    private void tabControlMain_Click(object sender, EventArgs e)
    {
      if (tabControlMain.SelectedTab.Equals(tabPageWP2_2ImplementationValues))
      {
        tabPageWP2_2ImplementationValues_Enter(sender, e);
      }
    }

    /// <summary>
    /// A new collection goes to both the base class and the list, and the view returns to the list;
    /// last_row and the add and edit flags are left as they are.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
        {
      base.ChangeRowCollection(rowCollection);
      WP2_2ImplementationControl.ChangeRowCollection(rowCollection);
      WP2_2ImplementationControl.Visible = true;
      tabControlMain.Visible = false;
    }
    /// <summary>
    /// Returns to the list after the base class takes the row, as ChangeRowCollection does.
    /// </summary>
    public override void ChangeRow(IRow row)
        {
      base.ChangeRow(row);
      WP2_2ImplementationControl.Visible = true;
      tabControlMain.Visible = false;
    }

    void WP2_2ImplementationRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the list and the two tab pages; the tab control starts hidden, so the list shows
    /// first.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2ImplementationControlTab));
      this.WP2_2ImplementationControl = new WP2_2ImplementationControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageWP2_2ImplementationControl = new System.Windows.Forms.TabPage();
      this.tabPageWP2_2ImplementationControl.SuspendLayout();
      this.tabPageWP2_2ImplementationValues = new System.Windows.Forms.TabPage();
      this.tabPageWP2_2ImplementationValues.SuspendLayout();
      this.WP2_2ImplementationValuesControl_onTab = new WP2_2ImplementationValuesControlTab(this.GUIObjectManager, this.DocumentControl);
      this.WP2_2ImplementationRowControl_onTab = new WP2_2ImplementationRowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // WP2_2ImplementationControl
      // 
      this.WP2_2ImplementationControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WP2_2ImplementationControl.Location = new System.Drawing.Point(0, 0);
      this.WP2_2ImplementationControl.Name = "WP2_2ImplementationControl";
      this.WP2_2ImplementationControl.Visible = true;
      this.WP2_2ImplementationControl.Size = new System.Drawing.Size(518, 258);
      this.WP2_2ImplementationControl.TabIndex = 0;
      this.WP2_2ImplementationControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageWP2_2ImplementationControl);
      this.tabControlMain.Controls.Add(this.tabPageWP2_2ImplementationValues);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageWP2_2ImplementationControl
      // 
      this.tabPageWP2_2ImplementationControl.Controls.Add(this.WP2_2ImplementationRowControl_onTab);
      this.tabPageWP2_2ImplementationControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageWP2_2ImplementationControl.Name = "tabPageWP2_2ImplementationControl";
      this.tabPageWP2_2ImplementationControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageWP2_2ImplementationControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageWP2_2ImplementationControl.TabIndex = 0;
      this.tabPageWP2_2ImplementationControl.Text = "tabPageWP2_2ImplementationControl";
      this.tabPageWP2_2ImplementationControl.UseVisualStyleBackColor = true;
      this.tabPageWP2_2ImplementationControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWP2_2ImplementationControl_Validating);
      // 
      // tabPageWP2_2ImplementationValues
      // 
      this.tabPageWP2_2ImplementationValues.Controls.Add(this.WP2_2ImplementationValuesControl_onTab);
      this.tabPageWP2_2ImplementationValues.Location = new System.Drawing.Point(4, 22);
      this.tabPageWP2_2ImplementationValues.Name = "tabPageWP2_2ImplementationValues";
      this.tabPageWP2_2ImplementationValues.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageWP2_2ImplementationValues.Size = new System.Drawing.Size(510, 232);
      this.tabPageWP2_2ImplementationValues.TabIndex = 1;
      this.tabPageWP2_2ImplementationValues.Text = "tabPageWP2_2ImplementationValues";
      this.tabPageWP2_2ImplementationValues.UseVisualStyleBackColor = true;
      this.tabPageWP2_2ImplementationValues.Enter += new System.EventHandler(this.tabPageWP2_2ImplementationValues_Enter);
      // 
      // WP2_2ImplementationRowControl_onTab
      // 
      this.WP2_2ImplementationRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WP2_2ImplementationRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.WP2_2ImplementationRowControl_onTab.Name = "WP2_2ImplementationRowControl_onTab";
      this.WP2_2ImplementationRowControl_onTab.ShowClose = true;
      this.WP2_2ImplementationRowControl_onTab.ShowSave = true;
      this.WP2_2ImplementationRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.WP2_2ImplementationRowControl_onTab.TabIndex = 0;
      // 
      // WP2_2ImplementationValuesControl_onTab
      // 
      this.WP2_2ImplementationValuesControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WP2_2ImplementationValuesControl_onTab.ExternalRowEditor = true;
      this.WP2_2ImplementationValuesControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.WP2_2ImplementationValuesControl_onTab.Name = "WP2_2ImplementationValuesControl_onTab";
      this.WP2_2ImplementationValuesControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.WP2_2ImplementationValuesControl_onTab.TabIndex = 0;
      // 
      // WP2_2ImplementationControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.WP2_2ImplementationControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "WP2_2ImplementationControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.WP2_2ImplementationControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageWP2_2ImplementationControl.ResumeLayout(false);
      this.tabPageWP2_2ImplementationValues.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
