/*
 * Hosts one FDApplicationObjectTypesControlOnTab for a document tab and delays its data setup
 * until data is first shown. The constructor creates components. ShowData runs InitFDControls,
 * either directly or through a BackgroundWorker that invokes back to the UI thread, and
 * OnEnd_Loading marks the tab loaded. The layout adds both the inner control and a hidden
 * TabControl with one empty page straight to this control; a repeat ShowData after loading,
 * ChangeRowCollection and ChangeRow each set the inner control visible and the TabControl hidden
 * again. The AllowedCollections entry for typeName_ can make the tab read-only before the inner
 * control is initialized, and localization asked for early is stored and replayed when the
 * components are created.
 */
using System;
using BELLERIA.Resources;
using System.ComponentModel;

namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    ///<summary>
    /// GUI-объект вкладка FDApplicationObjectTypes
    ///</summary>
	public partial class FDApplicationObjectTypesControlTab  : RowCollectionControlBase
    {
        /// <summary>
        /// Created at most once, by the first ShowData(false); while it runs, a synchronized
        /// ShowData waits on it rather than initializing a second time.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;

        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards the one-time body of FDInitializeComponents, so the language handler is
        /// subscribed only once through that path.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// True when the constructor already built the layout, so FDInitializeComponents does not
        /// call InitializeComponent again.
        /// </summary>
        private bool layout_built_ = false;
        /// <summary>
        /// Parameters from the latest doLocalize call, replayed once the inner control exists.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Written only in OnEnd_Loading on the UI thread; once it is true, ShowData only resets
        /// visibility.
        /// </summary>
        private bool loaded_ = false;

        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FDApplicationObjectTypesControlTab()
            :
            this(null, null)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guiObjectManager"></param>
        /// <param name="documentControl"></param>
        public FDApplicationObjectTypesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Stored before the layout is built, because InitializeComponent passes
            // GUIObjectManager and DocumentControl to the inner control's constructor.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // At run time with a manager, everything is set up now; in design mode or without a
            // manager, only the layout is built, and FDInitializeComponents later finishes the job
            // without rebuilding it.
            if(!DesignMode && GUIObjectManager_!=null)
                FDInitializeComponents();
            else
            {
                InitializeComponent();
                layout_built_ = true;
            }
        }

        /// <summary>
        /// Создание компонентов
        ///</summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("FDApplicationObjectTypesControlTab - controls created");

                if (!layout_built_)
                    InitializeComponent();
                // Applies localization that doLocalize was asked for before the components
                // existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();


                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // The inner control's language changes are re-raised from this tab.
                FDApplicationObjectTypesControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        
        public bool Loaded { get { return loaded_; } }

        /// <summary>
        /// Отобразить данные
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Выполнить асинхронную инициализацию, отображение данных и 
        /// установку локализации.
        /// 
        /// </summary>
        /// <param name="synchronized">
        /// Если параметр synchronized равен true, задача будет
        /// выполняться в синхронном режиме.
        /// Это необходимо, например, при построении дизайнера состава документа,
        /// когда результат должен быть сразу доступен следующему участку
        /// кода(в области проектирования).
        /// </param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, a repeat call only restores the display state: the inner control shown
            // and the TabControl hidden.
            if (loaded_)
            {
                this.FDApplicationObjectTypesControl.Visible = true;
                this.tabControlMain.Visible = false;
                return;
            }
            else if (synchronized)
            {
                // With no worker or a finished one, initialization runs here on the caller's
                // thread; otherwise DoEvents keeps the UI responsive until loading finishes or the
                // worker stops.
                if (init_worker == null || !init_worker.IsBusy)
                    InitFDControls();
                else
                    while (!loaded_ && init_worker.IsBusy)
                        System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                // Only the first asynchronous call starts a worker; later ones with an existing
                // worker start nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }

            }

        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Gives the worker thread the interface culture, then runs the control setup on the UI
            // thread through Invoke and waits for it.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;

            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }




        public delegate void OnEndHandler();

        /// <summary>
        /// Moves itself to the UI thread when needed, because the flag, Refresh and the selection
        /// event are handled there.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler _OnEndDelegate = new OnEndHandler(OnEnd_Loading);
                Invoke(_OnEndDelegate, new object[] { });
            }
            else
            {
                loaded_ = true;
                Refresh();

                // A focused tab reports itself as the active row-collection control once loading
                // ends.
                if (Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        //Инициализировать компоненты управления
        private void InitFDControls()
        {
            FDInitializeComponents();


            // Runs before Init so a missing edit permission has already set readOnly_ to true.
            checkAllows();

            // Adds a backslash between folder and name only when PathLayouts lacks one; for
            // example, "Layouts" and a Mode printing as M give
            // Layouts\FDApplication.FDApplicationObjectTypesTabControl_M_.xml.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
              manager_.SessionInfo.PathLayouts + "FDApplication.FDApplicationObjectTypesTabControl_" + DocumentControl.Mode + "_.xml" :
              manager_.SessionInfo.PathLayouts + "\\" + "FDApplication.FDApplicationObjectTypesTabControl_" + DocumentControl.Mode + "_.xml";


          
                FDApplicationObjectTypesControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDApplicationObjectTypesControlTab));
                // Passes the current collection, the document control and the permission-adjusted
                // readOnly_ to the inner control, then relays its item selections.
                FDApplicationObjectTypesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
                FDApplicationObjectTypesControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
                FDApplicationObjectTypesControl.ShowData();

            // Completion is signalled under a lock on this instance; OnEnd_Loading marshals to the
            // UI thread when needed.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Another setup path: components and permissions, then a localization pass through
        /// IControlLocalizable whose last flag is true, then the loaded state through
        /// OnEnd_Loading, called here without the lock. The row argument is not read.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();


            checkAllows();

          
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
      
            OnEnd_Loading();
        }


        /// <summary>
        /// Selects the only page of tabControlMain; the row argument is not read.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            tabControlMain.SelectedTab = tabPageFDApplicationObjectTypesControl;
        }

        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Looks up and caches the AllowedCollections entry for typeName_, retrying on later calls
        /// while no document control or no key is present. The entry can set readOnly_ to true but
        /// never clears it. The result says whether an entry is known.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    // The value is read under the same key, typeName_, that is checked.
                    if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = this.documentControl_.AllowedCollections[this.typeName_];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            return false;
        }


        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters on every call and applies them only once the components exist;
        /// otherwise FDInitializeComponents applies them later.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Localizes the inner control, then applies this type's resources named
        /// tabPageFDApplicationObjectTypesControl to the tab page.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDApplicationObjectTypesControlTab));

            FDApplicationObjectTypesControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFDApplicationObjectTypesControl, "tabPageFDApplicationObjectTypesControl");
        }

  
		private void tabPageFDApplicationObjectTypesControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_)
			{
			}
		}


        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The base class takes the new collection first, then it goes to the inner control, and
        /// the display is reset to show the inner control.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            
            base.ChangeRowCollection(rowCollection);
             FDApplicationObjectTypesControl.ChangeRowCollection(rowCollection);
            this.FDApplicationObjectTypesControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the base class receives the row; afterwards the inner control is shown and the
        /// TabControl hidden, as after loading.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
              this.FDApplicationObjectTypesControl.Visible = true;
            this.tabControlMain.Visible = false;
            
        }
        
    }
}
