/*
 * Shows one row collection in a grid inside a tab, with a loading label that gives way to the grid
 * once setup has finished. ShowData either runs InitFDControls directly or starts a background
 * worker that marshals it onto the UI thread. InitFDControls builds the layout helper, initialises
 * the inner grid from base-class fields and wires the grid's events. OnEnd_Loading then swaps
 * label for grid and sets the flag that makes later ShowData calls do nothing. Grid events are
 * re-raised through the base class's Rise_ methods, and the Finish and ChangeRowCollection
 * overrides pass straight through to the grid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;




namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
   	/// <summary>
 	/// Контрол документов.
	/// </summary>
	public class FIELDRESTRICTIONControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
  {

	 
	  #region Классы и переменные

    /// <summary>
    /// Worker for the asynchronous load. It is null until the first asynchronous ShowData and again
    /// after a failed run. After a successful run it stays set, but loaded_ already blocks further
    /// loads by then.
    /// </summary>
    private BackgroundWorker init_worker = null;


    /// <summary>
    /// Хелпер для чтения настроек расстановки контролов и интерфейса из файлов.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null;

    /// <summary>
    /// Set only in OnEnd_Loading, on the UI thread, and never reset in this class, so a completed
    /// load is final for the life of the control.
    /// </summary>
    private bool loaded_ = false;

    /// <summary>
    /// Загрузились ли данные.
    /// </summary>
    public bool Loaded
    {
      // Reads false until OnEnd_Loading has run, which includes the whole time the background
      // worker is still loading.
      get { return loaded_; }
    }
    #endregion

		/// <summary>
		/// Обязательный конструктор для поддержки конструктора в визуальном проектировщике Windows.Forms
		/// </summary>
		public FIELDRESTRICTIONControlOnTab() : this(null,null)
		{
		}

		/// <summary>
		/// Конструктор.
		/// </summary>
    public FIELDRESTRICTIONControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl): 
      base(manager)
    {

      // Stored before InitializeComponent, but first used in InitFDControls, which reads its Mode
      // and passes it to the grid, so loading needs a non-null document control.
      documentControl_ = documentControl;

      // Creates the grid hidden and the loading label visible; they stay that way until
      // OnEnd_Loading, except in the no-manager branch below.
      InitializeComponent();

  
      // Установить язык контрола.
      if (!base.DesignMode && manager != null)
      {
        // Re-raises the grid's language changes as this control's own, then localizes at once with
        // the application's current culture, before any data is loaded.
        this.rowCollectionControlFIELDRESTRICTION.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
        this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
      }
      else if (manager == null)
      {
        // With no manager, as from the parameterless constructor, the grid is shown but disabled,
        // and no language handling is wired.
        this.rowCollectionControlFIELDRESTRICTION.Enabled = false;
        this.rowCollectionControlFIELDRESTRICTION.Visible = true;
      }

     

	
    }

    /// <summary>
    /// Passes the grid's sender through unchanged, so listeners see the inner grid as the source.
    /// </summary>
    private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      base.Rise_OnLanguageChanged(sender, e);
    }


    #region База
    /// <summary>
    /// Defaults to the synchronous path.
    /// </summary>
    public  void ShowData()
    {
      ShowData(true);
    }

    public void ShowData(bool synchronized)
    {
      // Once a load has completed, both modes return here.
      if (loaded_) return;

      if (synchronized)
      {
        // Runs setup on the calling thread. InitFDControls sets control properties directly, so
        // this path expects the caller to be on the UI thread.
        InitFDControls();
      }
      else
      {
        // Only one worker runs at a time. A second asynchronous call made while the first is
        // still loading does nothing.
        if (init_worker == null)
        {
          // Both handlers are attached before RunWorkerAsync, so even a very fast run reports its
          // completion.
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
          init_worker.RunWorkerAsync();
        }
      }
    }

    /// <summary>
    /// Runs on a worker thread. If the control has no handle yet, InvokeRequired is false and
    /// InitFDControls runs right here on that thread.
    /// </summary>
    void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Устанавливаем культуру независимо от решения браузера
      Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
      // Sets both the formatting culture and the UI culture, so resource lookups made on this
      // thread also use the manager's interface culture.
      System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

      // The controls belong to the UI thread, so once the control has a handle the loading
      // itself runs there.
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    /// <summary>
    /// Control.Invoke waits for InitFDControls to finish on the UI thread and rethrows any
    /// exception it raises, so this handler runs after setup has finished, and a setup failure
    /// arrives in e.Error.
    /// </summary>
    void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A failed load frees the worker so that a later call can start loading again.
      if (e.Error != null) init_worker = null;
    }

    /// <summary>
    /// Parameterless delegate used to marshal both InitFDControls and OnEnd_Loading onto the UI
    /// thread.
    /// </summary>
    public delegate void OnEndHandler();
    private void OnEnd_Loading()
    {
      // Вызов данного метода манипулирует свойствами контролов. Эти контроллы созданы в главном потоке интерфейса.
      // Поэтому для несинхронизированного режима необходимо вызывать данный метод в главном потоке.
      if (this.InvokeRequired)
      {
        // Re-enters this same method on the UI thread and blocks until it returns, so the caller
        // continues only after the swap is done.
        OnEndHandler _e = new OnEndHandler(OnEnd_Loading);
        Invoke(_e, new object[] { });
      }
      else
      {
        // Hides the loading label and reveals the grid that InitializeComponent created hidden.
        this.labelProcessInfo.Visible = false;
        this.rowCollectionControlFIELDRESTRICTION.Visible = true;

        // Set before the repaint and the selection event, so any handler reacting to either
        // already sees Loaded as true.
        loaded_ = true;
        Refresh();

        // The control announces itself as the active row-collection item only if it already holds
        // focus when loading ends. Otherwise, selection reports come later through the grid's
        // forwarded OnItemSelect.
        if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// Does the actual setup. It reads guiManager_, rowCollection_, readOnly_ and immediatelySave_
    /// from the base class at this moment and hands them to the grid's Init. It ends with
    /// OnEnd_Loading, which marks the control as loaded.
    /// </summary>
    private void InitFDControls()
    {
      // Must be set before the layout helper is built, because the helper takes the type name to
      // choose its layout settings.
      typeName_ = "FIELDRESTRICTION";

      // Создаем хелпер для расстановки контролов и чтения интерфейса
      layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);

      // Установить файл с настройками расположения контролов
      this.SettingsFile = layoutHelper_.FileName;

      
      // Copies the base class's setting over the true that InitializeComponent gave the grid, so
      // this control decides whether rows are edited externally.
      this.rowCollectionControlFIELDRESTRICTION.ExternalRowEditor = this.ExternalRowEditor;
      // Установить файл с настройками для подчиненных контролов
      this.rowCollectionControlFIELDRESTRICTION.SettingsFile = layoutHelper_.FileName;

    
      // Gives the grid this class's resources for its interface texts; doLocalize later replaces
      // this with a fresh resource manager on every localization.
      this.rowCollectionControlFIELDRESTRICTION.InterfaceResourceSet  = new System.ComponentModel.ComponentResourceManager(typeof(FIELDRESTRICTIONControlOnTab));




      System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(FIELDRESTRICTIONControlOnTab));

      // Инициализируем коллекцию строк. На эти контролы не влияет layoutHelper
      this.rowCollectionControlFIELDRESTRICTION.Init(
        this.guiManager_,
        this.rowCollection_,
        this.documentControl_,
        this.readOnly_,
        this.immediatelySave_
        );



      (this.rowCollectionControlFIELDRESTRICTION as BELLERIA.GUI.Win.IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      // Each grid event is routed to a handler further down that re-raises it through the matching
      // Rise_ method of the base class, so outer listeners subscribe to this control rather than
      // to the grid.
      this.rowCollectionControlFIELDRESTRICTION.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnAfterSelection);
      this.rowCollectionControlFIELDRESTRICTION.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnAfterAdd);
      this.rowCollectionControlFIELDRESTRICTION.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlFIELDRESTRICTION_OnAfterDelete);
      this.rowCollectionControlFIELDRESTRICTION.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnAfterEdit);
      this.rowCollectionControlFIELDRESTRICTION.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDRESTRICTION_OnBeforeAdd);
      this.rowCollectionControlFIELDRESTRICTION.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDRESTRICTION_OnBeforeDelete);
      this.rowCollectionControlFIELDRESTRICTION.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlFIELDRESTRICTION_OnBeforeEdit);
      this.rowCollectionControlFIELDRESTRICTION.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnCancelAdd);
      this.rowCollectionControlFIELDRESTRICTION.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnCancelDelete);
      this.rowCollectionControlFIELDRESTRICTION.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnCancelEdit);
      this.rowCollectionControlFIELDRESTRICTION.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnExternalCancelEdit);
      this.rowCollectionControlFIELDRESTRICTION.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnExternalStartEdit);
      this.rowCollectionControlFIELDRESTRICTION.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnExternalCancelAdd);
      this.rowCollectionControlFIELDRESTRICTION.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnExternalStartAdd);
      this.rowCollectionControlFIELDRESTRICTION.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnExternalCancelView);
      this.rowCollectionControlFIELDRESTRICTION.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlFIELDRESTRICTION_OnExternalStartView);
      this.rowCollectionControlFIELDRESTRICTION.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlFIELDRESTRICTION_OnAfterRowCollectionSelection);
      this.rowCollectionControlFIELDRESTRICTION.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlFIELDRESTRICTION_OnItemSelect);
      this.rowCollectionControlFIELDRESTRICTION.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlFIELDRESTRICTION_OnLanguageChanged);


      // Установить язык
      (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));


      // OnEnd_Loading runs under a lock on this instance. On the asynchronous path, InitFDControls
      // was already invoked on the UI thread, so no further marshalling happens inside the lock.
      lock (this)
      {
        // Завершаем загрузку
        OnEnd_Loading();
      }

    }

    #endregion

    #region Делегаты

    /// <summary>
    /// Forwards the grid's active-item argument unchanged instead of building a new one for this
    /// control.
    /// </summary>
    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {

      Rise_OnItemSelect(e);

    }
    #endregion

    # region перегрузки

    /// <summary>
    /// Builds a new resource manager for this class on every call.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      System.ComponentModel.ComponentResourceManager resApp = new System.ComponentModel.ComponentResourceManager(typeof(FIELDRESTRICTIONControlOnTab));

      if (localizeParameters.LocalizeInterface)
      {
        // The loading label is re-texted only when the parameters ask for the interface to be
        // localized.
        resApp.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      }

      
      // The grid receives the new resources and the same parameters regardless of
      // LocalizeInterface, leaving the grid to decide what to localize.
      this.rowCollectionControlFIELDRESTRICTION.InterfaceResourceSet = resApp;
      this.rowCollectionControlFIELDRESTRICTION.Localize(localizeParameters);

    }
    #endregion

    /// <summary>
    /// Like the handlers below, this passes the grid's argument on unchanged; only the grid is the
    /// real source of these row events.
    /// </summary>
    private void rowCollectionControlFIELDRESTRICTION_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
    {
      Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterEdit(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
    {
      // The sender is cast with as, so a sender that is not an IRowCollectionControl reaches
      // listeners as null.
      Rise_OnAfterRowCollectionSelection(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnAfterSelection(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
    {
      Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelAdd(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelDelete(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnCancelEdit(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // The external start and cancel events pass the grid as the collection control, along with
      // the row argument, the same way as the selection event above.
      Rise_OnExternalCancelAdd(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalCancelEdit(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalCancelView(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartAdd(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartEdit(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      Rise_OnExternalStartView(sender as BELLERIA.GUI.Win.IRowCollectionControl, e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    private void rowCollectionControlFIELDRESTRICTION_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Результат редактирования (добавления) строки (кейса измерения).
    /// </summary>
    /// <param name="row">Измерение.</param>
    /// <param name="result"> Результат работы в диалоговом режиме открытия измерения.</param>
    public override void FinishAdd(IRow row, DialogResult result)
    {
      // Returns an external editor's add result to the grid; this control does no handling of its
      // own here.
      this.rowCollectionControlFIELDRESTRICTION.FinishAdd(row, result);
    }

    /// <summary>
    /// Результат редактирования (добавления) строки (кейса измерения).
    /// </summary>
    /// <param name="row">Измерение.</param>
    /// <param name="result"> Результат работы в диалоговом режиме открытия измерения.</param>
    public override void  FinishEdit(IRow row, DialogResult result)
    {
      // Returns an external editor's edit result to the grid unchanged.
      this.rowCollectionControlFIELDRESTRICTION.FinishEdit(row, result);
    }

    /// <summary>
    /// Результат удаления (подтверждения удаления) строки (кейса измерения).
    /// </summary>
    /// <param name="rowinfo">Измерение.</param>
    /// <param name="result"> Результат работы в диалоговом режиме открытия измерения.</param>
    public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
    {
      // Returns the delete confirmation result to the grid, which receives the row info rather
      // than a row.
      this.rowCollectionControlFIELDRESTRICTION.FinishDelete(rowinfo, result);
    }

    /// <summary>
    /// Заменить коллекцию на другую.
    /// </summary>
    /// <param name="rowCollection">Новая коллекция.</param>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      // Only the grid's collection is replaced; the rowCollection_ field that InitFDControls
      // passed to the grid is not changed by this method.
      this.rowCollectionControlFIELDRESTRICTION.ChangeRowCollection(rowCollection);
    }


    /// <summary>
    /// Очистка используемых ресурсов.
    /// </summary>
    /// <param name="disposing">true, если управляемый ресурс должен быть удален; иначе - false.</param>
    protected override void Dispose(bool disposing)
    {
      // Child controls, including the grid and the label, are disposed by the base Dispose through
      // the Controls collection.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором компонентов

    /// <summary>
    /// Created in InitializeComponent with the base class's GUIObjectManager. It starts hidden,
    /// without an edit panel and with an external row editor.
    /// </summary>
    private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFIELDRESTRICTION;
    /// <summary>
    /// Shows "Loading..." until OnEnd_Loading hides it; doLocalize can replace its text from
    /// resources.
    /// </summary>
    private System.Windows.Forms.Label labelProcessInfo;
    /// <summary>
    /// Not assigned in InitializeComponent, so the null check in Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDRESTRICTIONControlOnTab));
      this.rowCollectionControlFIELDRESTRICTION = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlFIELDRESTRICTION
      // 
      resources.ApplyResources(this.rowCollectionControlFIELDRESTRICTION, "rowCollectionControlFIELDRESTRICTION");
      this.rowCollectionControlFIELDRESTRICTION.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlFIELDRESTRICTION.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlFIELDRESTRICTION.Name = "rowCollectionControlFIELDRESTRICTION";
      this.rowCollectionControlFIELDRESTRICTION.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlFIELDRESTRICTION.TabIndex = 1;
      this.rowCollectionControlFIELDRESTRICTION.Visible = false;
      this.rowCollectionControlFIELDRESTRICTION.ShowEditPanel = false;
      this.rowCollectionControlFIELDRESTRICTION.ExternalRowEditor = true;
      this.rowCollectionControlFIELDRESTRICTION.RowLoadStyle = true;
      // 
      // labelProcessInfo
      // 
      resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      this.labelProcessInfo.AutoSize = true;
      this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
      this.labelProcessInfo.Name = "labelProcessInfo";
      this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
      this.labelProcessInfo.TabIndex = 3;
      this.labelProcessInfo.Text = "Loading...";
      // 
      // FIELDRESTRICTIONControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlFIELDRESTRICTION);
      this.Name = "FIELDRESTRICTION";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }

}
