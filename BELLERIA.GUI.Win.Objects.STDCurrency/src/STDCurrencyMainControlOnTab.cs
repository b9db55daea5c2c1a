/*
 * Hosts a grid of STDCurrencyMain rows on a tab and builds it lazily. The constructor only creates
 * the hidden grid and the "Loading..." label. ShowData then runs InitFDControls, either on the
 * caller's thread or on a BackgroundWorker. InitFDControls sets up the layout file, initialises
 * the grid, subscribes to its events and ends in OnEnd_Loading, which swaps the label for the grid
 * on the UI thread and sets loaded_. After that, every grid event is passed on through the base
 * Rise_ methods, and the Finish and ChangeRowCollection calls are handed back down to the grid.
 */
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.STDCurrency
{
    public partial class STDCurrencyMainControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created at most once, and only by ShowData(false). Once it is non-null, later
        /// asynchronous calls cannot start a second build while the first one is still running.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Built in InitFDControls. Its FileName becomes the settings file for both this control
        /// and the inner grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Becomes true only inside OnEnd_Loading, on the UI thread. After that ShowData returns at
        /// once, so the grid is not initialised a second time.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Passes a null manager and document control, so the constructor takes the disabled,
        /// visible-grid branch and does no localization.
        /// </summary>
        public STDCurrencyMainControlOnTab() : this(null, null)
        {
        }
        
        public STDCurrencyMainControlOnTab(BELLERIA.GUI.Win.IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before anything else because InitFDControls later reads
            // documentControl_.Mode; a null document control makes that build throw.
            documentControl_ = documentControl;
            InitializeComponent();
            // DesignMode depends on the control's Site, which WinForms has not assigned yet while
            // a constructor runs, so in practice the manager check decides which branch runs.
            if (!DesignMode && manager != null)
            {
                this.rowCollectionControlSTDCurrencyMain.OnLanguageChanged +=
                                        new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager the grid is never built, so it is shown but disabled instead
                // of staying hidden behind the loading label.
                this.rowCollectionControlSTDCurrencyMain.Enabled = false;
                this.rowCollectionControlSTDCurrencyMain.Visible = true;
            }
        }

        /// <summary>
        /// Relays the grid's language change to this control's own subscribers, with the grid kept
        /// as the sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Признак того, что построение страницы завершено
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// Shortcut for a synchronous build on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Does nothing once loaded_ is set. true runs InitFDControls directly; false starts the
        /// background worker, but only if none has been created yet.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    // RunWorkerAsync runs init_worker_DoWork on a thread-pool thread and returns
                    // at once; the label keeps showing until OnEnd_Loading runs.
                    init_worker.RunWorkerAsync();
                }
            }

        }

        /// <summary>
        /// A new thread-pool thread does not carry the UI thread's culture, so the manager's
        /// interface culture is copied onto it first. Resource lookups and the Localize call inside
        /// InitFDControls then use the same language as the rest of the interface.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Delegate matching OnEnd_Loading's signature, so that the method can be passed to
        /// Control.Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Вызывается в конце инициализации страницы - сообщает,
        /// что контрол готов к работе
        /// </summary>
        private void OnEnd_Loading()
        {
            // When called from the worker thread, Invoke runs this same method again on the UI
            // thread and blocks until it finishes; that second call takes the else branch.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnEndHandler(OnEnd_Loading));
            }
            else
            {
                // The label is hidden before the grid is shown, so the two never appear together
                // in the same place.
                labelProcessInfo.Visible = false;
                this.rowCollectionControlSTDCurrencyMain.Visible = true;
                // loaded_ is set before Refresh and the item-select notification, so any handler
                // that checks Loaded already sees true.
                loaded_ = true;
                this.Refresh();
                if (this.Focused)
                    // Если контрол уже в фокусе, то рассылка уведомлений
                    // идет принудительно, т. к. в метода SetActive логика
                    // еще старая и Rise_OnItemSelect не сработает.
                    Rise_OnItemSelect(new ActiveItemArgument(
                        BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// The steps must run in this order: layout helper, settings file, grid Init, event wiring,
        /// localization, finish. Both documentControl_ and manager_ must be non-null here.
        /// </summary>
        private void InitFDControls()
        {
            // The same type name is used as the layout key and matches the Name the designer gives
            // this control.
            typeName_ = "STDCurrencyMain";
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
             typeName_, documentControl_.Mode,
             manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            // This control and the grid use one settings file, taken from the layout helper.
            this.SettingsFile = layoutHelper_.FileName;

            // Инициализация компоненты
            this.rowCollectionControlSTDCurrencyMain.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlSTDCurrencyMain.SettingsFile = layoutHelper_.FileName;
            // The grid reads its interface strings from this class's resources, not from its own.
            this.rowCollectionControlSTDCurrencyMain.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainControlOnTab));
            // Hands the grid the base class's manager, row collection, document control and
            // read-only and save flags as they stand at this moment.
            rowCollectionControlSTDCurrencyMain.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            // Перегонка событий
            this.rowCollectionControlSTDCurrencyMain.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Each handler below passes the grid's event on unchanged through the matching base
            // Rise_ method.
            rowCollectionControlSTDCurrencyMain.OnAfterSelection +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnAfterSelection);
            rowCollectionControlSTDCurrencyMain.OnAfterAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnAfterAdd);
            rowCollectionControlSTDCurrencyMain.OnAfterDelete +=
                new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlSTDCurrencyMain_OnAfterDelete);
            rowCollectionControlSTDCurrencyMain.OnAfterEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnAfterEdit);
            rowCollectionControlSTDCurrencyMain.OnBeforeAdd +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDCurrencyMain_OnBeforeAdd);
            rowCollectionControlSTDCurrencyMain.OnBeforeDelete +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDCurrencyMain_OnBeforeDelete);
            rowCollectionControlSTDCurrencyMain.OnBeforeEdit +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDCurrencyMain_OnBeforeEdit);
            rowCollectionControlSTDCurrencyMain.OnCancelAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnCancelAdd);
            rowCollectionControlSTDCurrencyMain.OnCancelDelete +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnCancelDelete);
            rowCollectionControlSTDCurrencyMain.OnCancelEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnCancelEdit);
            rowCollectionControlSTDCurrencyMain.OnExternalCancelEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnExternalCancelEdit);
            rowCollectionControlSTDCurrencyMain.OnExternalStartEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnExternalStartEdit);
            rowCollectionControlSTDCurrencyMain.OnExternalCancelAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnExternalCancelAdd);
            rowCollectionControlSTDCurrencyMain.OnExternalStartAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnExternalStartAdd);
            rowCollectionControlSTDCurrencyMain.OnExternalCancelView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnExternalCancelView);
            rowCollectionControlSTDCurrencyMain.OnExternalStartView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDCurrencyMain_OnExternalStartView);

            rowCollectionControlSTDCurrencyMain.OnAfterRowCollectionSelection += 
                new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlSTDCurrencyMain_OnAfterRowCollectionSelection);
            rowCollectionControlSTDCurrencyMain.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlSTDCurrencyMain_OnItemSelect);
            rowCollectionControlSTDCurrencyMain.OnLanguageChanged +=
                new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlSTDCurrencyMain_OnLanguageChanged);
            
            // Надо сделать первую локализацию - она по дефолту сбросит режим кеширования
            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            lock (this)
            {
                // Calling this on the worker thread blocks inside Invoke until the UI thread has
                // run the completion step.
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Relays an item selection from the grid as this control's own item-select event.
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// A new resource manager is built on each call. The label text is reloaded only when
        /// LocalizeInterface is set, but the grid always gets the resources and the localize call.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlSTDCurrencyMain.InterfaceResourceSet = resources;
            this.rowCollectionControlSTDCurrencyMain.Localize(localizeParameters);
        }

          /// <summary>
          /// The After, Before and Cancel handlers pass only the argument on, while the External
          /// and RowCollectionSelection handlers also pass the grid as the sender.
          /// </summary>
          private void rowCollectionControlSTDCurrencyMain_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // The cast assumes the sender is the grid; any other sender type throws
            // InvalidCastException.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlSTDCurrencyMain_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// These overrides hand the dialog result of an add, edit or delete done elsewhere back to
        /// the grid, which sets ExternalRowEditor from this control in InitFDControls.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
          rowCollectionControlSTDCurrencyMain.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
          rowCollectionControlSTDCurrencyMain.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
          rowCollectionControlSTDCurrencyMain.FinishDelete(rowinfo, result);
        }


        /// <summary>
        /// Swaps the collection that the grid shows; this control keeps no copy of its own.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
          rowCollectionControlSTDCurrencyMain.ChangeRowCollection(rowCollection);
        }
    }
}
