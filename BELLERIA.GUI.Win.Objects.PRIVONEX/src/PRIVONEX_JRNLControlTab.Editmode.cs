/*
 * Hosts a journal grid (PRIVONEX_JRNLControlOnTab) that fills the control, alongside a hidden
 * one-page tab control, and loads it either on the calling thread or from a BackgroundWorker.
 * Loading goes through FDInitializeComponents, which builds the child controls once, then
 * InitFDControls, which reads edit rights from the document control, initializes, localizes and
 * fills the grid, and ends in OnEnd_Loading on the UI thread by setting loaded_. Localization
 * requests that arrive before the child controls exist are kept in localizeParameters_in and
 * applied once the controls are built. Collection changes are passed to the grid, and both
 * collection and row changes re-show the grid over the hidden tab control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using Process = System.Diagnostics.Process;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class PRIVONEX_JRNLControlTab_EDIT : RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless delegate used to hand InitFDControls and OnEnd_Loading to Control.Invoke
        /// so they run on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Passing null for both services sends the constructor down the plain InitializeComponent
        /// branch, so FDInitializeComponents is not run here.
        /// </summary>
        public PRIVONEX_JRNLControlTab_EDIT()
            : this(null, null)
        { }

        /// <summary>
        /// Created on the first asynchronous ShowData call and never reset, so later asynchronous
        /// calls never start a second load.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        /// <summary>
        /// Set once FDInitializeComponents has built the child controls; it stops them being built
        /// twice and tells doLocalize whether it can apply parameters immediately.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Latest parameters given to doLocalize, kept so they can be applied once the child
        /// controls exist; laterDoLocalize always reads them from here.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Becomes true only in OnEnd_Loading on the UI thread; once set, ShowData just re-shows
        /// the grid instead of loading again.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Edit rules for this collection from the document control, looked up by checkAllows and
        /// cached; stays null when no rules are found, so the lookup is retried on the next call.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        private bool is_new = false;
        private bool is_edit = false;
        /// <summary>
        /// InitializeComponent builds the inner grid from GUIObjectManager and DocumentControl, so
        /// both are stored before either branch runs. With a manager outside design mode the
        /// guarded FDInitializeComponents is used, which also localizes and wires events; otherwise
        /// only the designer layout is built and components_created stays false.
        /// </summary>
        public PRIVONEX_JRNLControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // must go before any other line:
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;
            if (!DesignMode && this.GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Builds the child controls once. Parameters stored by an earlier doLocalize are applied
        /// first, then the control is localized with the current culture and the grid's language
        /// changes are forwarded. components_created is set last, so it is still false while these
        /// steps run.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("PRIVONEX_JRNLControlTab_EDIT - controls created");
                InitializeComponent();

                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                this.PRIVONEX_JRNLControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        
        /// <summary>
        /// Re-raises the grid's language change as this control's own event, keeping the grid as
        /// sender.
        /// </summary>
        private void Control_OnLanguageChanged(object sender,
			BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
            this.Rise_OnLanguageChanged(sender, e);
		}       

        #region Loading Control
        public Boolean Loaded // true if control ready to use
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Initialize control and show data synchronously. 
        /// </summary>
        public void ShowData()
        {
            this.ShowData(true);
        }

        // if async==false then the control will be initializesd 
        // and show data synchronously otherway background thread will be 
        // used
        public void ShowData(Boolean synchronized)
        {
            // A loaded control only needs its grid shown and the tab control hidden; no data is
            // reloaded.
            if (loaded_)
            {
                PRIVONEX_JRNLControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                // Loads on the caller's thread; when that is the UI thread, OnEnd_Loading runs
                // directly without Invoke.
                InitFDControls();
            }
            else
            {
                // A second asynchronous request while a worker exists does nothing, even if the
                // earlier load failed, because the worker is never cleared.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        // заполняет закладки контролами, производит трансляцию датагрида в головной контрол
        // у головного контрола вызывает метод Init и ShowData 
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not take the UI culture, so it is set to the interface
            // culture; the controls themselves are filled on the UI thread.
            Application.CurrentCulture =
                this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture =
                this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture =
                this.Manager.InterfaceCultureInfo;
            // InvokeRequired is false while neither this control nor a parent has a window handle,
            // and InitFDControls then runs on the worker thread. Once a handle exists, the whole
            // load is marshalled to the UI thread and the worker blocks until it returns.
            if (this.InvokeRequired)
                this.Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }

        // выполняется в рабочем потоке
        private void OnEnd_Loading()
        {
            // Invoke calls this same method again on the UI thread and blocks until it finishes,
            // so loaded_ is set before the calling thread continues.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                // Set only here, on the UI thread, after the grid has been filled.
                loaded_ = true;
                this.Refresh();
                // The selection event is raised only if the control already has focus, so a
                // focused control announces itself once loading completes.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        // вызов фактического заполнения контрола. 
        // выполняется в потоке интерфейса (пока у контрола нет окна - в рабочем потоке)
        // вызывает OnEnd_Loading();
        private void InitFDControls()
        {
            // initializing controls
            FDInitializeComponents();

            // Must run before the grid's Init, because it may switch readOnly_ to true and that
            // value is passed to Init.
            checkAllows();
            // A separator is added only when PathLayouts lacks a trailing backslash. For
            // PathLayouts "L" and typeName_ "J", the name is L\PRIVONEX.JTabControl_<Mode>_.xml.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + @"PRIVONEX." + typeName_ + @"TabControl_" + documentControl_.Mode + @"_.xml" :
                manager_.SessionInfo.PathLayouts + @"\PRIVONEX." + typeName_ + @"TabControl_" + documentControl_.Mode + @"_.xml";

            // The grid's interface resources come from the PRIVONEX_JRNLControlTab resource set.
            PRIVONEX_JRNLControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_JRNLControlTab));
            // Init receives the row collection and readOnly_ as settled by checkAllows; the grid
            // is then localized and told to show its data.
            PRIVONEX_JRNLControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)(PRIVONEX_JRNLControl)).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // associate datagrid control to grid control and set localize parameters according to 
            // configuration parameters
            ((IControlLocalizable)this).Localize(
                new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            // Only after the grid shows its data is the control marked loaded.
            PRIVONEX_JRNLControl.ShowData();

            // OnEnd_Loading runs while holding the lock on this control; if it marshals to the UI
            // thread, the lock stays held until Invoke returns.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        // инициализация закладок со вспомогательными контролами. 
        // отображение вспомогательных контролов синхронно в основном потоке приложения
        // вызывает OnEnd_Loading();
        private void InitTabControls(IRow row)
        {
            // initializing controls
            FDInitializeComponents();

            // Same rights lookup as in InitFDControls, done before localizing with a different set
            // of flags.
            checkAllows();

            ((IControlLocalizable)this).Localize(
                new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // This path does not initialize or fill the grid, yet it still marks the control
            // loaded through OnEnd_Loading.
            tabControlsInited_ = true;
            OnEnd_Loading();

        }

        private void ChangeTabControls(IRow row)
        {
            // The tab control has a single page, so this always selects that page; row is not
            // read.
            tabControlMain.SelectedTab = tabPagePRIVONEX_JRNLControl;
        }


        // устанавливает объект FDRowCollectionAccess для правила редактирования
        // текущей таблицы по документов и устанавливает режим чтения для тендовера
        // правила.
        private Boolean checkAllows()
        {
            // The lookup runs only until it succeeds; once currentAllows is cached, later calls
            // just report true.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    // Requires a non-null document control whose AllowedCollections has an entry
                    // for typeName_; otherwise currentAllows stays null and false is returned.
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Rights can only make the control stricter: if readOnly_ is false and
                        // AllowEdit is false it becomes true, but a read-only control never
                        // becomes editable here.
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

        #endregion

        #region Proxy Events
        // события, обмен с картами
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            // Forwards the grid's selection through this control's OnItemSelect with the same
            // argument.
            this.Rise_OnItemSelect(e);
        }
        #endregion

        #region Localization
        protected override void doLocalize(
            LocalizeParameters localizeParameters)
        {
            // The last parameters always win; before components_created they are only stored, and
            // FDInitializeComponents applies them later.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_JRNLControlTab));

            // Uses the stored parameters rather than an argument, so it can be called from both
            // doLocalize and FDInitializeComponents.
            this.PRIVONEX_JRNLControl.Localize(localizeParameters_in);
            // Tab page text comes from the PRIVONEX_JRNLControlTab resources under the page's
            // name.
            resources.ApplyResources(this.tabPagePRIVONEX_JRNLControl, "tabPagePRIVONEX_JRNLControl");
        }
        #endregion

        private void tabPagePRIVONEX_JRNLControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
            {
                
            }
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            
        }

        #region Row Collection Positional Method
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            // The grid gets the same collection after the base class has recorded it.
            this.PRIVONEX_JRNLControl.ChangeRowCollection(rowCollection);

            // Whatever was shown before, a collection change leaves the grid visible and the tab
            // control hidden.
            PRIVONEX_JRNLControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // The row is only passed to the base class; the grid itself is not told, only
            // re-shown.
            base.ChangeRow(row);

            PRIVONEX_JRNLControl.Visible = true;
            tabControlMain.Visible = false;
        }
        #endregion

    }
}
