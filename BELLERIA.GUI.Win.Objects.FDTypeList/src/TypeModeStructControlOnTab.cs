/*
 * Wraps one RowCollectionControl grid as a tab of a card and relays its events through the base
 * class. InitializeComponent builds the grid hidden, with a "Loading..." label in front of it.
 * ShowData runs InitFDControls, either on the calling thread or from a BackgroundWorker that
 * marshals the work back to the UI thread with Invoke. InitFDControls binds the grid to a layout
 * settings file, the row collection and the document, subscribes forwarding handlers and
 * localizes. OnEnd_Loading then swaps the label for the grid and sets loaded_. Dialog results and
 * row collection changes arriving from outside are passed straight down to the grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Контрол с вкладками таблицы в карточке сопряжения.
    /// </summary>
    public partial class TypeModeStructControlOnTab : RowCollectionControlBase
    {

        #region Свойства
        /// <summary>
        /// Created at most once, on the first unsynchronized ShowData call; it is never cleared, so
        /// later asynchronous calls start no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Built in InitFDControls; its FileName becomes the settings file of both this control and
        /// the inner grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Флаг, устанавливается после отображения данных на контроле. Сбрасывается при выгрузке документа.
        /// </summary>
        private bool loaded_ = false;
        #endregion
        #region Конструктор
        /// <summary>
        /// Passes a null manager and document, which takes the branch in the main constructor that
        /// shows the grid disabled instead of localizing.
        /// </summary>
        public TypeModeStructControlOnTab()
            : this(null, null)
        {}
        #region Constructor TypeModeStructControlOnTab
        /// <summary>
        /// Конструктор
        /// </summary>
        public TypeModeStructControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Kept for InitFDControls, which reads its Mode for the layout and passes it to the
            // grid's Init.
            documentControl_ = documentControl;

            // Leaves the grid hidden and the label visible, so only the "Loading..." text shows
            // until loading finishes.
            InitializeComponent();

            // Localization needs the manager, so it only runs when one is supplied.
            if (!this.DesignMode && manager != null)
            {
                rowCollectionControlTypeModeStruct.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
                if (manager == null)
                {
                    // Without a manager no data is loaded, so the grid is shown disabled instead
                    // of staying behind the loading label.
                    rowCollectionControlTypeModeStruct.Enabled = false;
                    rowCollectionControlTypeModeStruct.Visible = true;
                }
        }
        #endregion // Constructor
        #endregion // Конструктор
        #region Обработчики событий и делегаты
        /// <summary>
        /// Re-raises the grid's language change as this control's own event.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion // Обработчики событий и делегаты
        #region Методы (public)
        #region Методы (public) - Интерфейс ICard

        /// <summary>
        /// Свойство состояния отображения карточки на экран.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Функция вывода данных документа на контрол.
        /// </summary>
        public void ShowData()
        {
            // Defaults to loading on the caller's thread.
            ShowData(true);
        }

        /// <summary>
        /// Функция вывода данных документа на контрол.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loading has finished, repeated calls do nothing, so InitFDControls never
            // subscribes the grid's events a second time.
            if (loaded_) return;

            if (synchronized)
            {
                // Runs on the calling thread, which then has to be the UI thread because
                // InitFDControls touches controls.
                InitFDControls();
            }
            else
            {
                // An unsynchronized call is ignored while a worker is still running, and also
                // after one has already run.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, whose culture is not the interface culture, so it is set
        /// here. InitFDControls touches controls, so it is run on the UI thread through Invoke and
        /// localizes with that thread's Application.CurrentCulture.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            if (InvokeRequired)
                Invoke(new MethodInvoker(InitFDControls));
            else
                InitFDControls();
        }

        /// <summary>
        /// Signature that lets OnEnd_Loading pass itself to Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            // When called from a non-UI thread, the method re-enters itself on the UI thread
            // through Invoke, which blocks until that call returns.
            if (InvokeRequired)
            {
                OnEndHandler h = OnEnd_Loading;
                Invoke(h);
            }
            else
            {
                // The label is swapped for the grid here; loaded_ is set only after the grid is
                // visible, so ShowData treats the control as loaded only from that point.
                labelProcessInfo.Visible = false;
                rowCollectionControlTypeModeStruct.Visible = true;
                loaded_ = true;
                Refresh();
                // If this control already has focus, it announces itself as the active row
                // collection so listeners see it without a new focus change.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Steps run in this order: the layout helper first, because both settings file assignments
        /// need its FileName; then grid properties and Init; then event wiring; then localization;
        /// and last the visible swap in OnEnd_Loading.
        /// </summary>
        private void InitFDControls()
        {
            #region Создаём объект со всеми полями
            // Together with the document mode, language code and layouts path, this type name
            // decides layoutHelper_.FileName.
            typeName_ = "TypeModeStruct";
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,
                documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            // This control's own settings point to the same layout file as the grid.
            this.SettingsFile = layoutHelper_.FileName;
            #endregion

            #region Инициализируем свойства необходимые для правильной локализации всех контролов
            // Replaces the true set in InitializeComponent with this control's own
            // ExternalRowEditor value, before the grid's Init call.
            rowCollectionControlTypeModeStruct.ExternalRowEditor = ExternalRowEditor;
            #endregion

            #region Создаём контролы для полей
            rowCollectionControlTypeModeStruct.SettingsFile = layoutHelper_.FileName;

            #region Инициализируем свойства необходимые для правильной локализации всех контролов

            // The grid localizes from this control's resource set; doLocalize replaces it on each
            // later localization.
            rowCollectionControlTypeModeStruct.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeStructControlOnTab));

            #endregion
            #region Для каждого контрола

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeStructControlOnTab));

            // Binds the grid to the manager, the row collection, the document control and the
            // read-only and immediate-save flags.
            rowCollectionControlTypeModeStruct.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            ((IActiveItem)rowCollectionControlTypeModeStruct).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);

            // Each handler subscribed here only calls the matching Rise_ method, so listeners of
            // this control receive the grid's selection, add, edit, delete, cancel and
            // external-editor events as this control's own.
            rowCollectionControlTypeModeStruct.OnAfterSelection += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnAfterSelection);
            rowCollectionControlTypeModeStruct.OnAfterAdd += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnAfterAdd);
            rowCollectionControlTypeModeStruct.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlTypeModeStruct_OnAfterDelete);
            rowCollectionControlTypeModeStruct.OnAfterEdit += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnAfterEdit);
            rowCollectionControlTypeModeStruct.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlTypeModeStruct_OnBeforeAdd);
            rowCollectionControlTypeModeStruct.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlTypeModeStruct_OnBeforeDelete);
            rowCollectionControlTypeModeStruct.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlTypeModeStruct_OnBeforeEdit);
            rowCollectionControlTypeModeStruct.OnCancelAdd += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnCancelAdd);
            rowCollectionControlTypeModeStruct.OnCancelDelete += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnCancelDelete);
            rowCollectionControlTypeModeStruct.OnCancelEdit += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnCancelEdit);
            rowCollectionControlTypeModeStruct.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnExternalCancelEdit);
            rowCollectionControlTypeModeStruct.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnExternalStartEdit);
            rowCollectionControlTypeModeStruct.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnExternalCancelAdd);
            rowCollectionControlTypeModeStruct.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnExternalStartAdd);
            rowCollectionControlTypeModeStruct.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnExternalCancelView);
            rowCollectionControlTypeModeStruct.OnExternalStartView += new RowEventHandler(this.rowCollectionControlTypeModeStruct_OnExternalStartView);

            // Collection selection, item selection and language change are relayed the same way.
            rowCollectionControlTypeModeStruct.OnAfterRowCollectionSelection += new RowCollectionEventHandler(this.rowCollectionControlTypeModeStruct_OnAfterRowCollectionSelection);
            rowCollectionControlTypeModeStruct.OnItemSelect += new ActiveItemHandler(this.rowCollectionControlTypeModeStruct_OnItemSelect);
            rowCollectionControlTypeModeStruct.OnLanguageChanged += new LanguageChanged(this.rowCollectionControlTypeModeStruct_OnLanguageChanged);

            #endregion
            #region Локализация
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            #endregion
            #endregion
            #region Обпить событий-счётчик
            // After Invoke from the worker this already runs on the UI thread, so OnEnd_Loading
            // takes its direct branch; a synchronous call from another thread would be marshalled
            // there by OnEnd_Loading itself.
            lock (this)
            {
                OnEnd_Loading();
            }
            #endregion
        }
        #endregion // Методы (public) - Интерфейс ICard
        #region Методы (public) - Интерфейс IControlLocalizable
        #region Обработчики событий и делегаты
        /// <summary>
        /// Relays selection reported through the grid's IActiveItem interface.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #endregion // Обработчики событий и делегаты
        /// <summary>
        /// Метод локализации контрола.
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации.</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // A new resource manager is created on each call and shared with the grid below.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeModeStructControlOnTab));
            // The label is re-localized only for interface localization; the grid receives the
            // resources and is localized with the same parameters in either case.
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            // The grid's resource set is replaced before its Localize call, so the grid reads from
            // the resources created in this call.
            rowCollectionControlTypeModeStruct.InterfaceResourceSet = resources;
            rowCollectionControlTypeModeStruct.Localize(localizeParameters);
        }
        #endregion // Методы (public) - Интерфейс IControlLocalizable
        #region Методы (public) - Интерфейс IRowCollectionBox
        #region Обработчики событий и делегаты
        /// <summary>
        /// Relays a completed add from the grid.
        /// </summary>
        private void rowCollectionControlTypeModeStruct_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlTypeModeStruct_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlTypeModeStruct_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// External-editor events and this one pass the sender on, cast to IRowCollectionControl,
        /// so listeners know which grid raised them; the other relays pass only the argument.
        /// </summary>
        private void rowCollectionControlTypeModeStruct_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeStruct_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// Relays the grid's before-add event with the same argument object, so a listener that
        /// cancels it is seen by the grid.
        /// </summary>
        private void rowCollectionControlTypeModeStruct_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlTypeModeStruct_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlTypeModeStruct_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlTypeModeStruct_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlTypeModeStruct_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlTypeModeStruct_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlTypeModeStruct_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeStruct_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeStruct_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeStruct_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeStruct_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeStruct_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlTypeModeStruct_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Subscribed in InitFDControls; it does the same relay as rowControl_OnLanguageChanged,
        /// which the constructor subscribes.
        /// </summary>
        private void rowCollectionControlTypeModeStruct_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion Обработчики событий и делегаты
        /// <summary>
        /// Функция обработки заполнения диалога редактирования строки коллекции.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            // Finishes an add by handing the row and the dialog result down to the grid.
            rowCollectionControlTypeModeStruct.FinishAdd(row, result);
        }

        /// <summary>
        /// Функция обработки заполнения диалога редактирования строки коллекции.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
            // Finishes an edit the same way, through the grid.
            rowCollectionControlTypeModeStruct.FinishEdit(row, result);
        }

        /// <summary>
        /// Функция обработки заполнения диалога удаления строки коллекции.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            // Finishes a delete by handing the row info and the dialog result down to the grid.
            rowCollectionControlTypeModeStruct.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Points the grid at another row collection without running InitFDControls again.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlTypeModeStruct.ChangeRowCollection(rowCollection);
        }
        #endregion // Методы (public) - Интерфейс IRowCollectionBox

        #endregion // Методы (public)
    }
}
