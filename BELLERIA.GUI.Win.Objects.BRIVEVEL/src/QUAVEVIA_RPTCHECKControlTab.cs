using System;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.BRIVEVEL;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
  /// <summary>
  /// Класс- контрол для отображения и редактирования таба для объекта "Фидуциарные карты для проверки(QUAVEVIA_RPTCHECK)"
  /// </summary>
  public class QUAVEVIA_RPTCHECKControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
  {
    /// <summary>
    /// Контрол доступа к данным объекта
    /// </summary>
    private System.Windows.Forms.TabControl tabControlMain;
    
    /// <summary>
    /// Вкладка на редактирование строки объекта
    /// </summary>
    private System.Windows.Forms.TabPage tabPageQUAVEVIA_RPTCHECKControl;
    
    /// <summary>
    /// Контрол редактирования строки объекта
    /// </summary>
    private QUAVEVIA_RPTCHECKRowControl QUAVEVIA_RPTCHECKRowControl_onTab;
    /// <summary>
    /// Вкладка на контрол вложенной коллекции типа DRARELIO_МЦФ_ЧастиПроверки(QUAVEVIA_RPTC_PIECE)
    /// </summary>
    private System.Windows.Forms.TabPage tabPageQUAVEVIA_RPTC_PIECE;
    /// <summary>
    /// Контрол доступа к данным типа DRARELIO_МЦФ_ЧастиПроверки(QUAVEVIA_RPTC_PIECE)
    /// </summary>
    private QUAVEVIA_RPTC_PIECEControlTab QUAVEVIA_RPTC_PIECEControl_onTab;


    /// <summary>
    /// Конструктор для дизайнера
    /// </summary>
    public QUAVEVIA_RPTCHECKControlTab():this(null,null)
    {

    }

    /// <summary>
    /// Фоновый процесс инициализации контролов
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;

    /// <summary>
    /// признак готовности контролов для работы с объектом на данной форме
    /// </summary>
    private bool tabControlsInited_ = false;
    /// <summary>
    /// Последняя строка инициализации интерфейса
    /// </summary>
    private BELLERIA.BLL.Document.IRow last_row = null;
    /// <summary>
    /// Признак созданных контролов
    /// </summary>
    private bool components_created = false;
    /// <summary>
    /// Отложенные параметры локализации
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;
    /// <summary>
    /// Признак инициализации вкладки типа DRARELIO_МЦФ_ЧастиПроверки(QUAVEVIA_RPTC_PIECE)
    /// </summary>
    private bool QUAVEVIA_RPTC_PIECETabInited = false;
    /// <summary>
    /// Признак законченности инициализации контрола
    /// </summary>
    private bool loaded_ = false;
    /// <summary>
    /// Права доступа к коллекции
    /// </summary>
    private GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Рабочий конструктор класса
    /// </summary>
    /// <param name="guiObjectManager">Менджер UI</param>
    /// <param name="documentControl">Контрол Документа</param>
    public QUAVEVIA_RPTCHECKControlTab(IGUIObjectManager guiObjectManager,IDocumentControl documentControl)
    {
      // Both references are assigned before either initialization path runs, because
      // InitializeComponent builds the child controls from this.GUIObjectManager and
      // this.DocumentControl.
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // In the designer, or when built through the parameterless constructor with a null manager,
      // only the plain layout is created and components_created stays false.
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
    /// Инициализация контролов класса
    /// </summary>
    private void FDInitializeComponents()
    {
      // FDInitializeComponents is called from the constructor, InitFDControls and InitTabControls.
      // The flag ensures the controls are created only once on this path.
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("QUAVEVIA_RPTCHECKControlTab - controls created");
        InitializeComponent();

        //заключительная локализация после работы дизайнера
        if (localizeParameters_in != null) laterDoLocalize();
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

        //подпись на события языка
        QUAVEVIA_RPTCHECKRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

        QUAVEVIA_RPTC_PIECEControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

      }
      components_created = true;
    }

    #region Обработчики событий
    private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    #endregion

    /// <summary>
    /// Ссылка на признак законченности инициализации контрола для работы с объектом
    /// </summary>
    public bool Loaded
    {
      get { return loaded_; }
    }

    #region Методы быстрого использования конрола
    /// <summary>
    /// Метод подготовки интерфейса для работы с данными объекта
    /// </summary>
    public void ShowData()
    {
      ShowData(true);
    }
    /// <summary>
    /// Метод подготовки интерфейса для работы с данными объекта
    /// </summary>
    /// <param name="synchronized">Признак синхронизации инициализации компонентов</param>
    public void ShowData(bool synchronized)
    {

      // Once loaded_ is set, ShowData does nothing. Only OnEnd_Loading sets it, at the end of
      // InitTabControls.
      if (loaded_)
      {
      }
      else
      {
        if (synchronized)
        {
          BELLERIA.BLL.Document.IRow row = null;

          // Only the first row of the collection is edited. An empty collection gets a new row
          // from NewRow, so the row control never starts without a row.
          if (rowCollection_.Count == 0)
          {
            row = rowCollection_.NewRow();
          }
          else
            row = rowCollection_[0];

          InitTabControls(row);
        }
        else
        {
          //запустить фоновый поток инициализации
          if (init_worker == null)
          {
            // The worker is created and started once. While it exists, later calls to
            // ShowData(false) start nothing.
            init_worker = new System.ComponentModel.BackgroundWorker();
            init_worker.DoWork += init_worker_DoWork;

            init_worker.RunWorkerAsync();
          }

        }
      }
    }

    /// <summary>
    /// Фоновая инициализация контролов
    /// </summary>
    /// <param name="sender">Отправитель событися</param>
    /// <param name="e">Параметры фонового процесса</param>
    private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // The worker thread does not take the interface culture from the UI thread. It is set here
      // before any resources are loaded on this thread, so localized text uses the interface
      // language.
      Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;

      BELLERIA.BLL.Document.IRow row = null;

      // This is the same row choice as the synchronous path: the first row, or a new one when the
      // collection is empty.
      if (rowCollection_.Count == 0)
      {
        row = rowCollection_.NewRow();
      }
      else
        row = rowCollection_[0];
      // This runs on the worker thread. OnEnd_Loading at its end switches to the UI thread before
      // showing the tabs.
      InitTabControls(row);
    }
    #endregion

    #region Потоко - безопасные блоки работы с контролами
    /// <summary>
    /// Завершение загрузки контрола (с переходом в поток интерфейса)
    /// </summary>
    private void OnEnd_Loading()
    {
      // When called from the worker, Invoke re-enters this method on the UI thread, and the worker
      // waits until it returns.
      if (InvokeRequired)
      {
        OnEndHandler del = new OnEndHandler(OnEnd_Loading);
        this.Invoke(del, new object[] { });
        return;
      }

      // tabControlMain is created hidden in InitializeComponent. It becomes visible only here, so
      // no tab is shown before loading ends.
      tabControlMain.Visible = true;
      QUAVEVIA_RPTCHECKRowControl_onTab.Visible = true;

      // Setting loaded_ makes ShowData a no-op from now on and turns on the unsaved-changes check
      // in the record tab's Validating handler.
      loaded_ = true;

      Refresh();

      // OnItemSelect is raised only if this control already holds focus when loading ends.
      if (Focused)
        //Сигнализировать о получении фокуса
        Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

    }
    #endregion


    /// <summary>
    /// Инициализация блока контроллов
    /// </summary>
    private void InitFDControls()
    {
      FDInitializeComponents();
      // Access rights are read before the layout file is chosen. The file name adds a backslash
      // only when PathLayouts lacks a trailing one; for example "D:\L" with Mode M gives
      // "D:\L\BRIVEVEL.QUAVEVIA_RPTCHECKTabControl_M_.xml".
      checkAllows();

      //choose layout file
      //Most local
      this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
        manager_.SessionInfo.PathLayouts + "BRIVEVEL.QUAVEVIA_RPTCHECKTabControl_" + documentControl_.Mode + "_.xml"
        : manager_.SessionInfo.PathLayouts + "\\BRIVEVEL.QUAVEVIA_RPTCHECKTabControl_" + documentControl_.Mode + "_.xml";
    }

    /// <summary>
    /// Инициализация контролов вкладок и свябывание слушателей событий
    /// </summary>
    /// <param name="row">Ссылка на строку документа</param>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      FDInitializeComponents();
      // This must run before the row control's Init, because checkAllows can switch readOnly_ to
      // true when editing is not allowed.
      checkAllows();

      // The row shown in the row control becomes last_row, which the parts tab later binds to.
      last_row = row;

      // The row control reads its texts from this control's resources.
      QUAVEVIA_RPTCHECKRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTCHECKControlTab));
      QUAVEVIA_RPTCHECKRowControl_onTab.ParentRowCollectionControl = this;
      QUAVEVIA_RPTCHECKRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      ((IActiveItem)QUAVEVIA_RPTCHECKRowControl_onTab).OnItemSelect += Piece_OnItemSelect;
      // These handlers are attached on every call to InitTabControls. OnAfterSave is what enables
      // the parts tab after a new record is saved.
      QUAVEVIA_RPTCHECKRowControl_onTab.OnLanguageChanged += QUAVEVIA_RPTCHECKRowControl_onTab_OnLanguageChanged;
      QUAVEVIA_RPTCHECKRowControl_onTab.OnClose += QUAVEVIA_RPTCHECKRowControl_onTab_OnClose;
      QUAVEVIA_RPTCHECKRowControl_onTab.OnAfterSave += QUAVEVIA_RPTCHECKRowControl_onTab_OnAfterSave;

      ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;

      // This must stay last: it shows the tabs and sets loaded_ only after the row control is set
      // up.
      OnEnd_Loading();
    }

    /// <summary>
    /// инициализация вкладки типа DRARELIO_МЦФ_ЧастиПроверки(QUAVEVIA_RPTC_PIECE)
    /// </summary>
    /// <param name="row">строка документа</param>
    private void InitQUAVEVIA_RPTC_PIECETab(BELLERIA.BLL.Document.IRow row)
    {
      //choose layout file
      //Most local
      QUAVEVIA_RPTC_PIECEControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
        manager_.SessionInfo.PathLayouts + "BRIVEVEL.QUAVEVIA_RPTC_PIECEOnTab_" + documentControl_.Mode + "_.xml"
        : manager_.SessionInfo.PathLayouts + "\\BRIVEVEL.QUAVEVIA_RPTC_PIECEOnTab_" + documentControl_.Mode + "_.xml";

      // The parts control gets the resources of its own type, and its layout file uses the same
      // path rule as this control's.
      QUAVEVIA_RPTC_PIECEControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_PIECEControlTab));
      QUAVEVIA_RPTC_PIECEControl_onTab.TypeName = "QUAVEVIA_RPTC_PIECE";
      // The row must be a QUAVEVIA_RPTCHECK record; any other row type fails the cast, and a
      // null row fails before Init.
      QUAVEVIA_RPTC_PIECEControl_onTab.Init(guiManager_
        , ((BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTCHECK)row).QUAVEVIA_RPTC_PIECECollection
        , documentControl_
        , readOnly_
        , immediatelySave_);
      ((IActiveItem)QUAVEVIA_RPTC_PIECEControl_onTab).OnItemSelect += Piece_OnItemSelect;
      // For a new synthetic row, the tab's state follows the row returned by GetLocalized.
      // Otherwise the parts tab is enabled only for rows that are not new, since parts cannot be
      // added under an unsaved record.
      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow VirtualRow = row.GetLocalized(string.Empty);
        tabPageQUAVEVIA_RPTC_PIECE.Enabled = !VirtualRow.IsNew;
      }
      else
        tabPageQUAVEVIA_RPTC_PIECE.Enabled = !row.IsNew; //Нельзя редактировать дочерние формы если это новая строка

      // After this, entering the tab rebinds through ChangeRowCollection instead of running Init
      // again.
      QUAVEVIA_RPTC_PIECETabInited = true;
    }

    /// <summary>
    /// Перезагрузка вкладки типа DRARELIO_МЦФ_ЧастиПроверки(QUAVEVIA_RPTC_PIECE)
    /// </summary>
    /// <param name="row">строка документа</param>
    private void ChangeQUAVEVIA_RPTC_PIECETab(BELLERIA.BLL.Document.IRow row)
    {
      // This uses the same cast as the first initialization, so last_row must still be a
      // QUAVEVIA_RPTCHECK record.
      QUAVEVIA_RPTC_PIECEControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTCHECK)row).QUAVEVIA_RPTC_PIECECollection);
      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow VirtualRow = row.GetLocalized(string.Empty);
        tabPageQUAVEVIA_RPTC_PIECE.Enabled = !VirtualRow.IsNew;
      }
      else
        tabPageQUAVEVIA_RPTC_PIECE.Enabled = !row.IsNew; //Нельзя редактировать дочерние формы если это новая строка
    }

    /// <summary>
    /// Перезагрузка всех вкладок
    /// </summary>
    /// <param name="row">Ссылка на строку движения</param>
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      last_row = row;

      // The row control takes the current ReadOnly state, which checkAllows may already have
      // tightened.
      QUAVEVIA_RPTCHECKRowControl_onTab.ChangeRow(row,this.ReadOnly);
      
      // Selecting the record tab means the parts tab's Enter handler runs again, and rebinds to
      // the new row, the next time it is opened.
      tabControlMain.SelectedTab = tabPageQUAVEVIA_RPTCHECKControl;
    }

    /// <summary>
    /// проверка прав доступа
    /// </summary>
    /// <returns></returns>
    private bool checkAllows()
    {
      // Rights are looked up once and cached. Later calls return the cached result without reading
      // documentControl_ again.
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(typeName_))
          {
            currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
            // Rights can only tighten: an already read-only control stays read-only, and AllowEdit
            // false makes an editable one read-only.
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

    #region Обработчики собьытий
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }
    #endregion

    #region обработчики локализации и перезагрузки
    /// <summary>
    /// локализация контролов
    /// </summary>
    /// <param name="localizeParameters">параметры локализации</param>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // The parameters are kept even before the controls exist, so FDInitializeComponents can
      // apply them once the controls are created.
      localizeParameters_in = localizeParameters;
      if (!components_created) return;

      laterDoLocalize();
    }

    /// <summary>
    /// Заключительная локализация
    /// </summary>
    private void laterDoLocalize()
    {
      // Resource lookup here follows the current UI culture of the calling thread.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTCHECKControlTab));

      
      resources.ApplyResources(tabPageQUAVEVIA_RPTCHECKControl, "tabPageQUAVEVIA_RPTCHECKControl");
      // Each child control is localized with the parameters last passed to doLocalize.
      QUAVEVIA_RPTCHECKRowControl_onTab.Localize(localizeParameters_in);

      this.QUAVEVIA_RPTC_PIECEControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageQUAVEVIA_RPTC_PIECE, "tabPageQUAVEVIA_RPTC_PIECE");


    }
    #endregion

    #region Переход по вкладкам

    /// <summary>
    /// Переход по вкладке типа DRARELIO_МЦФ_ЧастиПроверки(QUAVEVIA_RPTC_PIECE)
    /// </summary>
    /// <param name="sender">Отправитель событися</param>
    /// <param name="e">Обработчие невыполняемых условий</param>
    private void tabPageQUAVEVIA_RPTC_PIECE_Enter(object sender, System.EventArgs e)
    {
      // The first entry runs the full Init of the parts control; later entries only swap its
      // collection. Both use last_row.
      if (QUAVEVIA_RPTC_PIECETabInited && QUAVEVIA_RPTC_PIECEControl_onTab.Initialized)
        ChangeQUAVEVIA_RPTC_PIECETab(last_row);
      else
        InitQUAVEVIA_RPTC_PIECETab(last_row);
      // The parts control loads synchronously, so its data is ready before it receives focus.
      QUAVEVIA_RPTC_PIECEControl_onTab.ShowData(true);
      QUAVEVIA_RPTC_PIECEControl_onTab.Focus();
    }

    /// <summary>
    /// Проверяет разрешены ли переходы по вкладкам
    /// </summary>
    /// <param name="sender">Отправитель событися</param>
    /// <param name="e">Обработчие невыполняемых условий</param>
    private void tabPageQUAVEVIA_RPTCHECKControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Before loading ends, switching tabs is never blocked.
      if (!loaded_) return; //Окно ещё не загружено
      // Cancelling Validating keeps focus on the record tab while the row control reports changes
      // that cannot be left.
      if (!QUAVEVIA_RPTCHECKRowControl_onTab.CanChangeRow()) //Данные на вкладке были изменены, но не сохранены
        e.Cancel = true;
    }
    #endregion
    
    #region Обработчики событий

    /// <summary>
    /// Обработка клика на вкладках типа DRARELIO_МЦФ_ЧастиПроверки(QUAVEVIA_RPTC_PIECE)
    /// </summary>
    /// <param name="sender">Отправитель событися</param>
    /// <param name="e">Обработчие невыполняемых условий</param>
    private void tabControlMain_Click(object sender, System.EventArgs e)
    {
      // A click on the tab strip while the parts page is already selected runs the same rebind as
      // entering the page.
      if (tabControlMain.SelectedTab.Equals(tabPageQUAVEVIA_RPTC_PIECE))
      {
        this.tabPageQUAVEVIA_RPTC_PIECE_Enter(sender, e);
      }
    }

    /// <summary>
    /// На на вкладках типа DRARELIO_МЦФ_ЧастиПроверки(QUAVEVIA_RPTC_PIECE)
    /// </summary>
    /// <param name="sender">Отправитель событися</param>
    /// <param name="e">Обработчие невыполняемых условий</param>
    private void QUAVEVIA_RPTCHECKRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      //вкладки дочерних таблиц становятся доступными
      tabPageQUAVEVIA_RPTC_PIECE.Enabled = true;
    }

    /// <summary>
    /// Обработчик закрытия контрола
    /// </summary>
    private void QUAVEVIA_RPTCHECKRowControl_onTab_OnClose(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Обработчик смены строковой коллекции объекта
    /// </summary>
    /// <param name="rowCollection">Новая строковая коллекция</param>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      // rowCollection_ is replaced first, so last_row is taken from the new collection.
      rowCollection_ = rowCollection;
      if (rowCollection_.Count > 0)
        last_row = rowCollection_[0];

      // An empty new collection passes a null row to the row control.
      if (rowCollection.Count > 0)
        QUAVEVIA_RPTCHECKRowControl_onTab.ChangeRow(rowCollection[0], ReadOnly);
      else
        QUAVEVIA_RPTCHECKRowControl_onTab.ChangeRow(null, ReadOnly);
    }

    /// <summary>
    /// Обработчик смены строки объекта
    /// </summary>
    /// <param name="row">Новая интерфейсная строка</param>
    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      // last_row is updated as well, so the parts tab follows the new row the next time it is
      // entered.
      last_row = row;
      QUAVEVIA_RPTCHECKRowControl_onTab.ChangeRow(row,ReadOnly);
    }

    /// <summary>
    /// Обработчик смена языка интерфейса контрола строки
    /// </summary>
    private void QUAVEVIA_RPTCHECKRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
    #endregion


    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean the resources using.
    /// </summary>
    /// <param name="disposing">true if the controls must be delete</param>
    protected override void Dispose(bool disposing)
    {
      // Only the components container is disposed here. The child controls in Controls are
      // disposed by the base class.
      if (disposing)
      {
        if (components != null)
        {
            components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Создать и сопоставить контролов
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTCHECKControlTab));
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageQUAVEVIA_RPTCHECKControl = new System.Windows.Forms.TabPage();
      this.tabPageQUAVEVIA_RPTCHECKControl.SuspendLayout();
      this.tabPageQUAVEVIA_RPTC_PIECE = new System.Windows.Forms.TabPage();
      this.tabPageQUAVEVIA_RPTC_PIECE.SuspendLayout();
      this.QUAVEVIA_RPTC_PIECEControl_onTab = new QUAVEVIA_RPTC_PIECEControlTab(this.GUIObjectManager, this.DocumentControl);
      this.QUAVEVIA_RPTCHECKRowControl_onTab = new QUAVEVIA_RPTCHECKRowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageQUAVEVIA_RPTCHECKControl);
      this.tabControlMain.Controls.Add(this.tabPageQUAVEVIA_RPTC_PIECE);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageQUAVEVIA_RPTCHECKControl
      // 
      this.tabPageQUAVEVIA_RPTCHECKControl.Controls.Add(this.QUAVEVIA_RPTCHECKRowControl_onTab);
      this.tabPageQUAVEVIA_RPTCHECKControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageQUAVEVIA_RPTCHECKControl.Name = "tabPageQUAVEVIA_RPTCHECKControl";
      this.tabPageQUAVEVIA_RPTCHECKControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageQUAVEVIA_RPTCHECKControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageQUAVEVIA_RPTCHECKControl.TabIndex = 0;
      this.tabPageQUAVEVIA_RPTCHECKControl.Text = "tabPageQUAVEVIA_RPTCHECKControl";
      this.tabPageQUAVEVIA_RPTCHECKControl.UseVisualStyleBackColor = true;
      this.tabPageQUAVEVIA_RPTCHECKControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageQUAVEVIA_RPTCHECKControl_Validating);
      // 
      // tabPageQUAVEVIA_RPTC_PIECE
      // 
      this.tabPageQUAVEVIA_RPTC_PIECE.Controls.Add(this.QUAVEVIA_RPTC_PIECEControl_onTab);
      this.tabPageQUAVEVIA_RPTC_PIECE.Location = new System.Drawing.Point(4, 22);
      this.tabPageQUAVEVIA_RPTC_PIECE.Name = "tabPageQUAVEVIA_RPTC_PIECE";
      this.tabPageQUAVEVIA_RPTC_PIECE.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageQUAVEVIA_RPTC_PIECE.Size = new System.Drawing.Size(510, 232);
      this.tabPageQUAVEVIA_RPTC_PIECE.TabIndex = 1;
      this.tabPageQUAVEVIA_RPTC_PIECE.Text = "tabPageQUAVEVIA_RPTC_PIECE";
      this.tabPageQUAVEVIA_RPTC_PIECE.UseVisualStyleBackColor = true;
      this.tabPageQUAVEVIA_RPTC_PIECE.Enter += new System.EventHandler(this.tabPageQUAVEVIA_RPTC_PIECE_Enter);
      // 
      // QUAVEVIA_RPTCHECKRowControl_onTab
      // 
      this.QUAVEVIA_RPTCHECKRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.QUAVEVIA_RPTCHECKRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.QUAVEVIA_RPTCHECKRowControl_onTab.Name = "QUAVEVIA_RPTCHECKRowControl_onTab";
      this.QUAVEVIA_RPTCHECKRowControl_onTab.ShowClose = true;
      this.QUAVEVIA_RPTCHECKRowControl_onTab.ShowSave = true;
      this.QUAVEVIA_RPTCHECKRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.QUAVEVIA_RPTCHECKRowControl_onTab.TabIndex = 0;
      // 
      // QUAVEVIA_RPTC_PIECEControl_onTab
      // 
      this.QUAVEVIA_RPTC_PIECEControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.QUAVEVIA_RPTC_PIECEControl_onTab.ExternalRowEditor = true;
      this.QUAVEVIA_RPTC_PIECEControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.QUAVEVIA_RPTC_PIECEControl_onTab.Name = "QUAVEVIA_RPTC_PIECEControl_onTab";
      this.QUAVEVIA_RPTC_PIECEControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.QUAVEVIA_RPTC_PIECEControl_onTab.TabIndex = 0;

      // 
      // QUAVEVIA_RPTCHECKControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControlMain);
      this.Name = "QUAVEVIA_RPTCHECKControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageQUAVEVIA_RPTCHECKControl.ResumeLayout(false);
      this.tabPageQUAVEVIA_RPTC_PIECE.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Делегат завершения загрузки контрола
    /// </summary>
    public delegate void OnEndHandler();

  }
}
