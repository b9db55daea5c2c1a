/*
 * Hosts a grid of PRIVONEX_MLOG rows and, when the grid asks for an external add, edit or view,
 * swaps it for a tab page holding a single-row editor. The designer layout is built once through
 * FDInitializeComponents, and ShowData fills the grid either on the calling thread or through a
 * BackgroundWorker that marshals the work back to the UI thread. The grid's external start
 * handlers record the row and the add/edit flags, then build or re-point the row editor and hide
 * the grid. The editor's save event finishes the add or edit on the grid, and its close event
 * brings the grid back. Localization that arrives before the child controls exist is stored and
 * replayed once they are created.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    using System;
    using System.Windows.Forms;
    using BELLERIA.BLL;
    using BELLERIA.GUI;
    using BELLERIA.GUI.Win.Common;
    using static BELLERIA.GUI.Win.Common.MessageBox;
    using BELLERIA.Constants;
    using BELLERIA.Resources;
    using BELLERIA.BLL.Common;
    using System.Threading;
    using System.ComponentModel;
    using BELLERIA.GUI.GUIEvents;


    public partial class PRIVONEX_MLOGControlTab : RowCollectionControlBase
    {
        #region Variables
        /// <summary>
        /// Grid shown in the normal state; it fills the same area as tabControlMain, and the
        /// view-switching methods below set Visible on the two as a pair.
        /// </summary>
        private PRIVONEX_MLOGControlOnTab PRIVONEX_MLOGControl;
        private TabControl tabControlMain;
        private TabPage tabPagePRIVONEX_MLOGControl;
        private PRIVONEX_MLOGRowControl PRIVONEX_MLOGRowControl_onTab;
        
        /// <summary>
        /// Created only on the first asynchronous ShowData call and never cleared, so a second
        /// asynchronous call made before loading ends starts no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
#endregion

#region Constructors, Destructor
       /// <summary>
       /// Parameterless constructor; with a null manager it takes the else branch and builds only
       /// the designer layout.
       /// </summary>
       public PRIVONEX_MLOGControlTab()
          : this(null, null)
        {

        }
        
        public PRIVONEX_MLOGControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base()
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // With a manager, the guarded FDInitializeComponents path also wires language-change
            // forwarding and applies localization; otherwise only the designer layout is built.
            if ((!DesignMode) && (GUIObjectManager_ != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        #region Component Designer generated code
        
        //Конструктор формы
        private void FDInitializeComponents()
        {
            //Инициализируем компоненты
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("PRIVONEX_MLOGControlTab - controls created");
                // components_created guards this block so that the repeated calls from
                // InitFDControls and InitTabControls create the child controls only once.
                InitializeComponent();
                //Прорисуем компоненты
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Language changes from either child are re-raised from this control.
                PRIVONEX_MLOGControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                PRIVONEX_MLOGRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                // Set only after the handlers are attached; doLocalize reads it to choose between
                // applying at once and deferring.
                components_created = true; 
            }
        }
        #endregion
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
#endregion

#region Public Property & Methods
        /// <summary>
        /// Признак того, что данные отображены
        /// </summary>
        public bool Loaded
        {
            // Becomes true only when OnEnd_Loading has run on the UI thread.
            get { return loaded_; }
        }

        /// <summary>
        /// Отображает и заполняет данными компоненты контрола
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Отображает и заполняет данными компоненты контрола
        /// </summary>
        /// <param name="synchronized"></param>
        public void ShowData(bool synchronized)
        {
            // Already loaded: no reload, just return to the grid view.
            if (loaded_)
            {
                PRIVONEX_MLOGControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                // True runs the initialisation on the calling thread; false hands it to a worker
                // that invokes back into the UI thread.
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
                        init_worker.RunWorkerAsync();
                    }

                }
            }
        }
        
        //Асинхронная инициализация
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not take the interface culture by itself, so it is set here.
            // The controls themselves are initialised on the UI thread once they have a handle.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // InitFDControls touches controls, so from the worker it is run through a blocking
            // Invoke on the control's thread.
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }
        
         //Обработчик событий для передачи потоку
        public delegate void OnEndHandler();
        //Событие после завершения загрузки
        private void OnEnd_Loading()
        {
            // Called from another thread, the method re-enters itself through Invoke so the flag
            // and visibility change happen on the UI thread.
            if (this.InvokeRequired)
            {
                //Асинхронная инициализация
                OnEndHandler oef = new OnEndHandler(OnEnd_Loading);
                this.Invoke(oef);
            }
            else
            {
                PRIVONEX_MLOGRowControl_onTab.Visible = true;
                // Makes every later ShowData take the shortcut branch.
                loaded_ = true;
                Refresh();
                // Only a focused control announces itself as the active row collection.
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl,this)); 
            }
        }


        private bool loaded_ = false;

        /// <summary>
        /// Производит инициализацию контрола встроенными компонентами
        /// </summary>
        private void InitFDControls()
        {
            //Инициализация
            FDInitializeComponents();
            // checkAllows may turn readOnly_ on, so it must run before readOnly_ is passed to
            // Init. For SettingsFile, a PathLayouts of C:\L gives
            // C:\L\PRIVONEX.PRIVONEX_MLOGTabControl_ followed by the mode and _.xml; a path
            // already ending in a backslash gets no second one.
            checkAllows();
            //Инициализируем компоненту
            SettingsFile = manager_.SessionInfo.PathLayouts + (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? "" : @"\") + "PRIVONEX.PRIVONEX_MLOGTabControl_" + documentControl_.Mode + "_.xml";
            //Устанавливаем в зависимости от выбранного языка манипулятор ресурсов
            PRIVONEX_MLOGControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
            //Инициализируем
            PRIVONEX_MLOGControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            // These subscriptions route the grid's add, edit and view requests to the tab-page
            // editor instead of an editor of the grid's own.
            PRIVONEX_MLOGControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            PRIVONEX_MLOGControl.OnExternalStartAdd += new RowEventHandler(PRIVONEX_MLOGControl_OnExternalStartAdd);
            PRIVONEX_MLOGControl.OnExternalStartEdit += new RowEventHandler(PRIVONEX_MLOGControl_OnExternalStartEdit);
            PRIVONEX_MLOGControl.OnExternalStartView += new RowEventHandler(PRIVONEX_MLOGControl_OnExternalStartView);
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false,false));
            //Отображаем данные
            PRIVONEX_MLOGControl.ShowData();
            // Completion is signalled while holding a lock on this instance.
            lock (this)
            {
                OnEnd_Loading();//Показываем
            }
        }

        /// <summary>
        /// Производит инициализацию внутренних контролов для редактирования строки
        /// </summary>
        /// <param name="row"></param>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            //Инициализация
            FDInitializeComponents();
            // Same order as in InitFDControls: rights are checked before readOnly_ reaches the
            // editor's Init.
            checkAllows();
            PRIVONEX_MLOGRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
            // Gives the editor a reference back to this control.
            PRIVONEX_MLOGRowControl_onTab.ParentRowCollectionControl = this;
            PRIVONEX_MLOGRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            PRIVONEX_MLOGRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            PRIVONEX_MLOGRowControl_onTab.OnLanguageChanged += new LanguageChanged(PRIVONEX_MLOGRowControl_onTab_OnLanguageChanged);
            PRIVONEX_MLOGRowControl_onTab.OnClose += new EventHandler(PRIVONEX_MLOGRowControl_onTab_OnClose);
            PRIVONEX_MLOGRowControl_onTab.OnAfterSave += new RowEventHandler(PRIVONEX_MLOGRowControl_onTab_OnAfterSave);
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            //Данные уже отображены
            tabControlsInited_ = true;
            // Runs OnEnd_Loading too, so opening the editor first also marks this control as
            // loaded.
            OnEnd_Loading();//Показываем
       }

        //Данные уже отображены
        private bool tabControlsInited_ = false;

        /// <summary>
        ///Отобразить данные для строки на внутренних контролах
        /// </summary>
        /// <param name="row"></param>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Reuses the editor built by InitTabControls for a new row and brings its page to the
            // front.
            PRIVONEX_MLOGRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPagePRIVONEX_MLOGControl;
        }

        //Последняя строка, с которой работали
        BELLERIA.BLL.Document.IRow last_row = null;

        //Текущие права
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Caches the collection's access rights on the first successful lookup and reports whether
        /// they are known. It can only make the control stricter: a disallowed edit sets readOnly_
        /// to true, nothing sets it back. A null documentControl_ or a missing key leaves
        /// currentAllows null, returns false and retries on the next call.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true; else return false;
        }

        //Был ли локалищзован до момента инициализации формы
        private bool components_created = false;
        /// <summary>
        /// Last parameters given to doLocalize, kept so laterDoLocalize can apply them once the
        /// children exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
#endregion

#region Events Types, Variables & Methods
        /// <summary>
        /// наша ручка для события Выделения формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
                Rise_OnItemSelect(e);
        }
#endregion


        /// <summary>
        /// Always stores the parameters; applies them at once only if the child controls already
        /// exist, otherwise FDInitializeComponents replays them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // A resource manager typed to this control supplies the tab page's localized
            // resources.
            System.ComponentModel.ComponentResourceManager res =new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
            PRIVONEX_MLOGControl.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPagePRIVONEX_MLOGControl, "tabPagePRIVONEX_MLOGControl");
            PRIVONEX_MLOGRowControl_onTab.Localize(localizeParameters_in);
        }

        private void PRIVONEX_MLOGControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            // These flags tell OnAfterSave whether to finish an add or an edit on the grid.
            is_new = true;
            is_edit = false;
            // The first request builds the editor; later ones only swap its row.
            if (tabControlsInited_)
        ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            // Hides the grid and shows the editor in the same area.
            PRIVONEX_MLOGControl.Visible = false;
            tabControlMain.Visible = true;
            PRIVONEX_MLOGRowControl_onTab.Focus();
        }

        private bool is_new = false;
        private bool is_edit = false;

        private void PRIVONEX_MLOGControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            PRIVONEX_MLOGControl.Visible = false;
            tabControlMain.Visible = true;
            PRIVONEX_MLOGRowControl_onTab.Focus();
        }

        /// <summary>
        /// Takes the same path and flag values as edit, so a save after a view is finished through
        /// FinishEdit.
        /// </summary>
        private void PRIVONEX_MLOGControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            PRIVONEX_MLOGControl.Visible = false;
            tabControlMain.Visible = true;
            PRIVONEX_MLOGRowControl_onTab.Focus();
        }

        /// <summary>
        /// Routes the save back to the grid. After an add, is_new is cleared, so a second save of
        /// the same row is finished with FinishEdit rather than a second FinishAdd.
        /// </summary>
        private void PRIVONEX_MLOGRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                PRIVONEX_MLOGControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                PRIVONEX_MLOGControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Forgets the current row and both flags and returns to the grid view.
        /// </summary>
        private void PRIVONEX_MLOGRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            PRIVONEX_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPagePRIVONEX_MLOGControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading completes there is no editor state to protect, so validation passes.
            if (!loaded_) return;
            // Keeps focus on the page while the editor refuses to leave its current row.
            if (!PRIVONEX_MLOGRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Points the grid at the new collection and returns to the grid view.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            PRIVONEX_MLOGControl.ChangeRowCollection(rowCollection);
            PRIVONEX_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Returns to the grid view after the base class takes the new row.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            PRIVONEX_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Re-raises language changes from the editor as this control's own event.
        /// </summary>
        private void PRIVONEX_MLOGRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
