/*
 * A user control that switches between two views of a collection of workplace rows: a list
 * control, and a tab control that holds a row editor and two tabs for the selected row's settings
 * and custom workspace sub-collections. The control starts in the list view. When the list raises
 * its external add, edit or view events, the handlers store the row in last_row, bind or rebind
 * the editor, and show the tabs. The editor's close event returns to the list view. The two
 * sub-tabs are built lazily the first time each is entered, and they read last_row. Loading can
 * happen at once or after a BackgroundWorker. Language-change events from the child controls are
 * raised again by this control.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using System.ComponentModel;
using BELLERIA.BLL.Common.Utils;


namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
  /// <summary>
  /// The list control (FDUSWorkplaceControl) and tabControlMain both fill the control, and the
  /// visibility flips below keep exactly one of them shown.
  /// </summary>
  public class FDUSWorkplaceControlTab : RowCollectionControlBase
  {
        #region Private
        private FDUSWorkplaceControlOnTab FDUSWorkplaceControl;
        /// <summary>
        /// Created on the first asynchronous ShowData call and never reset, so the background path
        /// can start only once per instance.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private TabControl tabControlMain;
        private TabPage tabPageFDUSWorkplaceControl;
        private FDUSWorkplaceRowControl FDUSWorkplaceRowControl_onTab;
        /// <summary>
        /// Set once InitTabControls has bound the row editor; later add, edit or view requests only
        /// rebind it through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// The row currently open in the editor. Both sub-tabs read their sub-collections from it,
        /// so it must be set before either tab page is entered.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Set only by FDInitializeComponents. The designer path in the constructor builds the
        /// layout without setting it.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Holds the latest parameters passed to doLocalize, so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private TabPage tabPageFDUSWPSettings;
        private FDUSWPSettingsControlTab FDUSWPSettingsControl_onTab;
        /// <summary>
        /// Both this flag and the child control's Initialized property must be true before the
        /// settings tab is rebound instead of rebuilt.
        /// </summary>
        private bool FDUSWPSettingsTabInited = false;
        private TabPage tabPageFDUSWPCustomWorkSpace;
        private FDUSWPCustomWorkSpaceControlTab FDUSWPCustomWorkSpaceControl_onTab;
        private bool FDUSWPCustomWorkSpaceTabInited = false;
        #endregion

        /// <summary>
        /// Passing null managers routes construction to the plain designer layout.
        /// </summary>
        public FDUSWorkplaceControlTab():this(null, null)
        {
        }

        #region Constructors
        public FDUSWorkplaceControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;
            // Child controls are created and wired through FDInitializeComponents only when a
            // manager is supplied. Otherwise only InitializeComponent runs.
            if (!DesignMode && (this.GUIObjectManager_ != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("FDUSWorkplaceControlTab - controls created");
                InitializeComponent();
                // Localization requested through doLocalize before the controls existed is applied
                // here, after InitializeComponent has created them.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // These four subscriptions forward language changes from the list, the editor and
                // both sub-tab controls to this control's own subscribers.
                this.FDUSWorkplaceControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.FDUSWorkplaceRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.FDUSWPSettingsControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.FDUSWPCustomWorkSpaceControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                // Set last, so the later calls from InitFDControls and InitTabControls skip this
                // whole block.
                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Rise_OnLanguageChanged(sender, e);
        }
        #endregion
        #region Public
        public bool Loaded
        {
            get { return loaded_; }
        }
        /// <summary>
        /// Defaults to synchronous loading on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }
        public void ShowData(bool synchronized)
        {
            // Once loaded, a call only returns to the list view. With synchronized false and a
            // worker already created, the call does nothing.
            if (loaded_)
            {
                  this.FDUSWorkplaceControl.Visible = true;
                  this.tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                  InitFDControls();
            }
            else
            {
              if (init_worker == null)
              {
                init_worker = new BackgroundWorker();
                init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                // The controls are built in the RunWorkerCompleted handler, not in DoWork.
                init_worker.RunWorkerAsync();
              }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
          // A BackgroundWorker thread does not inherit the UI thread's culture, so the interface
          // culture is set here for any work done on this thread; controls are built on the UI
          // thread once the worker completes.
          Application.CurrentCulture = Manager.InterfaceCultureInfo;
          Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
          Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
          this.InitFDControls();
        }

        private bool loaded_ = false;

        public delegate void OnEndHandler();

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself through Invoke, so
        /// loaded_ and the control state change only on the UI thread.
        /// </summary>
        private void OnEnd_Loading()
        {
          if (this.InvokeRequired)
          {
            OnEndHandler d = new OnEndHandler(OnEnd_Loading);
            this.Invoke(d, new object[0]);
          }
          else
          {
            this.FDUSWorkplaceRowControl_onTab.Visible = true;
            loaded_ = true;
            this.Refresh();
            // The item-select event is raised only when this control has focus at the end of
            // loading.
            if (this.Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
          }
        }

        /// <summary>
        /// Init controls.
        /// </summary>
        private void InitFDControls()
        {
          // Permissions are checked before Init receives readOnly_, because checkAllows can switch
          // readOnly_ to true.
          FDInitializeComponents();
          checkAllows();
          // A trailing backslash is added only when missing. For example, PathLayouts "D:\L" with
          // Mode M gives "D:\L\FDUserSettings.FDUSWorkplaceTabControl_M_.xml", and "D:\L\" gives
          // the same path.
          this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDUserSettings.FDUSWorkplaceTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDUserSettings.FDUSWorkplaceTabControl_" + documentControl_.Mode + "_.xml";
          this.FDUSWorkplaceControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWorkplaceControlTab));
          this.FDUSWorkplaceControl.Init(this.guiManager_, this.rowCollection_, this.documentControl_, readOnly_, true);
          ((IActiveItem)FDUSWorkplaceControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
          // These three events are what move the control from the list view to the tab view.
          this.FDUSWorkplaceControl.OnExternalStartAdd += new RowEventHandler(this.FDUSWorkplaceControl_OnExternalStartAdd);
          this.FDUSWorkplaceControl.OnExternalStartEdit += new RowEventHandler(this.FDUSWorkplaceControl_OnExternalStartEdit);
          this.FDUSWorkplaceControl.OnExternalStartView += new RowEventHandler(this.FDUSWorkplaceControl_OnExternalStartView);
          ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
          this.FDUSWorkplaceControl.ShowData();
          lock (this)
          {
            // Marks the control loaded. After this, ShowData only switches back to the list view.
            OnEnd_Loading();
          }
        }

    /// <summary>
    /// Инициализация управляющих контролов на закладках
    /// </summary>
    /// <param name="row"></param>
    private void InitTabControls(IRow row)
    {
      // Normally a no-op, because components_created is already true after InitFDControls.
      FDInitializeComponents();
      checkAllows();

      //FDUSWorkplace
      this.FDUSWorkplaceRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWorkplaceControlTab));
      this.FDUSWorkplaceRowControl_onTab.ParentRowCollectionControl = this;
      // The editor gets both the row and the whole collection, and uses the readOnly_ value that
      // checkAllows may have just lowered.
      this.FDUSWorkplaceRowControl_onTab.Init(this.guiManager_, row, this.rowCollection_, this.documentControl_, readOnly_);
      ((IActiveItem)FDUSWorkplaceRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
      this.FDUSWorkplaceRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FDUSWorkplaceRowControl_onTab_OnLanguageChanged);
      // Close and after-save events from the editor drive the return to the list and the FinishAdd
      // or FinishEdit calls on the list.
      this.FDUSWorkplaceRowControl_onTab.OnClose += new EventHandler(FDUSWorkplaceRowControl_onTab_OnClose);
      this.FDUSWorkplaceRowControl_onTab.OnAfterSave += new RowEventHandler(FDUSWorkplaceRowControl_onTab_OnAfterSave);

      ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;

      // Calls OnEnd_Loading again, so the editor is made visible and loaded_ is set even if the
      // list has not finished loading.
      OnEnd_Loading();
    }

    /// <summary>
    /// Инициализация закладки "Настройки рабочего места"
    /// </summary>
    /// <param name="row"></param>
    private void InitFDUSWPSettingsTab(IRow row)
    {
      //FDUSWPSettings
      this.FDUSWPSettingsControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDUserSettings.FDUSWPSettingsOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDUserSettings.FDUSWPSettingsOnTab_" + documentControl_.Mode + "_.xml";
      this.FDUSWPSettingsControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPSettingsControlTab));
      this.FDUSWPSettingsControl_onTab.TypeName = "FDUSWPSettings";
      // The cast requires last_row to be an FDUSWorkplace. A null last_row here fails before any
      // binding.
      this.FDUSWPSettingsControl_onTab.Init(this.guiManager_, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWorkplace)row).FDUSWPSettingsCollection, this.documentControl_, readOnly_, immediatelySave_);
      ((IActiveItem)FDUSWPSettingsControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
      // The settings tab is usable only for a row that is already stored. A new synthetic row is
      // judged by the row GetLocalized returns for an empty culture name. Any other new row
      // disables the tab until OnAfterSave enables it.
      if (row.IsNew && row.IsSynthetic)
      {
              IRow row0 = row.GetLocalized(String.Empty);
              this.tabPageFDUSWPSettings.Enabled = !row0.IsNew;
      }
      else this.tabPageFDUSWPSettings.Enabled = !row.IsNew;

      this.FDUSWPSettingsTabInited = true;
    }

    /// <summary>
    /// Обновление закладки "Настройки рабочего места"
    /// </summary>
    /// <param name="row"></param>
    private void ChangeFDUSWPSettingsTab(IRow row)
    {
      // Reuses the existing control and only swaps its collection for the current row's. The same
      // enable rule as in InitFDUSWPSettingsTab follows.
      this.FDUSWPSettingsControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDUserSettings.FDUSWorkplace)row).FDUSWPSettingsCollection);
      if (row.IsNew && row.IsSynthetic)
      {
              IRow row0 = row.GetLocalized(String.Empty);
              this.tabPageFDUSWPSettings.Enabled = !row0.IsNew;
      }
      else this.tabPageFDUSWPSettings.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Инициализация закладки "Настройки рабочей области"
    /// </summary>
    /// <param name="row"></param>
    private void InitFDUSWPCustomWorkSpaceTab(IRow row)
    {
      //FDUSWPCustomWorkSpace
      this.FDUSWPCustomWorkSpaceControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDUserSettings.FDUSWPCustomWorkSpaceOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDUserSettings.FDUSWPCustomWorkSpaceOnTab_" + documentControl_.Mode + "_.xml";
      this.FDUSWPCustomWorkSpaceControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPCustomWorkSpaceControlTab));
      this.FDUSWPCustomWorkSpaceControl_onTab.TypeName = "FDUSWPCustomWorkSpace";
      // Mirrors InitFDUSWPSettingsTab for the custom workspace sub-collection, with its own
      // settings file, type name and enable rule.
      this.FDUSWPCustomWorkSpaceControl_onTab.Init(this.guiManager_, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWorkplace)row).FDUSWPCustomWorkSpaceCollection, this.documentControl_, readOnly_, immediatelySave_);
      ((IActiveItem)FDUSWPCustomWorkSpaceControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
      if (row.IsNew && row.IsSynthetic)
      {
              IRow row0 = row.GetLocalized(String.Empty);
              this.tabPageFDUSWPCustomWorkSpace.Enabled = !row0.IsNew;
      }
      else this.tabPageFDUSWPCustomWorkSpace.Enabled = !row.IsNew;

      this.FDUSWPCustomWorkSpaceTabInited = true;
    }

    /// <summary>
    /// Обновление закладки "Настройки рабочей области"
    /// </summary>
    /// <param name="row"></param>
    private void ChangeFDUSWPCustomWorkSpaceTab(IRow row)
    {
      // Rebinds the existing custom workspace control to the current row's sub-collection and
      // reapplies the enable rule.
      this.FDUSWPCustomWorkSpaceControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDUserSettings.FDUSWorkplace)row).FDUSWPCustomWorkSpaceCollection);
      if (row.IsNew && row.IsSynthetic)
      {
              IRow row0 = row.GetLocalized(String.Empty);
              this.tabPageFDUSWPCustomWorkSpace.Enabled = !row0.IsNew;
      }
      else this.tabPageFDUSWPCustomWorkSpace.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Обновление управляющих контролов на закладках
    /// </summary>
    /// <param name="row"></param>
    private void ChangeTabControls(IRow row)
    {
      // Rebinds the already initialized editor with the current ReadOnly value.
      this.FDUSWorkplaceRowControl_onTab.ChangeRow(row, this.ReadOnly);
      // Returns to the first tab, so a sub-tab shown for the previous row must be entered again,
      // and so rebound, for the new one.
      tabControlMain.SelectedTab = tabPageFDUSWorkplaceControl;
    }
    #endregion

    /// <summary>
    /// Cached after the first successful lookup and not looked up again afterwards.
    /// </summary>
    private GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Returns true only when permissions for this collection were found. With no document control
    /// or no matching entry, nothing is cached and the next call tries again.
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
              // Only moves readOnly_ from false to true. A control already read-only is never made
              // editable here.
              readOnly_ = !currentAllows.AllowEdit;
            }
          }
        }
      }

      if (currentAllows != null) return true;
      return false;
    }

    #region FDUSWorkplaceControlTab Design
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      base.Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Records the parameters every time. They are applied at once only if the children exist, and
    /// otherwise when FDInitializeComponents runs.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        localizeParameters_in = localizeParameters;
        if (components_created) laterDoLocalize();
    }
    /// <summary>
    /// Each child localizes itself, and the three tab captions are read from this type's resources
    /// under the page names.
    /// </summary>
    private void laterDoLocalize()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWorkplaceControlTab));
        this.FDUSWorkplaceControl.Localize(this.localizeParameters_in);
        resources.ApplyResources(this.tabPageFDUSWorkplaceControl, "tabPageFDUSWorkplaceControl");
        this.FDUSWorkplaceRowControl_onTab.Localize(this.localizeParameters_in);
        this.FDUSWPSettingsControl_onTab.Localize(this.localizeParameters_in);
        resources.ApplyResources(this.tabPageFDUSWPSettings, "tabPageFDUSWPSettings");
        this.FDUSWPCustomWorkSpaceControl_onTab.Localize(this.localizeParameters_in);
        resources.ApplyResources(this.tabPageFDUSWPCustomWorkSpace, "tabPageFDUSWPCustomWorkSpace");
    }

    /// <summary>
    /// Обновление коллекции записей
    /// </summary>
    /// <param name="rowCollection"></param>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      // The new collection goes to the list control. last_row and the edit flags are not cleared
      // here, so an open editor is simply hidden.
      base.ChangeRowCollection(rowCollection);
      this.FDUSWorkplaceControl.ChangeRowCollection(rowCollection);

      FDUSWorkplaceControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Обновление записи
    /// </summary>
    /// <param name="row"></param>
    public override void ChangeRow(IRow row)
    {
        // Only the base row is changed. The view returns to the list without rebinding the editor.
        base.ChangeRow(row);

        FDUSWorkplaceControl.Visible = true;
        tabControlMain.Visible = false;
    }

    #region Events
    
    /// <summary>
    /// Chooses between FinishAdd and FinishEdit when the editor reports a save.
    /// </summary>
    private bool is_new = false;
    private bool is_edit = false;

    /// <summary>
    /// В контрол FDUSWorkplaceControl запросили создание записи
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FDUSWorkplaceControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
        // The row is stored before the editor is bound, because the sub-tabs read last_row when
        // they are entered.
        last_row = e.Row;
        is_new = true;
        is_edit = false;

        if (tabControlsInited_) ChangeTabControls(e.Row);
        else InitTabControls(e.Row);

        // The list is hidden before the tabs are shown, then focus moves into the editor.
        FDUSWorkplaceControl.Visible = false;
        tabControlMain.Visible = true;
        this.FDUSWorkplaceRowControl_onTab.Focus();
    }

    /// <summary>
    /// В контрол FDUSWorkplaceControl запросили изменение записи
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FDUSWorkplaceControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
        last_row = e.Row;
        is_new = false;
        is_edit = true;

        if (tabControlsInited_) ChangeTabControls(e.Row);
        else InitTabControls(e.Row);

        FDUSWorkplaceControl.Visible = false;
        tabControlMain.Visible = true;
        this.FDUSWorkplaceRowControl_onTab.Focus();
    }

    /// <summary>
    /// В контрол FDUSWorkplaceControl запросили просмотр записи
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FDUSWorkplaceControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
        // Sets the same flags as the edit request, so a save made after a view request completes
        // as an edit.
        last_row = e.Row;
        is_new = false;
        is_edit = true;

        if (tabControlsInited_) ChangeTabControls(e.Row);
        else InitTabControls(e.Row);

        FDUSWorkplaceControl.Visible = false;
        tabControlMain.Visible = true;
        this.FDUSWorkplaceRowControl_onTab.Focus();
    }

    /// <summary>
    /// В контроле FDUSWorkplaceRowControl_onTab выполнен метод AfterSave
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FDUSWorkplaceRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
        // For a new row, the first save enables both sub-tabs and calls FinishAdd. is_new is then
        // cleared, so a second save of the same row goes to FinishEdit.
        if (is_new)
        {
          this.tabPageFDUSWPSettings.Enabled = true;
          this.tabPageFDUSWPCustomWorkSpace.Enabled = true;

          FDUSWorkplaceControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
          is_new = false;
        }
        else FDUSWorkplaceControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
    }

    /// <summary>
    /// Требование закрыть состояние RowEdit контрола FDUSWorkplaceRowControl_onTab
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FDUSWorkplaceRowControl_onTab_OnClose(object sender, EventArgs e)
    {
        // Clearing last_row leaves the sub-tabs without a row until the next add, edit or view
        // request.
        last_row = null;
        is_new = false;
        is_edit = false;
        ((System.Windows.Forms.Control)FDUSWorkplaceControl).Visible = true;
        ((System.Windows.Forms.Control)tabControlMain).Visible = false;
    }

    /// <summary>
    /// Выбор закладки "Настройки рабочего места"
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tabPageFDUSWPSettings_Enter(object sender, EventArgs e)
    {
      // Rebuilds instead of rebinding if the child control has lost its Initialized state. Data is
      // shown again on every entry, so the tab always reflects last_row.
      if (FDUSWPSettingsTabInited && this.FDUSWPSettingsControl_onTab.Initialized) ChangeFDUSWPSettingsTab(last_row);
      else InitFDUSWPSettingsTab(last_row);
      this.FDUSWPSettingsControl_onTab.ShowData(true);
      this.FDUSWPSettingsControl_onTab.Focus();
    }

    /// <summary>
    /// Выбор закладки "Настройки рабочей области"
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tabPageFDUSWPCustomWorkSpace_Enter(object sender, EventArgs e)
    {
      // Same rule as the settings tab: rebind when both flags hold, rebuild otherwise, and reload
      // the data on every entry.
      if (FDUSWPCustomWorkSpaceTabInited && this.FDUSWPCustomWorkSpaceControl_onTab.Initialized) ChangeFDUSWPCustomWorkSpaceTab(last_row);
      else InitFDUSWPCustomWorkSpaceTab(last_row);
      this.FDUSWPCustomWorkSpaceControl_onTab.ShowData(true);
      this.FDUSWPCustomWorkSpaceControl_onTab.Focus();
    }

    /// <summary>
    /// Закладке tabPageFDUSWorkplaceControl запрошена смена фокуса. Проверяется состояние строки.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tabPageFDUSWorkplaceControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Skipped until loading is finished. After that, if the editor reports that the row cannot
      // be left, the cancel keeps focus on the editor tab.
      if (!this.loaded_) return;
      if (!FDUSWorkplaceRowControl_onTab.CanChangeRow()) e.Cancel = true;
    }

    /// <summary>
    /// Нажатие на закладке tabControlMain
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tabControlMain_Click(object sender, EventArgs e)
    {
    // Clicking a sub-tab header reruns its Enter handler, so the tab is rebound and reloaded even
    // when focus is already inside it.
    if (tabControlMain.SelectedTab.Equals(tabPageFDUSWPSettings))
    {
      tabPageFDUSWPSettings_Enter(sender, e);
    }
    else if (tabControlMain.SelectedTab.Equals(tabPageFDUSWPCustomWorkSpace))
    {
      tabPageFDUSWPCustomWorkSpace_Enter(sender, e);
    }
    }

    #endregion

    #region Language

    /// <summary>
    /// Raises the editor's language-change event again. It is also forwarded through
    /// Control_OnLanguageChanged, subscribed in FDInitializeComponents.
    /// </summary>
    private void FDUSWorkplaceRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }


    /// <summary>
    /// Builds the list and the tab control docked on top of each other, with the list visible and
    /// the tabs hidden. It wires the tab Enter, Validating and Click handlers that drive the
    /// sub-tabs.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWorkplaceControlTab));
            this.FDUSWorkplaceControl = new FDUSWorkplaceControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDUSWorkplaceControl = new System.Windows.Forms.TabPage();
            this.tabPageFDUSWorkplaceControl.SuspendLayout();
            this.tabPageFDUSWPSettings = new System.Windows.Forms.TabPage();
            this.tabPageFDUSWPSettings.SuspendLayout();
            this.FDUSWPSettingsControl_onTab = new FDUSWPSettingsControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageFDUSWPCustomWorkSpace = new System.Windows.Forms.TabPage();
            this.tabPageFDUSWPCustomWorkSpace.SuspendLayout();
            this.FDUSWPCustomWorkSpaceControl_onTab = new FDUSWPCustomWorkSpaceControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FDUSWorkplaceRowControl_onTab = new FDUSWorkplaceRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDUSWorkplaceControl
            // 
            this.FDUSWorkplaceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDUSWorkplaceControl.ExternalRowEditor = true;
            this.FDUSWorkplaceControl.Location = new System.Drawing.Point(0, 0);
            this.FDUSWorkplaceControl.Name = "FDUSWorkplaceControl";
            this.FDUSWorkplaceControl.Visible = true;
            this.FDUSWorkplaceControl.Size = new System.Drawing.Size(518, 258);
            this.FDUSWorkplaceControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDUSWorkplaceControl);
            this.tabControlMain.Controls.Add(this.tabPageFDUSWPSettings);
            this.tabControlMain.Controls.Add(this.tabPageFDUSWPCustomWorkSpace);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDUSWorkplaceControl
            // 
            this.tabPageFDUSWorkplaceControl.Controls.Add(this.FDUSWorkplaceRowControl_onTab);
            this.tabPageFDUSWorkplaceControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDUSWorkplaceControl.Name = "tabPageFDUSWorkplaceControl";
            this.tabPageFDUSWorkplaceControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDUSWorkplaceControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDUSWorkplaceControl.TabIndex = 0;
            this.tabPageFDUSWorkplaceControl.Text = "tabPageFDUSWorkplaceControl";
            this.tabPageFDUSWorkplaceControl.UseVisualStyleBackColor = true;
            this.tabPageFDUSWorkplaceControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDUSWorkplaceControl_Validating);
            // 
            // tabPageFDUSWPSettings
            // 
            this.tabPageFDUSWPSettings.Controls.Add(this.FDUSWPSettingsControl_onTab);
            this.tabPageFDUSWPSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDUSWPSettings.Name = "tabPageFDUSWPSettings";
            this.tabPageFDUSWPSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDUSWPSettings.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDUSWPSettings.TabIndex = 1;
            this.tabPageFDUSWPSettings.Text = "tabPageFDUSWPSettings";
            this.tabPageFDUSWPSettings.UseVisualStyleBackColor = true;
            this.tabPageFDUSWPSettings.Enter += new System.EventHandler(this.tabPageFDUSWPSettings_Enter);
            // 
            // FDUSWPSettingsControl_onTab
            // 
            this.FDUSWPSettingsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDUSWPSettingsControl_onTab.ExternalRowEditor = true;
            this.FDUSWPSettingsControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDUSWPSettingsControl_onTab.Name = "FDUSWPSettingsControl_onTab";
            this.FDUSWPSettingsControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDUSWPSettingsControl_onTab.TabIndex = 0;
            // 
            // tabPageFDUSWPCustomWorkSpace
            // 
            this.tabPageFDUSWPCustomWorkSpace.Controls.Add(this.FDUSWPCustomWorkSpaceControl_onTab);
            this.tabPageFDUSWPCustomWorkSpace.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDUSWPCustomWorkSpace.Name = "tabPageFDUSWPCustomWorkSpace";
            this.tabPageFDUSWPCustomWorkSpace.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDUSWPCustomWorkSpace.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDUSWPCustomWorkSpace.TabIndex = 1;
            this.tabPageFDUSWPCustomWorkSpace.Text = "tabPageFDUSWPCustomWorkSpace";
            this.tabPageFDUSWPCustomWorkSpace.UseVisualStyleBackColor = true;
            this.tabPageFDUSWPCustomWorkSpace.Enter += new System.EventHandler(this.tabPageFDUSWPCustomWorkSpace_Enter);
            // 
            // FDUSWPCustomWorkSpaceControl_onTab
            // 
            this.FDUSWPCustomWorkSpaceControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDUSWPCustomWorkSpaceControl_onTab.ExternalRowEditor = true;
            this.FDUSWPCustomWorkSpaceControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDUSWPCustomWorkSpaceControl_onTab.Name = "FDUSWPCustomWorkSpaceControl_onTab";
            this.FDUSWPCustomWorkSpaceControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDUSWPCustomWorkSpaceControl_onTab.TabIndex = 0;
            // 
            // FDUSWorkplaceRowControl_onTab
            // 
            this.FDUSWorkplaceRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDUSWorkplaceRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDUSWorkplaceRowControl_onTab.Name = "FDUSWorkplaceRowControl_onTab";
            this.FDUSWorkplaceRowControl_onTab.ShowClose = true;
            this.FDUSWorkplaceRowControl_onTab.ShowSave = true;
            this.FDUSWorkplaceRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDUSWorkplaceRowControl_onTab.TabIndex = 0;
            // 
            // FDUSWorkplaceControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDUSWorkplaceControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDUSWorkplaceControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDUSWorkplaceControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDUSWorkplaceControl.ResumeLayout(false);
            this.tabPageFDUSWPSettings.ResumeLayout(false);
            this.tabPageFDUSWPCustomWorkSpace.ResumeLayout(false);
            this.ResumeLayout(false);
    }

    #endregion
  }
}
