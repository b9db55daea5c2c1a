/*
 * Shows one grid of rows for the type name "Country" and passes its events on through the base
 * class's Rise_ methods. The constructor wires only the language event and localizes, so the grid
 * stays hidden behind the loading label until ShowData builds it. ShowData either builds on the
 * calling thread or starts a BackgroundWorker that sets the interface culture and hands the build
 * back to the UI thread with Invoke. InitFDControls creates the layout helper, initializes the
 * inner grid from the base class's state, subscribes the relays and localizes. OnEnd_Loading then
 * swaps the label for the grid and sets loaded_, after which further ShowData calls do nothing.
 */
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.STDCountry
{
    public partial class CountryControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created on the first asynchronous ShowData call and never reset, so at most one
        /// background build is started per instance.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Null until InitFDControls runs; its FileName then becomes the settings file of both this
        /// control and the inner grid.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Set only in OnEnd_Loading on the UI thread; ShowData and InitFDControls both return
        /// early once it is true, so the build runs at most once.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Passes a null manager and document control, which takes the manager == null branch of
        /// the other constructor.
        /// </summary>
        public CountryControlOnTab() : this(null, null)
        {
        }
        
        public CountryControlOnTab(BELLERIA.GUI.Win.IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before InitializeComponent, but first read during the build (its Mode picks
            // the layout), so it must be non-null by the time ShowData builds.
            documentControl_ = documentControl;
            InitializeComponent();
            // In the normal case only the language relay is wired here; every other grid event is
            // subscribed later by InitFDControls. In design mode with a non-null manager neither
            // branch runs.
            if (!DesignMode && manager != null)
            {
                this.rowCollectionControlCountry.OnLanguageChanged +=
                                        new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                // Localizes at once with the application's current culture, so doLocalize applies
                // the loading label's resources before any data is built.
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // With no manager the build cannot run, because InitFDControls reads manager_. The
                // grid is therefore shown, but disabled.
                this.rowCollectionControlCountry.Enabled = false;
                this.rowCollectionControlCountry.Visible = true;
            }
        }

        /// <summary>
        /// Relays the grid's language change with the grid as sender.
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
        /// Defaults to a synchronous build, which must be called on the thread that owns the
        /// control.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Returns at once if the page is already built. With synchronized false, the worker is
        /// started only if none exists, so repeated asynchronous calls while a build is pending do
        /// nothing.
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
                    // No completion handler is attached; readiness is signalled by OnEnd_Loading
                    // at the end of the build instead.
                    init_worker.RunWorkerAsync();
                }
            }

        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker runs on a thread-pool thread, which does not take on the interface
            // culture, so it is set here. The build itself touches the controls and is therefore
            // handed to the thread that owns them.
            Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }

        /// <summary>
        /// The parameterless delegate that both Invoke calls use to re-enter InitFDControls and
        /// OnEnd_Loading on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Вызывается в конце инициализации страницы - сообщает,
        /// что контрол готов к работе
        /// </summary>
        private void OnEnd_Loading()
        {
            // Called off the UI thread, Invoke re-enters it on the thread that owns the control and
            // blocks the caller until the UI has been switched over.
            if (this.InvokeRequired)
            {
                OnEndHandler e = new OnEndHandler(OnEnd_Loading);
                this.Invoke(e);
            }
            else
            {
                // The loading label is hidden and the grid shown before loaded_ is set, and the
                // notification below comes last, so handlers see a finished control.
                labelProcessInfo.Visible = false;
                this.rowCollectionControlCountry.Visible = true;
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
        /// Builds the page once. It picks a layout file, initializes the inner grid from the base
        /// class's fields, subscribes the event relays, localizes, and finishes with OnEnd_Loading.
        /// It needs manager_ and documentControl_ to be non-null.
        /// </summary>
        private void InitFDControls()
        {
            // A build the worker hands to the UI thread can follow a synchronous one, so a build
            // that already finished is skipped.
            if (loaded_)
                return;
            // typeName_ is the base-class field that keys the layout file built on the next line.
            typeName_ = "Country";
            // The layout file is derived from the grid layout type, the type name, the document
            // mode, the manager's language code and the session's layout path.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
             typeName_, documentControl_.Mode,
             manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            // The same file name is given to the inner grid below, so this control and the grid
            // share one settings file.
            this.SettingsFile = layoutHelper_.FileName;

            // Инициализация компоненты
            this.rowCollectionControlCountry.ExternalRowEditor = this.ExternalRowEditor;
            this.rowCollectionControlCountry.SettingsFile = layoutHelper_.FileName;
            this.rowCollectionControlCountry.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(CountryControlOnTab));
            // The collection, read-only and immediate-save values are read from the base-class
            // fields at this moment, so they must already be set before ShowData triggers the
            // build.
            rowCollectionControlCountry.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            // Перегонка событий
            this.rowCollectionControlCountry.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // Each relay below forwards to the matching Rise_ method. The External relays and the
            // collection-selection relay cast the sender to IRowCollectionControl, so they expect
            // the event to come from the grid itself.
            rowCollectionControlCountry.OnAfterSelection +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnAfterSelection);
            rowCollectionControlCountry.OnAfterAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnAfterAdd);
            rowCollectionControlCountry.OnAfterDelete +=
                new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlCountry_OnAfterDelete);
            rowCollectionControlCountry.OnAfterEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnAfterEdit);
            rowCollectionControlCountry.OnBeforeAdd +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlCountry_OnBeforeAdd);
            rowCollectionControlCountry.OnBeforeDelete +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlCountry_OnBeforeDelete);
            rowCollectionControlCountry.OnBeforeEdit +=
                new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlCountry_OnBeforeEdit);
            rowCollectionControlCountry.OnCancelAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnCancelAdd);
            rowCollectionControlCountry.OnCancelDelete +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnCancelDelete);
            rowCollectionControlCountry.OnCancelEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnCancelEdit);
            rowCollectionControlCountry.OnExternalCancelEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnExternalCancelEdit);
            rowCollectionControlCountry.OnExternalStartEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnExternalStartEdit);
            rowCollectionControlCountry.OnExternalCancelAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnExternalCancelAdd);
            rowCollectionControlCountry.OnExternalStartAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnExternalStartAdd);
            rowCollectionControlCountry.OnExternalCancelView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnExternalCancelView);
            rowCollectionControlCountry.OnExternalStartView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlCountry_OnExternalStartView);

            rowCollectionControlCountry.OnAfterRowCollectionSelection += 
                new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlCountry_OnAfterRowCollectionSelection);
            rowCollectionControlCountry.OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(rowCollectionControlCountry_OnItemSelect);
            rowCollectionControlCountry.OnLanguageChanged +=
                new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlCountry_OnLanguageChanged);
            
            // Надо сделать первую локализацию - она по дефолту сбросит режим кеширования
            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading runs while holding the lock on this instance. It is serialized against
            // any other code that locks the same object.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Passes the grid's item selection on unchanged.
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Builds a fresh resource manager on each call. The loading label is re-localized only
        /// when interface localization is requested. The grid always receives the resource set and
        /// localizes itself with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountryControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            this.rowCollectionControlCountry.InterfaceResourceSet = resources;
            this.rowCollectionControlCountry.Localize(localizeParameters);
        }

          /// <summary>
          /// Forwards the grid's after-add event.
          /// </summary>
          private void rowCollectionControlCountry_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        /// <summary>
        /// Forwards the row info for a deleted row, since the row itself is passed as info and not
        /// as a row.
        /// </summary>
        private void rowCollectionControlCountry_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlCountry_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlCountry_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // Casts the sender, so this relay expects its event to be raised by the grid.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCountry_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        /// <summary>
        /// Forwards the cancellable before-add event, so a listener can cancel the add that the
        /// grid is about to start.
        /// </summary>
        private void rowCollectionControlCountry_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlCountry_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlCountry_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlCountry_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlCountry_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlCountry_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlCountry_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCountry_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCountry_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCountry_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCountry_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCountry_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlCountry_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlCountry_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Completes an add begun in an external row editor by passing the editor's dialog result
        /// to the inner grid.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
          rowCollectionControlCountry.FinishAdd(row, result);
        }

        /// <summary>
        /// Completes an external edit in the same way, through the inner grid.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
          rowCollectionControlCountry.FinishEdit(row, result);
        }

        /// <summary>
        /// Completes an external delete, passing the row info and the dialog result to the inner
        /// grid.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
          rowCollectionControlCountry.FinishDelete(rowinfo, result);
        }


        /// <summary>
        /// Only the inner grid is given the new collection; this method does not assign the
        /// base-class field rowCollection_.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
          rowCollectionControlCountry.ChangeRowCollection(rowCollection);
        }
    }
}
