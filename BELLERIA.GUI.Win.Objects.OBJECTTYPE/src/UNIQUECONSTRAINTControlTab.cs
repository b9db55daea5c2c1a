/*
 * Hosts a list of unique constraints and a tabbed editor for one row of that list, and switches
 * between the two by toggling the visibility of two controls docked to fill the same area.
 * ShowData loads the list either on the calling thread or once on a BackgroundWorker, and
 * OnEnd_Loading finishes the load on the UI thread and sets Loaded. When the list raises an
 * external add, edit or view request, the row is kept in last_row, the row editor is set up on
 * first use and re-pointed after that, and the tabs replace the list. The two child tabs bind
 * lazily to the current row's sub-collections when entered and stay disabled until the row exists.
 * Closing the editor, or changing the row or the collection, returns to the list.
 */
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE {

  public class UNIQUECONSTRAINTControlTab : RowCollectionControlBase {

    /// <summary>
    /// Passes null for both dependencies, so construction always takes the designer branch below
    /// and calls InitializeComponent directly.
    /// </summary>
    public UNIQUECONSTRAINTControlTab() : this(null, null) { }

    /// <summary>
    /// Конструктор для Designer'а
    /// </summary>
    /// <param name="guiObjectManager"></param>
    /// <param name="documentControl"></param>
    public UNIQUECONSTRAINTControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      // A running instance with a manager goes through FDInitializeComponents, which also
      // localizes and wires events; the designer, or a null manager, gets only the bare component
      // tree.
      if (!DesignMode && GUIObjectManager_ != null) {
        FDInitializeComponents();
      }
      else
        // Вызов. необходимый для конструкора конструктора компонентов Windows.Form
        InitializeComponent();
    }

    /// <summary>
    /// Guarded by components_created, so the repeated calls from InitFDControls and InitTabControls
    /// build the controls only once.
    /// </summary>
    private void FDInitializeComponents() {
      if (!components_created) {
        System.Diagnostics.Debug.WriteLine(@"UNIQUECONSTRAINTControlTab - controls created");
        InitializeComponent();
        // Localization requested before the controls existed was only stored by doLocalize; it is
        // replayed here now that the children can receive it.
        if (localizeParameters_in != null) laterDoLocalize();
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        // Language changes from each of the four hosted controls are re-raised as this control's
        // own event.
        this.UNIQUECONSTRAINTControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        this.UNIQUECONSTRAINTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        this.CONSTRAINTFIELDControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        this.UCCHECK_INTERVALSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e) {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Created at most once; later non-synchronized ShowData calls find it set and start nothing.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;

    private bool tabControlsInited_ = false;
    /// <summary>
    /// The row currently open in the editor; the child-tab Enter handlers read it to know which
    /// row's sub-collections to show.
    /// </summary>
    private BELLERIA.BLL.Document.IRow last_row = null;
    private bool components_created = false;

    /// <summary>
    /// Last parameters passed to doLocalize, kept so they can be applied after the components are
    /// created.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;
    private bool CONSTRAINTFIELDTabInited = false;
    private bool UCCHECK_INTERVALSTabInited = false;
    #region ' Public members '
    /// <summary>
    /// Set only by OnEnd_Loading; once true, ShowData just shows the list again instead of
    /// reloading.
    /// </summary>
    private bool loaded_ = false;
    public bool Loaded { get { return loaded_; } }

    public void ShowData() {
      ShowData(true);
    }
    /// <summary>
    /// With synchronized true the list loads on the calling thread; with false it loads on a
    /// background worker, and a second call while that worker exists does nothing.
    /// </summary>
    public void ShowData(bool synchronized) {
      // Already loaded: return to the list view and hide the editor tabs.
      if (loaded_) {
        this.UNIQUECONSTRAINTControl.Visible = true;
        this.tabControlMain.Visible = false;
        return;
      }

      if (synchronized) {
        InitFDControls();
      }
      else {
        if (init_worker == null) {
          init_worker = new System.ComponentModel.BackgroundWorker();
          init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
          init_worker.RunWorkerAsync();
        }
      }
    }
    #endregion
    private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
      // The worker thread gets the interface culture set explicitly so the resource lookups made
      // during InitFDControls use the same culture as the UI.
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      InitFDControls();
    }

    private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
      // A failure inside DoWork is reported through e.Error; it is rethrown here, wrapped, in the
      // completion handler.
      if (e.Error != null)
        throw new System.InvalidOperationException("UNIQUECONSTRAINTControlTab initialization failed.", e.Error);
    }

    public delegate void OnEndHandler();
    private void OnEnd_Loading() {
      // When called from the background worker, the method re-invokes itself on the control's
      // thread, so the visibility and Refresh changes below always run there.
      if (this.InvokeRequired) {
        OnEndHandler c = new OnEndHandler(OnEnd_Loading);
        this.Invoke(c);
      }
      else {
        this.UNIQUECONSTRAINTRowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();
        // The item-select notification is raised only if this control has focus at the end of
        // loading.
        if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private bool is_new = false;
    private bool is_edit = false;

    private void InitFDControls() {
      FDInitializeComponents();
      checkAllows();
      // Builds the layout file path from PathLayouts, adding a backslash only when one is missing:
      // both "L" and "L\" give "L\OBJECTTYPE.UNIQUECONSTRAINTTabControl_" plus Mode plus "_.xml".
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.UNIQUECONSTRAINTTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\" + "OBJECTTYPE.UNIQUECONSTRAINTTabControl_" + documentControl_.Mode + "_.xml";
      this.UNIQUECONSTRAINTControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UNIQUECONSTRAINTControlTab));
      // checkAllows runs first because it may switch readOnly_ on, and that value is passed on
      // here.
      UNIQUECONSTRAINTControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      // The list's add, edit and view requests come back through these three events because the
      // list has ExternalRowEditor set.
      UNIQUECONSTRAINTControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      UNIQUECONSTRAINTControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(UNIQUECONSTRAINTControl_OnExternalStartAdd);
      UNIQUECONSTRAINTControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(UNIQUECONSTRAINTControl_OnExternalStartEdit);
      UNIQUECONSTRAINTControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(UNIQUECONSTRAINTControl_OnExternalStartView);
      ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
      UNIQUECONSTRAINTControl.ShowData();

      lock (this) {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Called on the first add, edit or view; afterwards tabControlsInited_ makes the handlers use
    /// ChangeTabControls, so these subscriptions are made once.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row) {
      FDInitializeComponents();
      checkAllows();

      this.UNIQUECONSTRAINTRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UNIQUECONSTRAINTControlTab));
      // The row editor gets this control as its parent collection control before Init receives the
      // row and the collection.
      UNIQUECONSTRAINTRowControl_onTab.ParentRowCollectionControl = this;
      UNIQUECONSTRAINTRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      UNIQUECONSTRAINTRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      UNIQUECONSTRAINTRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(UNIQUECONSTRAINTRowControl_onTab_OnLanguageChanged);
      UNIQUECONSTRAINTRowControl_onTab.OnClose += new System.EventHandler(UNIQUECONSTRAINTRowControl_onTab_OnClose);
      UNIQUECONSTRAINTRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(UNIQUECONSTRAINTRowControl_onTab_OnAfterSave);

      ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;
      // Also runs OnEnd_Loading, which shows the row editor and sets loaded_.
      OnEnd_Loading();
    }

    /// <summary>
    /// The row is cast to UNIQUECONSTRAINT to reach its CONSTRAINTFIELDCollection, so any other row
    /// type fails with an invalid cast here.
    /// </summary>
    private void InitCONSTRAINTFIELDTab(BELLERIA.BLL.Document.IRow row) {
      CONSTRAINTFIELDControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.CONSTRAINTFIELDOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\" + "OBJECTTYPE.CONSTRAINTFIELDOnTab_" + documentControl_.Mode + "_.xml";
      this.CONSTRAINTFIELDControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(CONSTRAINTFIELDControlTab));
      CONSTRAINTFIELDControl_onTab.TypeName = "CONSTRAINTFIELD";
      CONSTRAINTFIELDControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)row).CONSTRAINTFIELDCollection, documentControl_, readOnly_, immediatelySave_);
      CONSTRAINTFIELDControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

      // For a new synthetic row, the tab is enabled by whether the row returned by GetLocalized is
      // new, not by the row itself; in every case a row that is still new leaves the tab disabled
      // until OnAfterSave enables it.
      if (row.IsNew && row.IsSynthetic) {
        BELLERIA.BLL.Document.IRow locRow = row.GetLocalized(string.Empty);
        tabPageCONSTRAINTFIELD.Enabled = !locRow.IsNew;
      }
      else
        tabPageCONSTRAINTFIELD.Enabled = !row.IsNew;

      CONSTRAINTFIELDTabInited = true;
    }

    /// <summary>
    /// Later visits only swap the child control's collection; the enable rule is the same as in
    /// InitCONSTRAINTFIELDTab.
    /// </summary>
    private void ChangeCONSTRAINTFIELDTab(BELLERIA.BLL.Document.IRow row) {
      CONSTRAINTFIELDControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)row).CONSTRAINTFIELDCollection);

      if (row.IsNew && row.IsSynthetic) {
        BELLERIA.BLL.Document.IRow locRow = row.GetLocalized(string.Empty);
        tabPageCONSTRAINTFIELD.Enabled = !locRow.IsNew;
      }
      else
        tabPageCONSTRAINTFIELD.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Same pattern as InitCONSTRAINTFIELDTab, bound to the row's UCCHECK_INTERVALSCollection with
    /// its own layout file and resource set.
    /// </summary>
    private void InitUCCHECK_INTERVALSTab(BELLERIA.BLL.Document.IRow row) {
      UCCHECK_INTERVALSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.UCCHECK_INTERVALSOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\" + "OBJECTTYPE.UCCHECK_INTERVALSOnTab_" + documentControl_.Mode + "_.xml";
      this.UCCHECK_INTERVALSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(UCCHECK_INTERVALSControlTab));
      UCCHECK_INTERVALSControl_onTab.TypeName = "UCCHECK_INTERVALS";
      UCCHECK_INTERVALSControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)row).UCCHECK_INTERVALSCollection, documentControl_, readOnly_, immediatelySave_);
      UCCHECK_INTERVALSControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic) {
        BELLERIA.BLL.Document.IRow locRow = row.GetLocalized(string.Empty);
        tabPageUCCHECK_INTERVALS.Enabled = !locRow.IsNew;
      }
      else
        tabPageUCCHECK_INTERVALS.Enabled = !row.IsNew;

      UCCHECK_INTERVALSTabInited = true;
    }

    /// <summary>
    /// Rebinds the intervals tab to the new row's collection and applies the same new-row enable
    /// rule.
    /// </summary>
    private void ChangeUCCHECK_INTERVALSTab(BELLERIA.BLL.Document.IRow row) {
      UCCHECK_INTERVALSControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)row).UCCHECK_INTERVALSCollection);

      if (row.IsNew && row.IsSynthetic) {
        BELLERIA.BLL.Document.IRow locRow = row.GetLocalized(string.Empty);
        tabPageUCCHECK_INTERVALS.Enabled = !locRow.IsNew;
      }
      else
        tabPageUCCHECK_INTERVALS.Enabled = !row.IsNew;
    }

    /// <summary>
    /// Reuses the existing row editor for the new row and returns to the first tab, so a child tab
    /// is entered again, and rebound to last_row, only when the user picks it.
    /// </summary>
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row) {
      UNIQUECONSTRAINTRowControl_onTab.ChangeRow(row, ReadOnly);
      this.tabControlMain.SelectedTab = tabPageUNIQUECONSTRAINTControl;
    }

    #region ' Iplementations '

    private GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Looks up the access rights once and caches them in currentAllows. It can switch readOnly_
    /// from false to true when editing isn't allowed, but never back. Returns whether rights were
    /// found; the callers here ignore the result.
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
      return currentAllows == null ? false : true;
    }

    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e) {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Stores the parameters and applies them at once only if the components exist; otherwise
    /// FDInitializeComponents applies them later.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters) {
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }

    private void laterDoLocalize() {
      // Each child control localizes itself, while the three tab page captions come from this
      // class's own resources.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UNIQUECONSTRAINTControlTab));
      this.UNIQUECONSTRAINTControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageUNIQUECONSTRAINTControl, "tabPageUNIQUECONSTRAINTControl");
      this.UNIQUECONSTRAINTRowControl_onTab.Localize(localizeParameters_in);
      this.CONSTRAINTFIELDControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageCONSTRAINTFIELD, "tabPageCONSTRAINTFIELD");
      this.UCCHECK_INTERVALSControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageUCCHECK_INTERVALS, "tabPageUCCHECK_INTERVALS");
    }

    #endregion
    #region ' Events handlers '

    /// <summary>
    /// Marks the session as an add, so the first save calls FinishAdd, then hides the list and
    /// shows the tabs with the row editor focused.
    /// </summary>
    private void UNIQUECONSTRAINTControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      this.UNIQUECONSTRAINTControl.Visible = false;
      this.tabControlMain.Visible = true;
      this.UNIQUECONSTRAINTRowControl_onTab.Focus();
    }

    /// <summary>
    /// Marks the session as an edit; a save then calls FinishEdit on the list.
    /// </summary>
    private void UNIQUECONSTRAINTControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      this.UNIQUECONSTRAINTControl.Visible = false;
      this.tabControlMain.Visible = true;
      this.UNIQUECONSTRAINTRowControl_onTab.Focus();
    }

    /// <summary>
    /// Sets the same flags as the edit handler, so a save from a view session also goes through
    /// FinishEdit.
    /// </summary>
    private void UNIQUECONSTRAINTControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      this.UNIQUECONSTRAINTControl.Visible = false;
      this.tabControlMain.Visible = true;
      this.UNIQUECONSTRAINTRowControl_onTab.Focus();
    }

    /// <summary>
    /// After the first save of a new row, the child tabs are enabled because the row now exists,
    /// the list completes the add, and is_new is cleared so later saves of the same row call
    /// FinishEdit.
    /// </summary>
    private void UNIQUECONSTRAINTRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e) {
      if (is_new) {
        tabPageCONSTRAINTFIELD.Enabled = true;
        tabPageUCCHECK_INTERVALS.Enabled = true;
        UNIQUECONSTRAINTControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
        is_new = false;
      }
      else
        UNIQUECONSTRAINTControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
    }

    /// <summary>
    /// Clears the row and the mode flags and brings the list back.
    /// </summary>
    private void UNIQUECONSTRAINTRowControl_onTab_OnClose(object sender, System.EventArgs e) {
      last_row = null;
      is_new = false;
      is_edit = false;
      this.UNIQUECONSTRAINTControl.Visible = true;
      this.tabControlMain.Visible = false;
    }

    private void tabPageCONSTRAINTFIELD_Enter(object sender, System.EventArgs e) {
      // Initialises the child control on the first visit, or whenever it reports itself not
      // initialized; otherwise it only rebinds it to last_row.
      if (CONSTRAINTFIELDTabInited && CONSTRAINTFIELDControl_onTab.Initialized) ChangeCONSTRAINTFIELDTab(last_row); else InitCONSTRAINTFIELDTab(last_row);
      CONSTRAINTFIELDControl_onTab.ShowData(true);
      CONSTRAINTFIELDControl_onTab.Focus();
    }

    private void tabPageUCCHECK_INTERVALS_Enter(object sender, System.EventArgs e) {
      // Same choice between initialising and rebinding for the intervals tab.
      if (UCCHECK_INTERVALSTabInited && UCCHECK_INTERVALSControl_onTab.Initialized) ChangeUCCHECK_INTERVALSTab(last_row); else InitUCCHECK_INTERVALSTab(last_row);
      UCCHECK_INTERVALSControl_onTab.ShowData(true);
      UCCHECK_INTERVALSControl_onTab.Focus();
    }

    private void tabPageUNIQUECONSTRAINTControl_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      // Before the control has finished loading, leaving the row tab is never blocked.
      if (!loaded_) return;
      // Cancelling validation keeps the user on the row editor tab while the row editor reports
      // that the row can't be changed.
      if (!UNIQUECONSTRAINTRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    /// <summary>
    /// A click on the tab strip runs the selected child tab's Enter handler again, so a click on
    /// that tab reloads it from last_row; clicks on the row editor tab do nothing here.
    /// </summary>
    private void tabControlMain_Click(object sender, System.EventArgs e) {
      if (tabControlMain.SelectedTab.Equals(tabPageCONSTRAINTFIELD)) {
        tabPageCONSTRAINTFIELD_Enter(sender, e);
      }
      else if (tabControlMain.SelectedTab.Equals(tabPageUCCHECK_INTERVALS)) {
        tabPageUCCHECK_INTERVALS_Enter(sender, e);
      }
    }

    #endregion
    #region ' Public methods '

    /// <summary>
    /// A new collection always switches the view back to the list, hiding any open row editor.
    /// </summary>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) {
      base.ChangeRowCollection(rowCollection);

      UNIQUECONSTRAINTControl.ChangeRowCollection(rowCollection);
      this.UNIQUECONSTRAINTControl.Visible = true;
      this.tabControlMain.Visible = false;
    }

    /// <summary>
    /// Changing the row also returns to the list view.
    /// </summary>
    public override void ChangeRow(BELLERIA.BLL.Document.IRow row) {
      base.ChangeRow(row);

      this.UNIQUECONSTRAINTControl.Visible = true;
      this.tabControlMain.Visible = false;
    }

    #endregion
    #region ' Forwarders '

    private void UNIQUECONSTRAINTRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e) {
      Rise_OnLanguageChanged(sender, e);
    }
    #endregion
    #region ' Designer's part '

    /// <summary> 
    /// Необходимая переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing) {
      // The designer container is disposed only on an explicit Dispose, not from a finalizer.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором компонентов

    /// <summary> 
    /// Требуемый метод для поддержки конструктора - не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UNIQUECONSTRAINTControlTab));
      this.UNIQUECONSTRAINTControl = new UNIQUECONSTRAINTControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageUNIQUECONSTRAINTControl = new System.Windows.Forms.TabPage();
      this.tabPageUNIQUECONSTRAINTControl.SuspendLayout();
      this.tabPageCONSTRAINTFIELD = new System.Windows.Forms.TabPage();
      this.tabPageCONSTRAINTFIELD.SuspendLayout();
      this.CONSTRAINTFIELDControl_onTab = new CONSTRAINTFIELDControlTab(this.GUIObjectManager, this.DocumentControl);
      this.tabPageUCCHECK_INTERVALS = new System.Windows.Forms.TabPage();
      this.tabPageUCCHECK_INTERVALS.SuspendLayout();
      this.UCCHECK_INTERVALSControl_onTab = new UCCHECK_INTERVALSControlTab(this.GUIObjectManager, this.DocumentControl);
      this.UNIQUECONSTRAINTRowControl_onTab = new UNIQUECONSTRAINTRowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // UNIQUECONSTRAINTControl
      // 
      this.UNIQUECONSTRAINTControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.UNIQUECONSTRAINTControl.Location = new System.Drawing.Point(0, 0);
      this.UNIQUECONSTRAINTControl.Name = "UNIQUECONSTRAINTControl";
      this.UNIQUECONSTRAINTControl.Visible = true;
      this.UNIQUECONSTRAINTControl.Size = new System.Drawing.Size(518, 258);
      this.UNIQUECONSTRAINTControl.TabIndex = 0;
      this.UNIQUECONSTRAINTControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageUNIQUECONSTRAINTControl);
      this.tabControlMain.Controls.Add(this.tabPageCONSTRAINTFIELD);
      this.tabControlMain.Controls.Add(this.tabPageUCCHECK_INTERVALS);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageUNIQUECONSTRAINTControl
      // 
      this.tabPageUNIQUECONSTRAINTControl.Controls.Add(this.UNIQUECONSTRAINTRowControl_onTab);
      this.tabPageUNIQUECONSTRAINTControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageUNIQUECONSTRAINTControl.Name = "tabPageUNIQUECONSTRAINTControl";
      this.tabPageUNIQUECONSTRAINTControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageUNIQUECONSTRAINTControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageUNIQUECONSTRAINTControl.TabIndex = 0;
      this.tabPageUNIQUECONSTRAINTControl.Text = "tabPageUNIQUECONSTRAINTControl";
      this.tabPageUNIQUECONSTRAINTControl.UseVisualStyleBackColor = true;
      this.tabPageUNIQUECONSTRAINTControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageUNIQUECONSTRAINTControl_Validating);
      // 
      // tabPageCONSTRAINTFIELD
      // 
      this.tabPageCONSTRAINTFIELD.Controls.Add(this.CONSTRAINTFIELDControl_onTab);
      this.tabPageCONSTRAINTFIELD.Location = new System.Drawing.Point(4, 22);
      this.tabPageCONSTRAINTFIELD.Name = "tabPageCONSTRAINTFIELD";
      this.tabPageCONSTRAINTFIELD.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageCONSTRAINTFIELD.Size = new System.Drawing.Size(510, 232);
      this.tabPageCONSTRAINTFIELD.TabIndex = 1;
      this.tabPageCONSTRAINTFIELD.Text = "tabPageCONSTRAINTFIELD";
      this.tabPageCONSTRAINTFIELD.UseVisualStyleBackColor = true;
      this.tabPageCONSTRAINTFIELD.Enter += new System.EventHandler(this.tabPageCONSTRAINTFIELD_Enter);
      // 
      // tabPageUCCHECK_INTERVALS
      // 
      this.tabPageUCCHECK_INTERVALS.Controls.Add(this.UCCHECK_INTERVALSControl_onTab);
      this.tabPageUCCHECK_INTERVALS.Location = new System.Drawing.Point(4, 22);
      this.tabPageUCCHECK_INTERVALS.Name = "tabPageUCCHECK_INTERVALS";
      this.tabPageUCCHECK_INTERVALS.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageUCCHECK_INTERVALS.Size = new System.Drawing.Size(510, 232);
      this.tabPageUCCHECK_INTERVALS.TabIndex = 1;
      this.tabPageUCCHECK_INTERVALS.Text = "tabPageUCCHECK_INTERVALS";
      this.tabPageUCCHECK_INTERVALS.UseVisualStyleBackColor = true;
      this.tabPageUCCHECK_INTERVALS.Enter += new System.EventHandler(this.tabPageUCCHECK_INTERVALS_Enter);
      // 
      // UNIQUECONSTRAINTRowControl_onTab
      // 
      this.UNIQUECONSTRAINTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.UNIQUECONSTRAINTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.UNIQUECONSTRAINTRowControl_onTab.Name = "UNIQUECONSTRAINTRowControl_onTab";
      this.UNIQUECONSTRAINTRowControl_onTab.ShowClose = true;
      this.UNIQUECONSTRAINTRowControl_onTab.ShowSave = true;
      this.UNIQUECONSTRAINTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.UNIQUECONSTRAINTRowControl_onTab.TabIndex = 0;
      // 
      // CONSTRAINTFIELDControl_onTab
      // 
      this.CONSTRAINTFIELDControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CONSTRAINTFIELDControl_onTab.ExternalRowEditor = true;
      this.CONSTRAINTFIELDControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.CONSTRAINTFIELDControl_onTab.Name = "CONSTRAINTFIELDControl_onTab";
      this.CONSTRAINTFIELDControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.CONSTRAINTFIELDControl_onTab.TabIndex = 0;
      // 
      // UCCHECK_INTERVALSControl_onTab
      // 
      this.UCCHECK_INTERVALSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.UCCHECK_INTERVALSControl_onTab.ExternalRowEditor = true;
      this.UCCHECK_INTERVALSControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.UCCHECK_INTERVALSControl_onTab.Name = "UCCHECK_INTERVALSControl_onTab";
      this.UCCHECK_INTERVALSControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.UCCHECK_INTERVALSControl_onTab.TabIndex = 0;
      // 
      // UNIQUECONSTRAINTControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.UNIQUECONSTRAINTControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "UNIQUECONSTRAINTControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.UNIQUECONSTRAINTControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageUNIQUECONSTRAINTControl.ResumeLayout(false);
      this.tabPageCONSTRAINTFIELD.ResumeLayout(false);
      this.tabPageUCCHECK_INTERVALS.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    /// <summary>
    /// Holds the row editor; its Validating handler can keep the user on this tab.
    /// </summary>
    private System.Windows.Forms.TabPage tabPageUNIQUECONSTRAINTControl;
    private UNIQUECONSTRAINTRowControl UNIQUECONSTRAINTRowControl_onTab;
    /// <summary>
    /// The list control; it shares the docked area with tabControlMain, and only one of the two is
    /// shown at a time.
    /// </summary>
    private UNIQUECONSTRAINTControlOnTab UNIQUECONSTRAINTControl;
    private System.Windows.Forms.TabControl tabControlMain;
    /// <summary>
    /// Enabled or disabled by the current row's state in the Init, Change and OnAfterSave methods.
    /// </summary>
    private System.Windows.Forms.TabPage tabPageCONSTRAINTFIELD;
    private CONSTRAINTFIELDControlTab CONSTRAINTFIELDControl_onTab;
    /// <summary>
    /// Follows the same enable rules as tabPageCONSTRAINTFIELD.
    /// </summary>
    private System.Windows.Forms.TabPage tabPageUCCHECK_INTERVALS;
    private UCCHECK_INTERVALSControlTab UCCHECK_INTERVALSControl_onTab;


    #endregion

    #endregion
  }
}
