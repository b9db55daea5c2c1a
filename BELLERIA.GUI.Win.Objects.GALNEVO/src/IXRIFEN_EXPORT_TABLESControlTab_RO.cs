/*
 * Read-only host control that first shows a grid of IXRIFEN_EXPORT_TABLES rows. When the grid asks
 * for an external add, edit or view, it swaps the grid for a tab control with two pages: a
 * single-row editor, and the IXRIFEN_EXPORT_ROWS collection of that row. The grid and the tab
 * control are docked over each other, and every switch sets both Visible flags, so one is shown at
 * a time; closing the editor, ChangeRow and ChangeRowCollection return to the grid. ShowData loads
 * the grid either directly or through a BackgroundWorker, and OnEnd_Loading marks loading as
 * finished. Child controls are created lazily, and localization requested before they exist is
 * stored and applied on creation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;


namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
  /// <summary>
  /// Интерфейс для объекта IXRIFEN_EXPORT_TABLES на закладке. Read Only
  /// </summary>
  public class IXRIFEN_EXPORT_TABLESControlTab_RO : RowCollectionControlBase
  {

    /// <summary>
    /// Конструктор класса
    /// </summary>

    public IXRIFEN_EXPORT_TABLESControlTab_RO()
      : this(null, null)
    {
    }

    /// <summary>
    /// Этот делегат вызывается, когда заканчивается загрузка данных грида
    /// </summary>
    public delegate void OnEndHandler();

    /// <summary>
    /// фоновый процесс для загрузки данных формы
    /// </summary>
    private BackgroundWorker init_worker = null;

    /// <summary>
    /// Инициализированы данные таб. страницы
    /// </summary>
    bool tabControlsInited_ = false;

    /// <summary>
    /// Для показа на закладках
    /// </summary>
    BELLERIA.BLL.Document.IRow last_row = null;

    /// <summary>
    /// Компоненты созданы
    /// </summary>
    bool components_created = false;

    /// <summary>
    /// локализация
    /// </summary>
    LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// вкладка IXRIFEN_EXPORT_ROWS инициализирована
    /// </summary>
    bool IXRIFEN_EXPORT_ROWSTabInited = false;

    /// <summary>
    /// Данные загружены
    /// </summary>
    bool loaded_ = false;

    /// <summary>
    /// Доступы для работы с документом и коллекцией
    /// </summary>
    GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Set by the start-add handler and cleared by the first save or by closing the editor; it
    /// decides whether OnAfterSave calls FinishAdd or FinishEdit on the grid.
    /// </summary>
    bool is_new = false;

    /// <summary>
    /// Set by both the edit and the view handlers and cleared when the editor closes.
    /// </summary>
    bool is_edit = false;

    /// <summary>
    /// With a GUI object manager and outside the designer, the full lazy setup runs; otherwise only
    /// the designer layout is built, with no localization or event wiring. The parameterless
    /// constructor passes nulls and so takes the designer path.
    /// </summary>
    public IXRIFEN_EXPORT_TABLESControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      if (!DesignMode && GUIObjectManager_ != null)
      {
        // Builds the controls, applies localization and forwards language events from the
        // children.
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }

    }

    /// <summary>
    /// The components_created guard makes repeat calls from InitFDControls and InitTabControls
    /// harmless, so controls are not rebuilt and language handlers are not subscribed twice.
    /// </summary>
    void FDInitializeComponents()
    {
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("IXRIFEN_EXPORT_TABLESControlTab_RO - controls created");
        InitializeComponent();

        // If doLocalize ran before the controls existed, it only stored its parameters, and they
        // are applied here now that the child controls are built.
        if (localizeParameters_in != null) laterDoLocalize();
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

        // Language changes in any of the three child controls are re-raised by this control.
        IXRIFEN_EXPORT_TABLESControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        IXRIFEN_EXPORT_TABLESRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        IXRIFEN_EXPORT_ROWSControl_onTab.OnLanguageChanged +=
          new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        components_created = true;
      }
    }

    /// <summary>
    /// Re-raises the child's language change with the child as sender, so listeners see where it
    /// came from.
    /// </summary>
    void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }


    /// <summary>
    /// Данные загружены
    /// </summary>
    public bool Loaded
    {
      get { return loaded_; }
    }


    /// <summary>
    /// Показ данных
    /// </summary>
    public void ShowData()
    {
      // The parameterless form always loads on the calling thread.
      ShowData(true);
    }

    /// <summary>
    /// Показ данных
    /// </summary>
    public void ShowData(bool synchronized)
    {
      // Once loading has finished, showing data only returns to the grid view, without
      // initializing again.
      if (loaded_)
      {
        IXRIFEN_EXPORT_TABLESControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else if (synchronized)
      {
        InitFDControls();
      }
      else
      {
        // Only one worker is ever created, so repeated unsynchronized calls during a load do not
        // start a second initialization.
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerAsync();
        }
      }

    }

    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Sets the worker thread's cultures to the interface culture before initialization is
      // dispatched.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;


      // When InvokeRequired is true, Invoke runs InitFDControls on the control's thread and blocks
      // the worker until it returns; otherwise it runs on the worker thread.
      if (InvokeRequired) Invoke(new MethodInvoker(InitFDControls)); else InitFDControls();
    }

    /// <summary>
    /// Вызывается при заканчивании загрузки данных формы
    /// </summary>
    private void OnEnd_Loading()
    {
      // Called from the initialization paths, which may run off the UI thread, so it re-enters
      // itself through Invoke before touching controls.
      if (InvokeRequired)
      {
        BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_TABLESControlTab_RO.OnEndHandler myNewDelegate = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_TABLESControlTab_RO.OnEndHandler(OnEnd_Loading);//создание нового экземпляра делегата
        Invoke(myNewDelegate, new object[] { });//вызов метода с помощью делегата
      }
      else
      {
        IXRIFEN_EXPORT_TABLESRowControl_onTab.Visible = true;

        // From this point ShowData only toggles visibility, and the Validating handler starts
        // checking for unsaved changes.
        loaded_ = true;
        this.Refresh();
        // The active-item event is raised only when this control has focus, so a background load
        // does not take over the active item.
        if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// Инициализация
    /// </summary>
    void InitFDControls()
    {

      // The order matters: controls must exist first, and checkAllows may turn readOnly_ on before
      // it is passed to the grid's Init.
      FDInitializeComponents();

      checkAllows();

      // The layout path is joined with exactly one backslash. Example: PathLayouts "Layouts" and
      // mode M give "Layouts\GALNEVO.IXRIFEN_EXPORT_TABLESTabControl_M_.xml"; a trailing backslash
      // gives the same result.
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
      manager_.SessionInfo.PathLayouts + @"GALNEVO.IXRIFEN_EXPORT_TABLESTabControl_" + documentControl_.Mode + @"_.xml"
      : manager_.SessionInfo.PathLayouts + @"\GALNEVO.IXRIFEN_EXPORT_TABLESTabControl_" + documentControl_.Mode + @"_.xml";

      // Texts come from the resources of IXRIFEN_EXPORT_TABLESControlTab, not from this class.
      IXRIFEN_EXPORT_TABLESControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));


      // Initializes the grid, which is set as an external row editor in InitializeComponent, so
      // add, edit and view come back through the three events subscribed below.
      IXRIFEN_EXPORT_TABLESControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

      IXRIFEN_EXPORT_TABLESControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      IXRIFEN_EXPORT_TABLESControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartAdd);
      IXRIFEN_EXPORT_TABLESControl.OnExternalStartEdit += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartEdit);
      IXRIFEN_EXPORT_TABLESControl.OnExternalStartView += new RowEventHandler(IXRIFEN_EXPORT_TABLESControl_OnExternalStartView);

      Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

      // The grid is filled before loading is marked as finished.
      IXRIFEN_EXPORT_TABLESControl.ShowData();

      lock (this)
      {
        OnEnd_Loading();
      }


    }

    /// <summary>
    /// Runs once, on the first add, edit or view; later records reuse the editor through
    /// ChangeTabControls.
    /// </summary>
    void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      FDInitializeComponents();
      checkAllows();

      IXRIFEN_EXPORT_TABLESRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));
      IXRIFEN_EXPORT_TABLESRowControl_onTab.ParentRowCollectionControl = this;
      // Sets this control as the editor's parent collection control before Init, with the
      // read-only state that checkAllows may have just changed.
      IXRIFEN_EXPORT_TABLESRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);


      IXRIFEN_EXPORT_TABLESRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      IXRIFEN_EXPORT_TABLESRowControl_onTab.OnLanguageChanged += new LanguageChanged(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnLanguageChanged);

      // Close and save from the editor drive the return to the grid and the FinishAdd or
      // FinishEdit call.
      IXRIFEN_EXPORT_TABLESRowControl_onTab.OnClose += new EventHandler(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnClose);
      IXRIFEN_EXPORT_TABLESRowControl_onTab.OnAfterSave += new RowEventHandler(IXRIFEN_EXPORT_TABLESRowControl_onTab_OnAfterSave);

      Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;

      // Marks loading as finished again and raises the active-item event if focused, now with the
      // editor visible.
      OnEnd_Loading();

    }

    /// <summary>
    /// Sets up the child collection page on first entry. The page is enabled only for a record that
    /// is already stored: a new row gets a disabled page, and for a new synthetic row the IsNew of
    /// the row returned by GetLocalized decides instead.
    /// </summary>
    void InitIXRIFEN_EXPORT_ROWSTab(BELLERIA.BLL.Document.IRow row)
    {
      IXRIFEN_EXPORT_ROWSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
          manager_.SessionInfo.PathLayouts + @"GALNEVO.IXRIFEN_EXPORT_ROWSOnTab_" + documentControl_.Mode + @"_.xml"
          : manager_.SessionInfo.PathLayouts + @"\GALNEVO.IXRIFEN_EXPORT_ROWSOnTab_" + documentControl_.Mode + @"_.xml";

      IXRIFEN_EXPORT_ROWSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSControlTab));
      IXRIFEN_EXPORT_ROWSControl_onTab.TypeName = @"IXRIFEN_EXPORT_ROWS";
      // The row must be a IXRIFEN_EXPORT_TABLES, or the cast throws. last_row is set whenever the
      // tab control has been made visible by opening a record.
      IXRIFEN_EXPORT_ROWSControl_onTab.Init(guiManager_, ((IXRIFEN_EXPORT_TABLES)row).IXRIFEN_EXPORT_ROWSCollection, documentControl_, readOnly_, immediatelySave_);
      IXRIFEN_EXPORT_ROWSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow parent = row.GetLocalized(string.Empty);
        tabPageIXRIFEN_EXPORT_ROWS.Enabled = !parent.IsNew;

      }
      else
        tabPageIXRIFEN_EXPORT_ROWS.Enabled = !row.IsNew;

      // Later entries take the ChangeIXRIFEN_EXPORT_ROWSTab path, unless the child control reports
      // that it is not initialized.
      IXRIFEN_EXPORT_ROWSTabInited = true;

    }

    /// <summary>
    /// Points the already initialized child control at the collection of the newly opened record,
    /// using the same page-enable rule as the first initialization.
    /// </summary>
    void ChangeIXRIFEN_EXPORT_ROWSTab(BELLERIA.BLL.Document.IRow row)
    {
      IXRIFEN_EXPORT_ROWSControl_onTab.ChangeRowCollection(((IXRIFEN_EXPORT_TABLES)row).IXRIFEN_EXPORT_ROWSCollection);
      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow parent = row.GetLocalized(string.Empty);
        tabPageIXRIFEN_EXPORT_ROWS.Enabled = !parent.IsNew;

      }
      else
        tabPageIXRIFEN_EXPORT_ROWS.Enabled = !row.IsNew;

    }

    void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {

      // Passes the ReadOnly property here, where the first initialization passes the readOnly_
      // field.
      IXRIFEN_EXPORT_TABLESRowControl_onTab.ChangeRow(row, ReadOnly);

      // Each newly opened record starts on the editor page, not on the page left from the previous
      // record.
      tabControlMain.SelectedTab = tabPageIXRIFEN_EXPORT_TABLESControl;

    }



    /// <summary>
    /// Проверить Доступы для работы с документом и коллекцией
    /// </summary>
    bool checkAllows()
    {
      // The entry is cached after the first successful lookup; while none is found, for example
      // with no document control, each call looks again and returns false.
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {

          if (documentControl_.AllowedCollections.ContainsKey(typeName_))
          {
            currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

            //Изменить статус ReadOnly в зависимости от доступов
            if (!readOnly_)
            {
              // Can only switch to read-only: with readOnly_ already true it stays true whatever
              // AllowEdit says. For example, readOnly_ false and AllowEdit false gives readOnly_
              // true.
              readOnly_ = !currentAllows.AllowEdit;

            }
          }
        }
      }

      if (currentAllows != null)
        return true;
      else return false;

    }



    /// <summary>
    /// Элемент управления получил фокус
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {

      Rise_OnItemSelect(e);

    }


    /// <summary>
    /// Выполнить установку текстов на языке интерфейса в контролах формы
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Always stores the parameters, so that FDInitializeComponents can apply them if the
      // controls are created later.
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();

    }

    /// <summary>
    /// Выполнить установку текстов на языке интерфейса в контролах формы
    /// </summary>
    private void laterDoLocalize()
    {


      // Tab page captions come from the resources of IXRIFEN_EXPORT_TABLESControlTab, and each
      // child control localizes itself with the same stored parameters.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab));
      IXRIFEN_EXPORT_TABLESControl.Localize(localizeParameters_in);

      resources.ApplyResources(this.tabPageIXRIFEN_EXPORT_TABLESControl, "tabPageIXRIFEN_EXPORT_TABLESControl");
      IXRIFEN_EXPORT_TABLESRowControl_onTab.Localize(localizeParameters_in);

      IXRIFEN_EXPORT_ROWSControl_onTab.Localize(localizeParameters_in);

      resources.ApplyResources(this.tabPageIXRIFEN_EXPORT_ROWS, "tabPageIXRIFEN_EXPORT_ROWS");
    }


    /// <summary>
    /// Запуск добавления записи
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      // Keeps the record so the child page can load its collection when entered.
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      // The first record builds the editor; later ones only switch it to the new row.
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      // Swaps the grid for the tab control; closing the editor swaps them back.
      IXRIFEN_EXPORT_TABLESControl.Visible = false;
      tabControlMain.Visible = true;

      IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();

    }

    /// <summary>
    /// Запуск редактирования записи
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      IXRIFEN_EXPORT_TABLESControl.Visible = false;
      tabControlMain.Visible = true;

      IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();

    }

    /// <summary>
    /// Запуск просмотра записи
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IXRIFEN_EXPORT_TABLESControl_OnExternalStartView(object sender, RowEventArgument e)
    {
      // View sets the same flags as edit, so a save after view also goes to FinishEdit.
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      IXRIFEN_EXPORT_TABLESControl.Visible = false;
      tabControlMain.Visible = true;

      IXRIFEN_EXPORT_TABLESRowControl_onTab.Focus();

    }

    private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {

      // The first save of a new record enables the child page, since the record is now stored, and
      // reports the add to the grid. Clearing is_new makes further saves of the same record report
      // edits.
      if (is_new == true)
      {
        tabPageIXRIFEN_EXPORT_ROWS.Enabled = true;
        IXRIFEN_EXPORT_TABLESControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;

      }
      else
        IXRIFEN_EXPORT_TABLESControl.FinishEdit(e.Row, DialogResult.OK);
    }


    /// <summary>
    /// Событие закрытия вкладки
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnClose(object sender, EventArgs e)
    {

      // Forgets the record and returns to the grid; the editor and child controls stay built for
      // the next record.
      last_row = null;
      is_new = false;
      is_edit = false;
      IXRIFEN_EXPORT_TABLESControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void tabPageIXRIFEN_EXPORT_ROWS_Enter(object sender, EventArgs e)
    {
      // The child control is initialized again if it reports that it is not initialized, even when
      // the flag here is set. The child grid is then reloaded synchronously for last_row.
      if (IXRIFEN_EXPORT_ROWSTabInited && IXRIFEN_EXPORT_ROWSControl_onTab.Initialized)
        ChangeIXRIFEN_EXPORT_ROWSTab(last_row);
      else
        InitIXRIFEN_EXPORT_ROWSTab(last_row);
      IXRIFEN_EXPORT_ROWSControl_onTab.ShowData(true);
      IXRIFEN_EXPORT_ROWSControl_onTab.Focus();
    }



    void tabPageIXRIFEN_EXPORT_TABLESControl_Validating(object sender, CancelEventArgs e)
    {
      //Сообщение-запрос по изменениям при закрытии формы
      if (!loaded_) return;

      // Cancelling keeps focus on the editor page when the editor refuses to change rows.
      if (!IXRIFEN_EXPORT_TABLESRowControl_onTab.CanChangeRow()) e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {
      // A click on the header of the already selected collection page does not raise Enter, so the
      // click handler runs the same reload.
      if (tabControlMain.SelectedTab.Equals(tabPageIXRIFEN_EXPORT_ROWS))
      {
        tabPageIXRIFEN_EXPORT_ROWS_Enter(sender, e);
      }
    }

    /// <summary>
    /// Изменить коллекцию
    /// </summary>
    /// <param name="rowCollection"></param>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {


      // The grid gets the new collection, and any open record editor is hidden by returning to the
      // grid view.
      base.ChangeRowCollection(rowCollection);

      IXRIFEN_EXPORT_TABLESControl.ChangeRowCollection(rowCollection);
      IXRIFEN_EXPORT_TABLESControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Изменить запись
    /// </summary>
    /// <param name="row"></param>
    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      // Changing the row always returns to the grid view, whether or not a record was open.
      base.ChangeRow(row);

      IXRIFEN_EXPORT_TABLESControl.Visible = true;
      tabControlMain.Visible = false;

    }

    private void IXRIFEN_EXPORT_TABLESRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }


    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container only; the base class handles child controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_TABLESControlTab_RO));
      IXRIFEN_EXPORT_TABLESControl = new IXRIFEN_EXPORT_TABLESControlOnTab(this.GUIObjectManager, this.DocumentControl);
      tabControlMain = new System.Windows.Forms.TabControl();
      tabPageIXRIFEN_EXPORT_TABLESControl = new System.Windows.Forms.TabPage();
      tabPageIXRIFEN_EXPORT_ROWS = new System.Windows.Forms.TabPage();
      IXRIFEN_EXPORT_ROWSControl_onTab = new IXRIFEN_EXPORT_ROWSControlTab_RO(this.GUIObjectManager, this.DocumentControl);
      IXRIFEN_EXPORT_TABLESRowControl_onTab = new IXRIFEN_EXPORT_TABLESRowControl_RO(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.tabPageIXRIFEN_EXPORT_TABLESControl.SuspendLayout();
      this.tabPageIXRIFEN_EXPORT_ROWS.SuspendLayout();
      this.SuspendLayout();
      // 
      // IXRIFEN_EXPORT_TABLESControl
      // 
      this.IXRIFEN_EXPORT_TABLESControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.IXRIFEN_EXPORT_TABLESControl.ExternalRowEditor = true;
      this.IXRIFEN_EXPORT_TABLESControl.Location = new System.Drawing.Point(0, 0);
      this.IXRIFEN_EXPORT_TABLESControl.Name = "IXRIFEN_EXPORT_TABLESControl";
      this.IXRIFEN_EXPORT_TABLESControl.Size = new System.Drawing.Size(518, 258);
      this.IXRIFEN_EXPORT_TABLESControl.TabIndex = 0;
      this.IXRIFEN_EXPORT_TABLESControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_TABLESControl);
      this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_ROWS);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageIXRIFEN_EXPORT_TABLESControl
      // 
      this.tabPageIXRIFEN_EXPORT_TABLESControl.Controls.Add(this.IXRIFEN_EXPORT_TABLESRowControl_onTab);
      this.tabPageIXRIFEN_EXPORT_TABLESControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageIXRIFEN_EXPORT_TABLESControl.Name = "tabPageIXRIFEN_EXPORT_TABLESControl";
      this.tabPageIXRIFEN_EXPORT_TABLESControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageIXRIFEN_EXPORT_TABLESControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageIXRIFEN_EXPORT_TABLESControl.TabIndex = 0;
      this.tabPageIXRIFEN_EXPORT_TABLESControl.Text = "tabPageIXRIFEN_EXPORT_TABLESControl";
      this.tabPageIXRIFEN_EXPORT_TABLESControl.UseVisualStyleBackColor = true;
      this.tabPageIXRIFEN_EXPORT_TABLESControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_EXPORT_TABLESControl_Validating);
      // 
      // tabPageIXRIFEN_EXPORT_ROWS
      // 
      this.tabPageIXRIFEN_EXPORT_ROWS.Controls.Add(this.IXRIFEN_EXPORT_ROWSControl_onTab);
      this.tabPageIXRIFEN_EXPORT_ROWS.Location = new System.Drawing.Point(4, 22);
      this.tabPageIXRIFEN_EXPORT_ROWS.Name = "tabPageIXRIFEN_EXPORT_ROWS";
      this.tabPageIXRIFEN_EXPORT_ROWS.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageIXRIFEN_EXPORT_ROWS.Size = new System.Drawing.Size(510, 232);
      this.tabPageIXRIFEN_EXPORT_ROWS.TabIndex = 1;
      this.tabPageIXRIFEN_EXPORT_ROWS.Text = "tabPageIXRIFEN_EXPORT_ROWS";
      this.tabPageIXRIFEN_EXPORT_ROWS.UseVisualStyleBackColor = true;
      this.tabPageIXRIFEN_EXPORT_ROWS.Enter += new System.EventHandler(this.tabPageIXRIFEN_EXPORT_ROWS_Enter);
      // 
      // IXRIFEN_EXPORT_ROWSControl_onTab
      //             
      this.IXRIFEN_EXPORT_ROWSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.IXRIFEN_EXPORT_ROWSControl_onTab.ExternalRowEditor = true;
      this.IXRIFEN_EXPORT_ROWSControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.IXRIFEN_EXPORT_ROWSControl_onTab.Name = "IXRIFEN_EXPORT_ROWSControl_onTab";
      this.IXRIFEN_EXPORT_ROWSControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.IXRIFEN_EXPORT_ROWSControl_onTab.TabIndex = 0;
      // 
      // IXRIFEN_EXPORT_TABLESRowControl_onTab
      // 
      this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Name = "IXRIFEN_EXPORT_TABLESRowControl_onTab";
      this.IXRIFEN_EXPORT_TABLESRowControl_onTab.ShowClose = true;
      this.IXRIFEN_EXPORT_TABLESRowControl_onTab.ShowSave = true;
      this.IXRIFEN_EXPORT_TABLESRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.IXRIFEN_EXPORT_TABLESRowControl_onTab.TabIndex = 0;
      // 
      // IXRIFEN_EXPORT_TABLESControlTab_RO
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.IXRIFEN_EXPORT_TABLESControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "IXRIFEN_EXPORT_TABLESControlTab_RO";
      this.Size = new System.Drawing.Size(518, 258);
      this.IXRIFEN_EXPORT_TABLESControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageIXRIFEN_EXPORT_TABLESControl.ResumeLayout(false);
      this.tabPageIXRIFEN_EXPORT_ROWS.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Designer component container, disposed in Dispose when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Основной контрол класса таблицы
    /// </summary>
    private IXRIFEN_EXPORT_TABLESControlOnTab IXRIFEN_EXPORT_TABLESControl;

    /// <summary>
    /// Starts hidden and covers the grid when a record is opened; both are docked to fill this
    /// control.
    /// </summary>
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_TABLESControl;
    /// <summary>
    /// Single-row editor on the first tab page, with Save and Close buttons enabled in the designer
    /// layout.
    /// </summary>
    private IXRIFEN_EXPORT_TABLESRowControl_RO IXRIFEN_EXPORT_TABLESRowControl_onTab;
    private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_ROWS;
    /// <summary>
    /// Child collection grid on the second tab page, also set as an external row editor.
    /// </summary>
    private IXRIFEN_EXPORT_ROWSControlTab_RO IXRIFEN_EXPORT_ROWSControl_onTab;





  }
}
