/*
 * Hosts a list control for a row collection and swaps it for a two-page tab control whenever the
 * list asks for an external editor to add, edit or view a row. ShowData loads it by building the
 * child controls, reading the collection's rights, binding the list and marking the control
 * loaded; the asynchronous variant runs the same build on the UI thread from a BackgroundWorker.
 * The first tab holds the row editor, whose save and close events finish the list's add or edit
 * and return to the list. The second tab shows the current row's WP2_2DTImplementationCollection.
 * Localization requested before the children exist is stored and applied once they are built.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;
using System.Threading;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
  /// <summary>
  /// At most one of WP2_2DocTypesControl and tabControlMain is shown: the three external-start
  /// handlers show the tabs, while ShowData after loading, ChangeRow, ChangeRowCollection and the
  /// editor's OnClose show the list.
  /// </summary>
  public class WP2_2DocTypesControlTab: RowCollectionControlBase
  {
    // Контролы
    private WP2_2DocTypesControlOnTab WP2_2DocTypesControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageWP2_2DocTypesControl;
    private WP2_2DocTypesRowControl WP2_2DocTypesRowControl_onTab;
    private System.Windows.Forms.TabPage tabPageWP2_2DTImplementation;
    private WP2_2DTImplementationControlTab WP2_2DTImplementationControl_onTab;
    /// <summary>
    /// Stays null until the first asynchronous ShowData, and is set back to null after a failed run
    /// so a later call can create a new worker.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;
    /// <summary>
    /// Set after the first add, edit or view request builds the row editor; later requests only
    /// rebind it through ChangeTabControls.
    /// </summary>
    private bool tabControlsInited_ = false;
    /// <summary>
    /// Row of the latest add, edit or view request; the implementation tab reads its child
    /// collection from it, and OnClose clears it.
    /// </summary>
    private IRow last_row = null;
    public WP2_2DocTypesControlTab()
      : this(null, null)
    { }
    /// <summary>
    /// Guards FDInitializeComponents, which several paths call, so the language handlers on the
    /// children are attached only once.
    /// </summary>
    private bool components_created = false;
    /// <summary>
    /// Latest parameters given to doLocalize, kept so they can be applied when the components are
    /// created later.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;
    /// <summary>
    /// Together with the child's Initialized flag, chooses between InitWP2_2DTImplementationTab and
    /// ChangeWP2_2DTImplementationTab.
    /// </summary>
    private bool WP2_2DTImplementationTabInited = false;
    public WP2_2DocTypesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // The parameterless constructor passes null, so it takes the else branch and builds only the
      // layout; the full setup then runs later from ShowData.
      if (!DesignMode && GUIObjectManager_ != null)
      {
        // Для дизайнера надо обойтись без формирования компонентов
        // Поэтому, если вызван из редактора, то компоненты не создаются
        // Редактор вызывает FDInitializeComponents() в  ShowData()
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }
    }

    private void FDInitializeComponents()
    {
      // Компоненты для редактора создаются в момент, когда они невидимы для рабочей среды дизайнера
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("WP2_2DocTypesControlTab - controls created");
        // InitializeComponent may already have run from the constructor's else branch; the null
        // check keeps a second set of children from being built.
        if (WP2_2DocTypesControl == null) InitializeComponent();
        // Applies localization that arrived through doLocalize while the children did not exist
        // yet.
        if (localizeParameters_in != null) laterDoLocalize();
        // components_created is still false here, so if this call reaches doLocalize the
        // parameters are only stored there, not applied.
        this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        // Language changes from any of the three children are re-raised from this control through
        // Control_OnLanguageChanged.
        WP2_2DocTypesControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        WP2_2DocTypesRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        WP2_2DTImplementationControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        
        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    private bool loaded_ = false;
    /// <summary>
    /// Becomes true only in OnEnd_Loading, on the UI thread.
    /// </summary>
    public bool Loaded { get { return loaded_; } }

    public void ShowData()
    {
      ShowData(true);
    }

    public void ShowData(bool synchronized)
    {
      // Once loaded, ShowData reloads nothing; it only returns the view from the editor tabs to
      // the list.
      if (loaded_)
      {
        WP2_2DocTypesControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
      {
        // The DoEvents loop keeps the message pump running, which the worker needs because it runs
        // InitFDControls through Invoke on this same UI thread; a blocking wait would never end.
        if (synchronized)
        {
          // A background load that is still running is waited for rather than run twice.
          if (init_worker == null || !init_worker.IsBusy) InitFDControls();
          else
            while (!loaded_ && init_worker.IsBusy) Application.DoEvents();
        }
        else
        {
          // Only one background load is started; repeated calls while it runs do nothing more,
          // and one that failed is reported and can be started again.
          if (init_worker == null)
          {
            init_worker = new BackgroundWorker();
            init_worker.DoWork +=
              new DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerCompleted +=
              new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
            // Returns at once; loaded_ stays false until the invoked InitFDControls reaches
            // OnEnd_Loading.
            init_worker.RunWorkerAsync();
          }
        }
      }
    }

    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // A BackgroundWorker thread does not inherit the interface culture, so it is set here; the
      // controls are built and localized on the UI thread through Invoke.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      // Invoke blocks the worker until InitFDControls ends on the UI thread and passes any
      // exception back here, so it ends up in RunWorkerCompleted as e.Error.
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A failed load is reported and the worker released, so a later call can load again.
      if (e.Error != null)
      {
        init_worker = null;
        // No caller waits on the worker, so the error goes to the application's thread-exception
        // handling instead.
        Application.OnThreadException(e.Error);
      }
    }

    /// <summary>
    /// Parameterless delegate used for both Invoke calls in this class.
    /// </summary>
    public delegate void OnEndHandler();
    private void OnEnd_Loading()
    {
      // Off the UI thread the method re-enters itself through Invoke, so visibility and loaded_
      // are changed only on the UI thread.
      if (this.InvokeRequired)
      {
        OnEndHandler h =
          new OnEndHandler(OnEnd_Loading);
        this.Invoke(h);
      }
      else
      { // Это главный GUI-поток
        WP2_2DocTypesRowControl_onTab.Visible = true;
        loaded_ = true;
        // Работа из под нити backworker'а их основной части не воспринимается как перерисовка
        this.Refresh();
        // This control is announced as the active collection control only if it has focus.
        if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private void InitFDControls()
    {
      FDInitializeComponents();
      // Runs before Init below because it can turn readOnly_ on, and that value is handed to the
      // list.
      checkAllows();
      // Example: PathLayouts "Layouts" and a Mode that prints as "Edit" give
      // "Layouts\FDWorkPlace.WP2_2DocTypesTabControl_Edit_.xml"; "Layouts\" gives the same path
      // without a doubled separator.
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
        manager_.SessionInfo.PathLayouts + "FDWorkPlace.WP2_2DocTypesTabControl_"
        + documentControl_.Mode + "_.xml"
        : manager_.SessionInfo.PathLayouts + @"\FDWorkPlace.WP2_2DocTypesTabControl_"
      + documentControl_.Mode + "_.xml";
      ((BELLERIA.GUI.Win.Common.LocalizableControlBase)WP2_2DocTypesControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(
        typeof(WP2_2DocTypesControlTab));
      WP2_2DocTypesControl.Init(guiManager_, rowCollection_,
        documentControl_, readOnly_, true);
      // Перехватываем его детей
      ((IActiveItem)WP2_2DocTypesControl).OnItemSelect +=
        new ActiveItemHandler(Piece_OnItemSelect);
      // ExternalRowEditor is set in InitializeComponent, so the list raises these events and
      // editing happens on the tabs here instead.
      WP2_2DocTypesControl.OnExternalStartAdd +=
        new RowEventHandler(WP2_2DocTypesControl_OnExternalStartAdd);
      WP2_2DocTypesControl.OnExternalStartEdit +=
        new RowEventHandler(WP2_2DocTypesControl_OnExternalStartEdit);
      WP2_2DocTypesControl.OnExternalStartView +=
        new RowEventHandler(WP2_2DocTypesControl_OnExternalStartView);
      ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,
         true, true, false, false));
      WP2_2DocTypesControl.ShowData();
      // The worker runs this method on the UI thread through Invoke, so the lock is never held by
      // a thread that waits for the UI thread.
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    // Только для вкладок
    private void InitTabControls(IRow row)
    {
      // Runs on the first add, edit or view request; it builds the children if ShowData has not,
      // and checkAllows reuses rights already cached.
      FDInitializeComponents();
      checkAllows();
      // Достает до него
      WP2_2DocTypesRowControl_onTab.InterfaceResourceSet =
        new System.ComponentModel.ComponentResourceManager(
          typeof(WP2_2DocTypesControlTab));
      WP2_2DocTypesRowControl_onTab.ParentRowCollectionControl = this;
      WP2_2DocTypesRowControl_onTab.Init(guiManager_, row,
        rowCollection_, documentControl_, readOnly_);
      // Перехватываем его детей
      ((IActiveItem)WP2_2DocTypesRowControl_onTab).OnItemSelect +=
        new ActiveItemHandler(Piece_OnItemSelect);
      WP2_2DocTypesRowControl_onTab.OnLanguageChanged +=
        new LanguageChanged(WP2_2DocTypesRowControl_onTab_OnLanguageChanged);
      WP2_2DocTypesRowControl_onTab.OnClose +=
        new EventHandler(WP2_2DocTypesRowControl_onTab_OnClose);
      WP2_2DocTypesRowControl_onTab.OnAfterSave +=
        new RowEventHandler(WP2_2DocTypesRowControl_onTab_OnAfterSave);
      ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture,
  false, true, false, true));
      // The handlers above are attached each time this method runs, so later requests go through
      // ChangeTabControls.
      tabControlsInited_ = true;
      OnEnd_Loading();
    }

    /// <summary>
    /// Binds the second tab to the WP2_2DTImplementationCollection of last_row, which must be a
    /// WP2_2DocTypes; used on first entry or while the child is not Initialized.
    /// </summary>
    private void InitWP2_2DTImplementationTab(IRow row)
    {
      WP2_2DTImplementationControl_onTab.SettingsFile =
          manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
            manager_.SessionInfo.PathLayouts + "FDWorkPlace.WP2_2DTImplementationOnTab_"
          + documentControl_.Mode + "_.xml"
          : manager_.SessionInfo.PathLayouts + @"\FDWorkPlace.WP2_2DTImplementationOnTab_"
        + documentControl_.Mode + "_.xml";
      ((BELLERIA.GUI.Win.Common.LocalizableControlBase)WP2_2DTImplementationControl_onTab).InterfaceResourceSet =
        new System.ComponentModel.ComponentResourceManager(
          typeof(WP2_2DTImplementationControlTab));
      WP2_2DTImplementationControl_onTab.TypeName = "WP2_2DTImplementation";
      WP2_2DTImplementationControl_onTab.Init(guiManager_,
        ((WP2_2DocTypes)row).WP2_2DTImplementationCollection,
        documentControl_, readOnly_, immediatelySave_);
      // Перехватываем его детей
      ((IActiveItem)WP2_2DTImplementationControl_onTab).OnItemSelect +=
        new ActiveItemHandler(Piece_OnItemSelect);
      //
      // Для незаполненной и не синтетической вкладки регламента
      // Заполненой считается только та, в которой все поля WP2_2DTImplementation заполнены
      if (row.IsNew && row.IsSynthetic)
      {
        // A new synthetic row enables the tab according to its localized row from GetLocalized;
        // any other row enables it only when not new. A new, non-synthetic row keeps it disabled
        // until OnAfterSave enables it.
        BELLERIA.BLL.Document.IRow localized =
          row.GetLocalized(String.Empty);
        tabPageWP2_2DTImplementation.Enabled =
          !localized.IsNew;
      }
      else tabPageWP2_2DTImplementation.Enabled =
          !row.IsNew;
      WP2_2DTImplementationTabInited = true;
    }

    /// <summary>
    /// Rebinds the already initialized child to the new row's collection, keeping its
    /// subscriptions, and applies the same enabling rule as InitWP2_2DTImplementationTab.
    /// </summary>
    private void ChangeWP2_2DTImplementationTab(BELLERIA.BLL.Document.IRow row)
    {
      // Перепривязать коллекцию
      // Необходимо зачистить все редакторы входящих полей
      WP2_2DTImplementationControl_onTab.ChangeRowCollection(
        ((WP2_2DocTypes)row).WP2_2DTImplementationCollection);
      // Для незаполненной и не синтетической вкладки регламента
      // Заполненой считается только та, в которой все поля WP2_2DTImplementation заполнены
      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow localized =
          row.GetLocalized(String.Empty);
        tabPageWP2_2DTImplementation.Enabled =
          !localized.IsNew;
      }
      else tabPageWP2_2DTImplementation.Enabled =
          !row.IsNew;
    }

    // Только для вкладок
    private void ChangeTabControls(IRow row)
    {
      // Returns to the row editor page so each request starts there, even if the implementation
      // tab was open before.
      WP2_2DocTypesRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageWP2_2DocTypesControl;
    }

    /// <summary>
    /// Rights cached on the first successful lookup; while null, every checkAllows call looks them
    /// up again.
    /// </summary>
    private GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Chooses FinishAdd or FinishEdit when the row editor saves.
    /// </summary>
    private bool is_new = false;
    private bool is_edit = false;
    /// <summary>
    /// Проверка прав на действия с коллекцией
    /// </summary>
    /// <returns>Имеет хоть какие-то права</returns>
    private bool checkAllows()
    {
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          // The rights are read under the key that is checked, the collection's type name. Rights
          // are looked up once and cached; without an entry the control keeps its current
          // read-only state.
          if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
          {
            // The rights come from the entry for the collection's TypeName.
            currentAllows =
              documentControl_.AllowedCollections[rowCollection_.TypeName];
            if (!readOnly_)
            {
              // Rights can only make the control read-only, never clear a read-only state set
              // elsewhere.
              readOnly_ = !currentAllows.AllowEdit;
            }
          }
        }
      }
      if (currentAllows != null) return true;
      else return false;
    }

    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // The parameters are always stored, but applied right away only once the children exist;
      // otherwise FDInitializeComponents applies them.
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }

    private void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(WP2_2DocTypesControlTab));
      ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.WP2_2DocTypesControl).Localize(localizeParameters_in);
      // Tab captions come from this class's resources, keyed by each page's name.
      resources.ApplyResources(this.tabPageWP2_2DocTypesControl, "tabPageWP2_2DocTypesControl");
      WP2_2DocTypesRowControl_onTab.Localize(localizeParameters_in);
      ((BELLERIA.GUI.Win.Common.LocalizableControlBase)WP2_2DTImplementationControl_onTab).Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageWP2_2DTImplementation, "tabPageWP2_2DTImplementation");
    }

    // Для дочерней строки, которая из пары на вкладке
    // Обрабатывает OnAfterSave, но WP2_2DocTypesControl должен знать про строку
    // и вызвать FinishAdd или FinishEdit
    private void WP2_2DocTypesControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      // The first request builds the row editor; later ones only rebind it to the new row.
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);
      // Swaps the list for the tabs, so the list stays hidden until the editor closes or the row
      // or collection changes.
      WP2_2DocTypesControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_2DocTypesRowControl_onTab.Focus();
    }

    // Для дочерней строки, которая из пары на вкладке
    // Обрабатывает OnAfterSave, но WP2_2DocTypesControl должен знать про строку
    // и вызвать FinishAdd или FinishEdit
    private void WP2_2DocTypesControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);
      WP2_2DocTypesControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_2DocTypesRowControl_onTab.Focus();
    }

    // Для дочерней строки, которая из пары на вкладке
    // Обрабатывает OnAfterSave, но WP2_2DocTypesControl должен знать про строку
    // и вызвать FinishAdd или FinishEdit
    private void WP2_2DocTypesControl_OnExternalStartView(object sender, RowEventArgument e)
    {
      // Viewing sets the same state as editing, so a save from here calls FinishEdit.
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_) ChangeTabControls(e.Row);
      else InitTabControls(e.Row);
      WP2_2DocTypesControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_2DocTypesRowControl_onTab.Focus();
    }

    private void WP2_2DocTypesRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {
      // After a new row's first save the row exists, so the implementation tab is enabled, and
      // is_new is cleared so later saves in the same session call FinishEdit.
      if (is_new)
      {
        tabPageWP2_2DTImplementation.Enabled = true;
        WP2_2DocTypesControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else WP2_2DocTypesControl.FinishEdit(e.Row, DialogResult.OK);
    }

    private void WP2_2DocTypesRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      // Closing returns to the list and clears the request state without calling FinishAdd or
      // FinishEdit.
      last_row = null;
      is_new = false;
      is_edit = false;
      WP2_2DocTypesControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Runs on Enter and also from tabControlMain_Click, so the tab is refreshed each time it is
    /// clicked, not only when focus enters it.
    /// </summary>
    private void tabPageWP2_2DTImplementation_Enter(object sender, EventArgs e)
    {
      if (WP2_2DTImplementationTabInited &&
        WP2_2DTImplementationControl_onTab.Initialized)
        ChangeWP2_2DTImplementationTab(last_row);
      else InitWP2_2DTImplementationTab(last_row);
      // Loads the child synchronously, so its data is ready before it takes focus.
      WP2_2DTImplementationControl_onTab.ShowData(true);
      WP2_2DTImplementationControl_onTab.Focus();
    }

    private void tabPageWP2_2DocTypesControl_Validating(object sender, CancelEventArgs e)
    {
      // Before loading ends, the row editor is not asked and leaving the page is always allowed.
      if (!loaded_) return;
      // Leaving the row editor page is cancelled while the editor reports that its row cannot be
      // changed.
      if (!WP2_2DocTypesRowControl_onTab.CanChangeRow()) e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {
      // Вкладка "Регламент" оживляется каждый раз при нажатии на неё
      if (tabControlMain.SelectedTab.Equals(tabPageWP2_2DTImplementation))
      {
        tabPageWP2_2DTImplementation_Enter(sender, e);
      }
    }

    /// <summary>
    /// A new collection rebinds the list and returns to the list view, leaving any open editor tab
    /// hidden.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);
      WP2_2DocTypesControl.ChangeRowCollection(rowCollection);
      WP2_2DocTypesControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Changing the row also returns to the list view, hiding any open editor tabs.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);
      WP2_2DocTypesControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Событие "Изменение языка интерфейса на вкладке"  Обрабатыватся внутренне
    /// и возвращается во внешнюю среду.
    /// </summary>
    /// <param name="sender">Отправитель.</param>
    /// <param name="e">Аргумент события.</param>
    private void WP2_2DocTypesRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.WP2_2DocTypesControl = new BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2DocTypesControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageWP2_2DocTypesControl = new System.Windows.Forms.TabPage();
      this.tabPageWP2_2DTImplementation = new System.Windows.Forms.TabPage();
      this.WP2_2DTImplementationControl_onTab = new BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2DTImplementationControlTab(GUIObjectManager, DocumentControl);
      this.WP2_2DocTypesRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_2DocTypesRowControl(GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.tabPageWP2_2DocTypesControl.SuspendLayout();
      this.tabPageWP2_2DTImplementation.SuspendLayout();
      this.SuspendLayout();
      // 
      // WP2_2DocTypesControl
      // 
      this.WP2_2DocTypesControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WP2_2DocTypesControl.ExternalRowEditor = true;
      this.WP2_2DocTypesControl.Location = new System.Drawing.Point(0, 0);
      this.WP2_2DocTypesControl.Name = "WP2_2DocTypesControl";
      this.WP2_2DocTypesControl.Size = new System.Drawing.Size(518, 258);
      this.WP2_2DocTypesControl.TabIndex = 0;
      this.WP2_2DocTypesControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageWP2_2DocTypesControl);
      this.tabControlMain.Controls.Add(this.tabPageWP2_2DTImplementation);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageWP2_2DocTypesControl
      // 
      this.tabPageWP2_2DocTypesControl.Controls.Add(this.WP2_2DocTypesRowControl_onTab);
      this.tabPageWP2_2DocTypesControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageWP2_2DocTypesControl.Name = "tabPageWP2_2DocTypesControl";
      this.tabPageWP2_2DocTypesControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageWP2_2DocTypesControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageWP2_2DocTypesControl.TabIndex = 0;
      this.tabPageWP2_2DocTypesControl.Text = "tabPageWP2_2DocTypesControl";
      this.tabPageWP2_2DocTypesControl.UseVisualStyleBackColor = true;
      this.tabPageWP2_2DocTypesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWP2_2DocTypesControl_Validating);
      // 
      // tabPageWP2_2DTImplementation
      // 
      this.tabPageWP2_2DTImplementation.Controls.Add(this.WP2_2DTImplementationControl_onTab);
      this.tabPageWP2_2DTImplementation.Location = new System.Drawing.Point(4, 22);
      this.tabPageWP2_2DTImplementation.Name = "tabPageWP2_2DTImplementation";
      this.tabPageWP2_2DTImplementation.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageWP2_2DTImplementation.Size = new System.Drawing.Size(510, 232);
      this.tabPageWP2_2DTImplementation.TabIndex = 1;
      this.tabPageWP2_2DTImplementation.Text = "tabPageWP2_2DTImplementation";
      this.tabPageWP2_2DTImplementation.UseVisualStyleBackColor = true;
      this.tabPageWP2_2DTImplementation.Enter += new System.EventHandler(this.tabPageWP2_2DTImplementation_Enter);
      // 
      // WP2_2DocTypesRowControl_onTab
      // 
      this.WP2_2DocTypesRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WP2_2DocTypesRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.WP2_2DocTypesRowControl_onTab.Name = "WP2_2DocTypesRowControl_onTab";
      this.WP2_2DocTypesRowControl_onTab.ShowClose = true;
      this.WP2_2DocTypesRowControl_onTab.ShowSave = true;
      this.WP2_2DocTypesRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.WP2_2DocTypesRowControl_onTab.TabIndex = 0;
      // 
      // WP2_2DTImplementationControl_onTab
      // 
      this.WP2_2DTImplementationControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WP2_2DTImplementationControl_onTab.ExternalRowEditor = true;
      this.WP2_2DTImplementationControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.WP2_2DTImplementationControl_onTab.Name = "WP2_2DTImplementationControl_onTab";
      this.WP2_2DTImplementationControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.WP2_2DTImplementationControl_onTab.TabIndex = 0;
      // 
      // WP2_2DocTypesControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.WP2_2DocTypesControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "WP2_2DocTypesControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.WP2_2DocTypesControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageWP2_2DocTypesControl.ResumeLayout(false);
      this.tabPageWP2_2DTImplementation.ResumeLayout(false);
      this.ResumeLayout(false);

    }

  }
}
