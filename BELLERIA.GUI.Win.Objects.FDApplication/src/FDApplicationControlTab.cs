/*
 * Hosts one FDApplicationControlOnTab that fills the tab, and delays its data setup until data is
 * first shown. The constructor only creates components. ShowData then runs InitFDControls, either
 * on the caller's thread or through a BackgroundWorker that marshals back with Invoke, and
 * OnEnd_Loading marks the tab loaded. Localization asked for before the components exist is kept
 * in localizeParameters_in and replayed once they are created. The AllowedCollections entry for
 * typeName_ can make the tab read-only before the inner control is initialized, and the inner
 * control's selection and language events are re-raised from this tab.
 */
using System;
using BELLERIA.Resources;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    ///<summary>
    /// GUI-объект вкладка FDApplication
    ///</summary>
	public partial class FDApplicationControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created at most once, by the first ShowData(false) call; while it is busy, a
        /// synchronized ShowData waits for it instead of starting a second initialization.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Holds the first row of the collection after initialization or just before a collection
        /// change, or else the row last passed to ChangeRow.
        /// </summary>
        private IRow last_row = null;

        /// <summary>
        /// Set at the end of FDInitializeComponents so its one-time setup, including the
        /// language-change subscription, runs only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// True when the constructor already ran InitializeComponent (design mode or no GUI
        /// manager); this keeps FDInitializeComponents from building the layout a second time.
        /// </summary>
        private bool layout_built_ = false;
        /// <summary>
        /// Latest parameters given to doLocalize, kept so they can be applied to the inner control
        /// once it exists.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set only by OnEnd_Loading on the UI thread; once it is true, ShowData returns at once.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FDApplicationControlTab()
            :
            this(null, null)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guiObjectManager"></param>
        /// <param name="documentControl"></param>
        public FDApplicationControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Stored before any layout is built, because InitializeComponent reads
            // GUIObjectManager and DocumentControl when it constructs the inner control.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // At run time with a manager, the full setup (layout, localization, event hookup) runs
            // now. Otherwise only the plain layout is built, and a later FDInitializeComponents
            // call adds the rest without rebuilding it.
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
                System.Diagnostics.Debug.WriteLine("FDApplicationControlTab - controls created");

                if (!layout_built_)
                    InitializeComponent();
                // Replays localization that doLocalize was asked for before the inner control
                // existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes from the inner control are re-raised from this tab through
                // Control_OnLanguageChanged.
                FDApplicationControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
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
            // Loading happens only once: after OnEnd_Loading has run, further calls do nothing.
            if (loaded_)
            {
                return;
            }
            else if (synchronized)
            {
                // With no worker, or one that has finished, initialization runs directly on the
                // caller's thread. If a worker is still running, the message loop is pumped with
                // DoEvents until loading completes or the worker stops, so the caller gets a
                // finished control back.
                if (init_worker == null || !init_worker.IsBusy)
                    InitFDControls();
                else
                    while (!loaded_ && init_worker.IsBusy)
                        System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                // The asynchronous path starts a worker only once; a later ShowData(false) with an
                // existing, idle worker starts nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    // The worker invokes InitFDControls on the UI thread.
                    init_worker.RunWorkerAsync();
                }

            }

        }

        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread is given the interface culture first; the control setup itself is
            // then marshalled to the UI thread with Invoke, which blocks the worker until
            // InitFDControls returns.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;

            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }




        public delegate void OnEndHandler();

        /// <summary>
        /// Re-enters itself on the UI thread when called from another thread, because setting the
        /// flag, calling Refresh and raising the selection event all belong there.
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

                // If the tab already has focus, it announces itself as the active row-collection
                // control now that its data is shown.
                if (Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        //Инициализировать компоненты управления
        private void InitFDControls()
        {
            FDInitializeComponents();


            // Has to run before Init below, since it may switch readOnly_ to true when the
            // document control forbids editing this collection.
            checkAllows();

            // Builds the layout file name under the session layout folder and adds a backslash
            // only when one is missing; for example, PathLayouts "Layouts" and a Mode printing as
            // M give Layouts\FDApplication.FDApplicationTabControl_M_.xml.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
              manager_.SessionInfo.PathLayouts + "FDApplication.FDApplicationTabControl_" + DocumentControl.Mode + "_.xml" :
              manager_.SessionInfo.PathLayouts + "\\" + "FDApplication.FDApplicationTabControl_" + DocumentControl.Mode + "_.xml";


            if(rowCollection_.Count>0)
                last_row = rowCollection_[0];

          
                FDApplicationControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDApplicationControlTab));
                // Passes the current collection, the document control and the permission-adjusted
                // readOnly_ to the inner control; its item selections then pass through
                // Piece_OnItemSelect.
                FDApplicationControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
                FDApplicationControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
                FDApplicationControl.ShowData();

            // Completion is signalled under a lock on this instance; OnEnd_Loading moves itself to
            // the UI thread if needed.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Repeats the component and permission setup and records the first row of the collection;
        /// the row argument is not read.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();


            checkAllows();

            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];
        }

        /// <summary>
        /// Only records the row; no control is touched.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            last_row = row;
        }

        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Caches the AllowedCollections entry for typeName_ the first time it is found, and
        /// returns whether an entry is known. With no document control or no such key, nothing is
        /// cached and the lookup runs again on the next call. The entry can only make the tab
        /// read-only: a true readOnly_ stays true even when AllowEdit is true.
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
        /// The parameters are stored on every call but applied only once the components exist;
        /// requests made earlier are replayed by FDInitializeComponents.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDApplicationControlTab));

            // Applies the stored parameters to the inner control.
            FDApplicationControl.Localize(localizeParameters_in);
        }


        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // Reads the collection held before the base call, so last_row comes from the outgoing
            // collection and not from rowCollection.
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];

            base.ChangeRowCollection(rowCollection);
        }

        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // The base class is updated first; the row is then recorded and passed to the inner
            // control.
            base.ChangeRow(row);

            last_row = row;

            FDApplicationControl.ChangeRow(row);
        }

      

         /// <summary>
         /// Re-raises a language change with its sender and arguments unchanged.
         /// </summary>
         private void FDApplicationRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
          {
              Rise_OnLanguageChanged(sender, e);
          }
    }
}
