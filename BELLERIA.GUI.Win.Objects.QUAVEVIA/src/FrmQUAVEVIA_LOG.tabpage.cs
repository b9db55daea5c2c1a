/*
 * Hosts a row collection grid for the QUAVEVIA_LOG type on a tab page and relays its activity
 * outward. ShowData fills the grid either on the calling thread or on a BackgroundWorker. Both
 * paths run InitFDControls, which builds a Grid layout helper, initializes the inner grid with the
 * base class's manager, row collection, document control and flags, subscribes to its events and
 * localizes it. OnEnd_Loading then switches to the UI thread, shows the grid and sets loaded_,
 * after which ShowData does nothing. Grid events are re-raised through the base class's Rise_
 * methods, while the Finish methods and ChangeRowCollection pass calls the other way, into the
 * grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL;
using Microsoft.Reporting.WinForms;
using ExecutionResult = BELLERIA.Common.ExecutionResult;
using ResourceManager = BELLERIA.Common.ResourceManager;
namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public partial class QUAVEVIA_LOGControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// With a null manager the main constructor disables the grid, keeps it visible, and skips
        /// event wiring and localization.
        /// </summary>
        public QUAVEVIA_LOGControlOnTab()
            : this(null, null)
        {        }

        /// <summary>
        /// The worker is created on the first non-synchronized ShowData call and kept for the
        /// control's lifetime, unless loading fails, in which case it is released.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Null until InitFDControls runs; each run replaces it, and its FileName becomes the
        /// settings file of both this control and the inner grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        
        /// <summary>Флаг загружен контрол или нет</summary>
        private bool loaded_=false;



        #region Конструкторы
        public QUAVEVIA_LOGControlOnTab(BELLERIA.GUI.Win.IGUIObjectManager manager, BELLERIA.GUI.Win.IDocumentControl documentControl)
            : base(manager)
        {
            // InitFDControls reads this later, both for the document mode given to the layout
            // helper and for the grid's Init call.
            base.documentControl_ = documentControl;

            this.InitializeComponent();

            // There are three outcomes. At run time with a manager, grid language changes are
            // relayed and the control is localized at once. With no manager, the grid is disabled
            // but visible. In design mode with a manager, neither branch runs.
            if (!DesignMode && manager != null)
            {
                // Subscribed at construction, so language changes are relayed even before any data
                // is loaded.
                this.rowCollectionControlQUAVEVIA_LOG.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                // This four-argument LocalizeParameters differs from the one in InitFDControls,
                // which also passes the manager's MultiLanguage_System value.
                this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else
          if (manager == null)
            {
                this.rowCollectionControlQUAVEVIA_LOG.Enabled = false;
                //поля заранее должны быть видимы
                this.rowCollectionControlQUAVEVIA_LOG.Visible = true;
            }


            
        }


        /// <summary>
        /// Re-raises the grid's language change through the base class, keeping the original
        /// sender.
        /// </summary>
        void rowControl_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion


        #region показ данных
        /// <summary>Признак того, что данные загружены</summary>
        public bool Loaded
        {
            // Set to true only in OnEnd_Loading, after InitFDControls has initialized the grid; a
            // load that throws leaves it false.
            get { return this.loaded_; }
        }


        /// <summary>
        /// Показ данных
        /// </summary>
        public void ShowData()
        {
            // The parameterless call always loads synchronously on the caller's thread.
            ShowData(true);
        }

        /// <summary>
        /// Показ данных
        /// </summary>
        /// <param name="synchronized">Признак синхронизации</param>
        public void ShowData(bool synchronized)
        {
            //если уже выполнялось дополнительное заполнение, то не выполняем повторно          
            if (this.loaded_)
                return;

            // On this path an exception from InitFDControls reaches the caller before
            // OnEnd_Loading runs, so loaded_ stays false and the next ShowData call tries again.
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {

                // The worker is created and started once and is recreated only after a failed
                // load. Later non-synchronized calls made before loading ends do nothing.
                if (init_worker == null)
                {
                    // When this runs on the UI thread, the worker captures that thread's context,
                    // so RunWorkerCompleted is raised back on the UI thread.
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // Returns at once and runs InitFDControls on a thread-pool thread; the grid
                    // appears only when OnEnd_Loading runs.
                    this.init_worker.RunWorkerAsync();
                }

            }
        }



        /// <summary>
        /// Обработка фоновой загрузки данных
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //Установить культуру для текущего потока
            Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            // A worker thread does not take the UI culture by itself. Its formatting culture and
            // UI culture are both set to the interface culture before InitFDControls looks up
            // resources or localizes.
            System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;
            //заполняем поля
            InitFDControls();

        }

        /// <summary>
        /// A failed load is shown on the label and the worker is released so ShowData can retry.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A successful load needs nothing here, because OnEnd_Loading already showed the grid
            // and set loaded_ from inside DoWork.
            if (e.Error == null)
                return;
            this.init_worker.Dispose();
            this.init_worker = null;
            // The exception message replaces the label's localized text. The label stays visible
            // because OnEnd_Loading, which hides it, was never reached.
            this.labelProcessInfo.Text = e.Error.Message;
            this.labelProcessInfo.Visible = true;
        }

        /// <summary>
        /// Окончание загрузки данных
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Окончание загрузки данных
        /// </summary>
        private void OnEnd_Loading()
        {
            // InitFDControls calls this from either the UI thread or the worker. The visibility,
            // refresh and focus work below must run on the UI thread.
            if (this.InvokeRequired)
            {
                OnEndHandler d = OnEnd_Loading;
                // Invoke is synchronous, so the worker stays inside InitFDControls and its lock
                // until the UI thread has finished the else branch.
                this.Invoke(d);
            }
            else
            {
                //показать данные
                this.labelProcessInfo.Visible = false;
                this.rowCollectionControlQUAVEVIA_LOG.Visible = true;
                // Set only after the grid is made visible; from here on ShowData returns
                // immediately.
                loaded_ = true;
                // Repaints at once, so the grid replaces the progress label without waiting for
                // the next paint cycle.
                this.Refresh();
                //если контрол в фокусе, то нужно поднять событие о выделении
                if (this.Focused)
                    this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
                        BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl,
                        this));

            }
        }


        /// <summary>Заполнение BELLERIA контролов данными</summary>
        private void InitFDControls()
        {

            //Используется макет Grid
            this.typeName_ = "QUAVEVIA_LOG";
            // Built from the Grid layout type, the type name set just above, the document mode,
            // the manager's language code and the session's layout path; only its FileName is used
            // in this control.
            this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_,
                        documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);



            // This control and the inner grid are pointed at the same settings file.
            this.SettingsFile = layoutHelper_.FileName;
            // Copied once per load, so the grid gets whatever editor this control holds at this
            // moment.
            this.rowCollectionControlQUAVEVIA_LOG.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlQUAVEVIA_LOG.SettingsFile = this.layoutHelper_.FileName;


            // The grid gets a resource set for this control's type before Init; doLocalize later
            // replaces it with a new one on each localization.
            this.rowCollectionControlQUAVEVIA_LOG.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_LOGControlOnTab));
            System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_LOGControlOnTab));



            // Binds the grid to the base class's GUI manager, row collection and document control,
            // using the read-only and immediate-save flags as they stand at load time.
            this.rowCollectionControlQUAVEVIA_LOG.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);





            #region Обработка внутренних событий контрола редактирования коллекции

            ((IActiveItem)this.rowCollectionControlQUAVEVIA_LOG).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            // Each grid event from here on is wired to a one-line handler in the event region
            // below, which forwards it to the matching base Rise_ method.
            this.rowCollectionControlQUAVEVIA_LOG.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnAfterSelection);
            this.rowCollectionControlQUAVEVIA_LOG.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnAfterAdd);
            this.rowCollectionControlQUAVEVIA_LOG.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnAfterDelete);
            this.rowCollectionControlQUAVEVIA_LOG.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnAfterEdit);
            this.rowCollectionControlQUAVEVIA_LOG.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnBeforeAdd);
            this.rowCollectionControlQUAVEVIA_LOG.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnBeforeDelete);
            this.rowCollectionControlQUAVEVIA_LOG.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnBeforeEdit);
            this.rowCollectionControlQUAVEVIA_LOG.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnCancelAdd);
            this.rowCollectionControlQUAVEVIA_LOG.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnCancelDelete);
            this.rowCollectionControlQUAVEVIA_LOG.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnCancelEdit);
            // The External handlers also pass the sending grid on, cast to IRowCollectionControl,
            // along with the row argument.
            this.rowCollectionControlQUAVEVIA_LOG.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnExternalCancelEdit);
            this.rowCollectionControlQUAVEVIA_LOG.OnExternalStartEdit +=new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnExternalStartEdit);
            this.rowCollectionControlQUAVEVIA_LOG.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnExternalCancelAdd);
            this.rowCollectionControlQUAVEVIA_LOG.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnExternalStartAdd);
            this.rowCollectionControlQUAVEVIA_LOG.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnExternalCancelView);
            this.rowCollectionControlQUAVEVIA_LOG.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnExternalStartView);
            // Row collection selection likewise passes the sender on as an IRowCollectionControl.
            this.rowCollectionControlQUAVEVIA_LOG.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.rowCollectionControlQUAVEVIA_LOG_OnAfterRowCollectionSelection);
            this.rowCollectionControlQUAVEVIA_LOG.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.rowCollectionControlQUAVEVIA_LOG_OnItemSelect);
            this.rowCollectionControlQUAVEVIA_LOG.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.rowCollectionControlQUAVEVIA_LOG_OnLanguageChanged);


            #endregion

            //локализуем и поднимаем файл при необходимости
            ((IControlLocalizable)this).Localize(new LocalizeParameters(
              Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            //необходимо для закрытия формы инициализации и страницы подгрузки даннх
            lock (this)
            {
                // Locking this control means concurrent InitFDControls runs enter OnEnd_Loading
                // one at a time, for example a synchronized ShowData on the UI thread while the
                // worker is still loading.
                this.OnEnd_Loading();
            }
        }



        #region Обработка внутренних событий контрола редактирования коллекции

        /// <summary>
        /// Relays selection raised through the grid's IActiveItem interface as this control's own
        /// item selection.
        /// </summary>
        private void Piece_OnItemSelect(object sender, GUI.GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }



        #endregion

        #endregion

        #region Локализация контрола



        /// <summary>
        /// Локализует контрол
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {

            // A new resource manager is built on every pass, so the grid always receives the one
            // used for this localization.
            System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_LOGControlOnTab));

            // Only the progress label depends on LocalizeInterface; the grid is localized below in
            // every case with the same parameters.
            if (localizeParameters.LocalizeInterface)
            {

                resource.ApplyResources(this.labelProcessInfo, "labelProcessInfo");

            }

            // Handed over before the grid's Localize call, replacing the resource set assigned in
            // InitFDControls.
            this.rowCollectionControlQUAVEVIA_LOG.InterfaceResourceSet = resource;
            this.rowCollectionControlQUAVEVIA_LOG.Localize(localizeParameters);



        }

        #endregion

        #region Обработка событий

        /// <summary>
        /// Passes the grid's added-row argument unchanged to this control's subscribers through the
        /// base class.
        /// </summary>
        private void rowCollectionControlQUAVEVIA_LOG_OnAfterAdd(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnAfterAdd(e);
        }

        /// <summary>
        /// The deletion handler forwards a row-info argument, not a row argument, matching the base
        /// Rise_OnAfterDelete.
        /// </summary>
        private void rowCollectionControlQUAVEVIA_LOG_OnAfterDelete(object sender, GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            base.Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnAfterEdit(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnAfterRowCollectionSelection(object sender, GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // The cast assumes the sender is the grid itself; a sender of any other type would
            // throw InvalidCastException.
            base.Rise_OnAfterRowCollectionSelection((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnAfterSelection(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// The Before handlers forward a cancellable argument, so a subscriber of this control can
        /// cancel the grid's add, delete or edit through the same object.
        /// </summary>
        private void rowCollectionControlQUAVEVIA_LOG_OnBeforeAdd(object sender, GUI.GUIEvents.RowCancelEventArgument e)
        {
            base.Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnBeforeDelete(object sender, GUI.GUIEvents.RowCancelEventArgument e)
        {
            base.Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnBeforeEdit(object sender, GUI.GUIEvents.RowCancelEventArgument e)
        {
            base.Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnCancelAdd(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnCancelDelete(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnCancelEdit(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnExternalCancelAdd(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            // As with collection selection, the sender is cast to IRowCollectionControl before
            // being forwarded.
            base.Rise_OnExternalCancelAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnExternalCancelEdit(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnExternalCancelEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnExternalCancelView(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnExternalCancelView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnExternalStartAdd(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnExternalStartAdd((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnExternalStartEdit(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnExternalStartEdit((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnExternalStartView(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            base.Rise_OnExternalStartView((BELLERIA.GUI.Win.IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnItemSelect(object sender, GUI.GUIEvents.ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

        private void rowCollectionControlQUAVEVIA_LOG_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        #endregion



        #region Обработка команд RowCollectionControl при внешнем его использовании



        /// <summary>
        /// Passes the row and the caller's DialogResult straight to the inner grid; this control
        /// adds no handling of its own.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            this.rowCollectionControlQUAVEVIA_LOG.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            this.rowCollectionControlQUAVEVIA_LOG.FinishEdit(row, result);
        }

        /// <summary>
        /// Deletion is completed with the row info rather than the row, matching the grid's
        /// FinishDelete.
        /// </summary>
        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, DialogResult result)
        {
            this.rowCollectionControlQUAVEVIA_LOG.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Смена RowCollection
        /// </summary>
        /// <param name="rowCollection">RowCollection</param>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // Only the inner grid is given the new collection; the rowCollection_ field that
            // InitFDControls passes to Init is not changed here.
            this.rowCollectionControlQUAVEVIA_LOG.ChangeRowCollection(rowCollection);


        }
        #endregion

    }
}
