/*
 * Shows a collection of WP2_FILTERITEM rows as a list and swaps in a one-tab row editor when the
 * list starts an add, edit or view, then swaps back on close or when the collection or row is
 * changed. Both views fill the same area, and the code keeps only one of them visible at a time.
 * Loading goes through ShowData, either directly or on a BackgroundWorker whose work
 * InitFDControls marshals back to the UI thread, and OnEnd_Loading then marks the control loaded.
 * The row editor is set up on the first add, edit or view request and is reused after that.
 * Localization parameters that arrive before the child controls exist are stored and applied once
 * those controls are created.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.Resources; 



using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
  /// <summary>
  /// Элемент редактирования коллекции WP2_FILTERITEM
  /// </summary>
  public class WP2_FILTERITEMControlTab: RowCollectionControlBase
  {
    #region Variables declaration
    /// <summary>
    /// Пешка - простой список записей
    /// </summary>
    private WP2_FILTERITEMControlOnTab WP2_FILTERITEMControl;

    /// <summary>
    /// Вкладка
    /// </summary>
    private TabControl tabControlMain;

    /// <summary>
    /// Вкладка
    /// </summary>
    private TabPage tabPageWP2_FILTERITEMControl;

    /// <summary>
    /// Пешка - элемент
    /// </summary>
    private WP2_FILTERITEMRowControl WP2_FILTERITEMRowControl_onTab;
    #endregion


    /// <summary>
    /// Конструктор без параметров 
    /// </summary>
    /// <remarks>Для тестирования контрола</remarks>
    public WP2_FILTERITEMControlTab()
      : this((IGUIObjectManager)null, (IDocumentControl)null)
    { 
    }

    #region Variables inicialization

    /// <summary>
    /// Created once and reset only after a failed load, so while a background load is running,
    /// further asynchronous ShowData calls start nothing new.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;


    /// <summary>
    /// Вкладочные контролы инициализированы
    /// </summary>
    private bool tabControlsInited_ = false;

    /// <summary>
    /// Последняя запись, с которой работал элемент
    /// </summary>
    private IRow last_row = null;

    /// <summary>
    /// Компоненты созданы
    /// </summary>
    private bool components_created = false;

    /// <summary>
    /// Параметры локализации, полученные до создания компонентов
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// Элемент загружен
    /// </summary>
    private bool loaded_ = false;

    /// <summary>
    /// Права на коллекцию
    /// </summary>
    private GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Добавляется новая запись
    /// </summary>
    private bool is_new = false;

    /// <summary>
    /// Редактируется запись
    /// </summary>
    private bool is_edit = false;

    /// <summary>
    /// Контейнер компонентов
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion


    /// <summary>
    /// Конструктор 
    /// </summary>
    /// <param name="guiObjectManager">Менеджер объектов представления</param>
    /// <param name="documentControl">Карточка документа</param>
    public WP2_FILTERITEMControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      // The fields are set before the branch below, which builds the full component set only when
      // a manager is present; without one, as with the parameterless constructor or in the
      // designer, only the layout is built.
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      if (!base.DesignMode && GUIObjectManager_ != null)
      {
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }
    }

    /// <summary>
    /// Создание компонентов
    /// </summary>
    private void FDInitializeComponents()
    {
      // components_created guards this block, so the constructor, InitFDControls and
      // InitTabControls can all call it while creation and the language subscriptions below happen
      // only once.
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("WP2_FILTERITEMControlTab - controls created");
        // The constructor without a manager has already built them.
        if (WP2_FILTERITEMControl == null) InitializeComponent();
        // если контролы создались позже устнановки языка
        if (localizeParameters_in != null) laterDoLocalize();
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        // Language changes from either child are raised again as this control's own event through
        // Control_OnLanguageChanged.
        WP2_FILTERITEMControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        WP2_FILTERITEMRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }
    }

    /// <summary>
    /// Смена языка элемента
    /// </summary>
    /// <param name="sender">Объект</param>
    /// <param name="e">Аргумент</param>
    private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Запущен ли элемент
    /// </summary>
    public bool Loaded
    {
      get { return loaded_; }
    }
    /// <summary>
    /// Заполнение элемента
    /// </summary>
    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// With synchronized true, loading finishes before this returns; with false it starts on a
    /// BackgroundWorker and this returns at once. Once loaded_ is set, every call only shows the
    /// list and hides the editor. An asynchronous call while init_worker is not null starts
    /// nothing, and the field is cleared only after a failed load.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        WP2_FILTERITEMControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
      {
        if (synchronized)
        {
          // A background load that is still running is waited for rather than run twice.
          if (init_worker == null || !init_worker.IsBusy)
            InitFDControls();
          else
            while (!loaded_ && init_worker.IsBusy)
              System.Windows.Forms.Application.DoEvents();
        }
        else
        {
          if (init_worker == null)
          {
            init_worker = new System.ComponentModel.BackgroundWorker();
            init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
            init_worker.RunWorkerAsync();
          }
        }
      }
    }

    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // The worker thread does not take the UI thread's culture, so it is set here; InitFDControls
      // then loads resources and localizes the list on the UI thread.
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      // InitFDControls at once Invokes itself onto the UI thread, so this worker thread only
      // blocks until loading ends; an exception thrown there comes back through Invoke and reaches
      // RunWorkerCompleted as e.Error.
      InitFDControls(); 
    }

    /// <summary>
    /// A failed load is reported and the worker released, so a later call can load again.
    /// </summary>
    private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        init_worker = null;
        // Application.OnThreadException hands the failure to the application's thread-exception
        // handling, so it is not lost with the worker.
        System.Windows.Forms.Application.OnThreadException(e.Error);
      }
    }


    /// <summary>
    /// Parameterless delegate used to marshal both OnEnd_Loading and InitFDControls onto the UI
    /// thread.
    /// </summary>
    public delegate void OnEndHandler();    
    /// <summary>
    /// Завершение загрузки
    /// </summary>
    private void OnEnd_Loading()
    {
     
      // This may be called off the UI thread. Invoke runs the rest synchronously on the
      // UI thread, so loaded_ and the controls' visibility change only there.
      if (InvokeRequired)
      {
        OnEndHandler d = new OnEndHandler(OnEnd_Loading);
        this.Invoke(d, new object[] { });
      }
      else
      {
        WP2_FILTERITEMRowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();
        // The item-select event is raised only when this control has focus at the moment loading
        // ends.
        if (this.Focused)  Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// Full load of the list: make sure the components exist, read the collection rights, set the
    /// layout file, set up the list and subscribe to it, localize it, fill it and mark the control
    /// loaded. checkAllows must run before Init, because it can switch readOnly_ on, and Init
    /// receives that value.
    /// </summary>
    private void InitFDControls()
    {
      if (InvokeRequired)
      {
        this.Invoke(new OnEndHandler(InitFDControls));
        return;
      }
      FDInitializeComponents();
      checkAllows();
      // The separator is added only when PathLayouts lacks a trailing backslash: for example,
      // PathLayouts "Layouts" with Mode "Edit" gives
      // "Layouts\FDWorkPlace.WP2_FILTERITEMTabControl_Edit_.xml", and "Layouts\" gives the same
      // result.
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDWorkPlace." + "WP2_FILTERITEMTabControl" + "_" + documentControl_.Mode + "_" + ".xml" : manager_.SessionInfo.PathLayouts + "\\FDWorkPlace." + "WP2_FILTERITEMTabControl" + "_" + documentControl_.Mode + "_" + ".xml";
      WP2_FILTERITEMControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERITEMControlTab));
      // readOnly_ already includes the result of checkAllows here, so a collection without edit
      // rights is opened read-only.
      WP2_FILTERITEMControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      WP2_FILTERITEMControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      WP2_FILTERITEMControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_FILTERITEMControl_OnExternalStartAdd);
      WP2_FILTERITEMControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_FILTERITEMControl_OnExternalStartEdit);
      WP2_FILTERITEMControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_FILTERITEMControl_OnExternalStartView);
      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
      WP2_FILTERITEMControl.ShowData();
      // The lock is held while OnEnd_Loading runs on the UI thread.
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Инициализация вкладочных контролов
    /// </summary>
    private void InitTabControls(IRow row)
    {
      // Runs only for the first add, edit or view, because it sets tabControlsInited_ and later
      // requests go to ChangeTabControls. It ends with OnEnd_Loading, so opening the editor also
      // marks the control loaded.
      FDInitializeComponents();
      checkAllows();
      WP2_FILTERITEMRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERITEMControlTab));
      WP2_FILTERITEMRowControl_onTab.ParentRowCollectionControl = this;
      // The editor gets the starting row together with the collection and the same readOnly_ value
      // that checkAllows may have set.
      WP2_FILTERITEMRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      WP2_FILTERITEMRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      WP2_FILTERITEMRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(WP2_FILTERITEMRowControl_onTab_OnLanguageChanged);
      WP2_FILTERITEMRowControl_onTab.OnClose += new EventHandler(WP2_FILTERITEMRowControl_onTab_OnClose);
      WP2_FILTERITEMRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(WP2_FILTERITEMRowControl_onTab_OnAfterSave);
      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;
      OnEnd_Loading();
    }

    /// <summary>
    /// Изменение рабочей записи вкладочных производных контролов
    /// </summary>
    private void ChangeTabControls(IRow row)
    {
      // Reuses the editor built by InitTabControls for the new row, passing the current ReadOnly,
      // and brings its page to the front.
      WP2_FILTERITEMRowControl_onTab.ChangeRow(row,ReadOnly);
      tabControlMain.SelectedTab = tabPageWP2_FILTERITEMControl;
    }


    /// <summary>
    /// Признак разрешения использования коллекции
    /// </summary>
    /// <returns>Да/нет</returns>
    private bool checkAllows()
    {
      // Rights are looked up by the collection's TypeName and cached after the first hit; while
      // documentControl_ is null or has no entry, currentAllows stays null and each call looks
      // again.
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
          {
            currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
            // This can only turn read-only on: readOnly_ false with AllowEdit false gives true,
            // but readOnly_ true stays true even when AllowEdit is true.
            if (!readOnly_)
            {
              readOnly_ = !currentAllows.AllowEdit;
            }
          }
        }
      }
      // The result tells whether rights were found for the collection.
      if (currentAllows != null)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Выбран элемент интерфейса
    /// </summary>
    /// <param name="sender">Объект интерфейса</param>
    /// <param name="e">Аргумент</param>
    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Интерфейс изменил язык
    /// </summary>
    /// <param name="localizeParameters">Параметры локализации</param>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // The parameters are always stored, so FDInitializeComponents can apply them once the
      // children exist; before that, nothing is applied.
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }

    /// <summary>
    /// Applies the last stored parameters to the list, to the tab page's resource entries and to
    /// the row editor, so the child controls must already exist.
    /// </summary>
    private void laterDoLocalize()
    {

      System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERITEMControlTab));
      WP2_FILTERITEMControl.Localize(localizeParameters_in);
      manager.ApplyResources(this.tabPageWP2_FILTERITEMControl, "tabPageWP2_FILTERITEMControl");
      WP2_FILTERITEMRowControl_onTab.Localize(localizeParameters_in);
    }

    #region событие на показ и редактировании коллелкции для нормального gui
    
    

    /// <summary>
    /// Starts adding a row: is_new makes OnAfterSave report the save with FinishAdd, and then the
    /// list is hidden and the editor is shown and focused.
    /// </summary>
    private void WP2_FILTERITEMControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      WP2_FILTERITEMControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_FILTERITEMRowControl_onTab.Focus();
    }

    /// <summary>
    /// Starts editing a row: the flags make OnAfterSave report saves with FinishEdit, and then the
    /// editor replaces the list.
    /// </summary>
    private void WP2_FILTERITEMControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      WP2_FILTERITEMControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_FILTERITEMRowControl_onTab.Focus();
    }

    /// <summary>
    /// Sets the same flags as an edit, so a save made while viewing is reported with FinishEdit.
    /// </summary>
    private void WP2_FILTERITEMControl_OnExternalStartView(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      WP2_FILTERITEMControl.Visible = false;
      tabControlMain.Visible = true;
      WP2_FILTERITEMRowControl_onTab.Focus();
    }


    /// <summary>
    /// Reports the saved row back to the list. is_new is cleared after the first save, so adding a
    /// row, saving and saving again gives FinishAdd and then FinishEdit.
    /// </summary>
    private void WP2_FILTERITEMRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {
      if (is_new)
      { WP2_FILTERITEMControl.FinishAdd(e.Row, DialogResult.OK); is_new = false; }
      else
        WP2_FILTERITEMControl.FinishEdit(e.Row, DialogResult.OK);
    }    

    /// <summary>
    /// Clears the working row and both flags and shows the list again; the editor's controls stay
    /// in place for reuse.
    /// </summary>
    private void WP2_FILTERITEMRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;
      WP2_FILTERITEMControl.Visible = true;
      tabControlMain.Visible = false;
    }
    #endregion

    private void tabPageWP2_FILTERITEMControl_Validating(object sender, CancelEventArgs e)
    {
      // Before loading ends, leaving the page is never blocked; after that it is cancelled
      // whenever the editor's CanChangeRow returns false.
      if (!loaded_) return;
      if(!WP2_FILTERITEMRowControl_onTab.CanChangeRow()) e.Cancel = true;
    }


    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Изменить коллекцию
    /// </summary>
    /// <param name="rowCollection">Новая коллекция</param>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      // The list takes the new collection and is shown; an open editor is only hidden, so
      // last_row, is_new and is_edit keep their values.
      base.ChangeRowCollection(rowCollection);
      WP2_FILTERITEMControl.ChangeRowCollection(rowCollection);
      WP2_FILTERITEMControl.Visible = true; 
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Изменить рабочую запись
    /// </summary>
    /// <param name="row">Новая запись</param>
    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      // Only the base class gets the row; here the list is shown and the editor hidden, and the
      // editor itself is not changed.
      base.ChangeRow(row);
      WP2_FILTERITEMControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Language changes from the row editor are raised again as this control's own event.
    /// </summary>
    private void WP2_FILTERITEMRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Освобождение ресурсов
    /// </summary>
    /// <param name="disposing">Освобождать управляемые ресурсы</param>
    protected override void Dispose(bool disposing)
    {
      // The component container is disposed only on an explicit dispose; base.Dispose runs in both
      // cases.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Создание и размещение элементов управления
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERITEMControlTab));
      this.WP2_FILTERITEMControl = new WP2_FILTERITEMControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageWP2_FILTERITEMControl = new System.Windows.Forms.TabPage();
      this.tabPageWP2_FILTERITEMControl.SuspendLayout();
      this.WP2_FILTERITEMRowControl_onTab = new WP2_FILTERITEMRowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // WP2_FILTERITEMControl
      // 
      this.WP2_FILTERITEMControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WP2_FILTERITEMControl.Location = new System.Drawing.Point(0, 0);
      this.WP2_FILTERITEMControl.Name = "WP2_FILTERITEMControl";
      this.WP2_FILTERITEMControl.Visible = true;
      this.WP2_FILTERITEMControl.Size = new System.Drawing.Size(518, 258);
      this.WP2_FILTERITEMControl.TabIndex = 0;
      this.WP2_FILTERITEMControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageWP2_FILTERITEMControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageWP2_FILTERITEMControl
      // 
      this.tabPageWP2_FILTERITEMControl.Controls.Add(this.WP2_FILTERITEMRowControl_onTab);
      this.tabPageWP2_FILTERITEMControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageWP2_FILTERITEMControl.Name = "tabPageWP2_FILTERITEMControl";
      this.tabPageWP2_FILTERITEMControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageWP2_FILTERITEMControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageWP2_FILTERITEMControl.TabIndex = 0;
      this.tabPageWP2_FILTERITEMControl.Text = "tabPageWP2_FILTERITEMControl";
      this.tabPageWP2_FILTERITEMControl.UseVisualStyleBackColor = true;
      this.tabPageWP2_FILTERITEMControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWP2_FILTERITEMControl_Validating);
      // 
      // WP2_FILTERITEMRowControl_onTab
      // 
      this.WP2_FILTERITEMRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.WP2_FILTERITEMRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.WP2_FILTERITEMRowControl_onTab.Name = "WP2_FILTERITEMRowControl_onTab";
      this.WP2_FILTERITEMRowControl_onTab.ShowClose = true;
      this.WP2_FILTERITEMRowControl_onTab.ShowSave = true;
      this.WP2_FILTERITEMRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.WP2_FILTERITEMRowControl_onTab.TabIndex = 0;
      // 
      // WP2_FILTERITEMControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.WP2_FILTERITEMControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "WP2_FILTERITEMControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.WP2_FILTERITEMControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageWP2_FILTERITEMControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
