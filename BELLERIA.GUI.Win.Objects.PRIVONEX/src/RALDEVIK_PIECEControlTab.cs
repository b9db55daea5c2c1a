/*
 * Shows a collection of RALDEVIK_PIECE rows as a list and swaps it for a two-tab editor whenever
 * the list asks for an external add, edit or view. ShowData loads the list either on the calling
 * thread or on a BackgroundWorker, and OnEnd_Loading carries the completion back to the UI thread
 * and sets Loaded. The row editor tab and the tables tab are set up on first use and re-pointed at
 * a new row on later uses, with last_row carrying the current row between them. Access rights from
 * the document control may make the control read-only before the list and editor are initialised,
 * and localisation requested before the child controls exist is stored and applied once they are
 * created.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using static BELLERIA.Common.IconManager;

using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;

using BELLERIA.BLL.Document;


using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class RALDEVIK_PIECEControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Created inside InitializeComponent with the manager and document control, so it stays
        /// null until components exist.
        /// </summary>
        private RALDEVIK_PIECEControlOnTab RALDEVIK_PIECEControl;
        /// <summary>
        /// Created by the first unsynchronised ShowData call and kept afterwards; only a failed run
        /// clears it.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Signature used to marshal OnEnd_Loading onto the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Becomes true once the row editor tab has been initialised; later add, edit or view
        /// requests only switch its row.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Guards FDInitializeComponents so the designer layout, localisation and language
        /// subscriptions run once on that path.
        /// </summary>
        private bool components_created = false;        

        /// <summary>
        /// Row most recently opened in the editor; the tables tab is built from it, and closing the
        /// editor clears it.
        /// </summary>
        private IRow last_row = null;

        /// <summary>
        /// Last localisation request, kept so it can be applied once the child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Passing null for the manager sends construction down the designer-only branch of the
        /// main constructor.
        /// </summary>
        public RALDEVIK_PIECEControlTab() : this(null, null) { }
        /// <summary>
        /// Both fields are set before any component creation, because InitializeComponent passes
        /// the control's manager and document control into the child constructors.
        /// </summary>
        public RALDEVIK_PIECEControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

            // With a manager and outside design mode, FDInitializeComponents also localises, hooks
            // language events and sets components_created; otherwise only the layout is built and
            // components_created stays false.
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();            
        }

        /// <summary>
        /// Ленивый метод, вызывается при визуализации для экономии ресурсов
        /// </summary>
        private void FDInitializeComponents()
        {
            // Repeated calls from InitFDControls and InitTabControls do nothing once this flag is
            // set.
            if (!components_created)
            {
                Debug.WriteLine("RALDEVIK_PIECEControlTab - controls created");
                
                InitializeComponent();
                
                // A doLocalize call made before the children existed only stored its parameters;
                // they are applied here.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from each of the three children are forwarded to this control's
                // own listeners.
                RALDEVIK_PIECEControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_PIECERowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                LORRANIA_REPORT_TABLEControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                
                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        
        /// <summary>
        /// Set only in OnEnd_Loading, after the list has loaded or the editor tab has been
        /// initialised.
        /// </summary>
        bool loaded_ = false;
        public bool Loaded
        {
            get { return loaded_; }
        }

        // Вывод контрола с данными
        public void ShowData()
        {
            // Defaults to loading on the calling thread.
            ShowData(true);
        }
        /// <summary>
        /// After loading, a call only returns to the list view; before it, synchronized chooses
        /// between an immediate load and a background one.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_PIECEControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A worker that already exists is not restarted, so repeated unsynchronised calls
                // start at most one load.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();                    
                }
            }
                      
            return;
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread receives the interface culture before loading so resources and
            // formatting match the UI thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;             
            InitFDControls();
        }

        /// <summary>
        /// A successful run needs nothing here because InitFDControls ends with OnEnd_Loading.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load releases the worker so a later ShowData call can start again.
            if (e.Error != null)
            {
                Debug.WriteLine("RALDEVIK_PIECEControlTab - loading failed: " + e.Error);
                init_worker = null;
            }
        }

        private void OnEnd_Loading()
        {
            // When called from the worker, the same method is re-entered on the UI thread through
            // Invoke, which blocks the worker until it finishes.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d);
            }
            else
            {
                RALDEVIK_PIECERowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // Only a focused control reports itself as the active item once loading completes.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Runs on the UI thread or on the worker; checkAllows comes before Init so the list
        /// receives the final readOnly_ value.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            
            // Layouts are kept per document mode. With PathLayouts "D:\Layouts" and Mode M the
            // file is D:\Layouts\PRIVONEX.RALDEVIK_PIECETabControl_M_.xml; an existing
            // trailing backslash is not doubled.
            SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ?
                Manager.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_PIECETabControl_" + DocumentControl.Mode + "_.xml" :
                Manager.SessionInfo.PathLayouts + "\\" + "PRIVONEX.RALDEVIK_PIECETabControl_" + DocumentControl.Mode + "_.xml";

            // The list control localises its UI from this control's resources.
            RALDEVIK_PIECEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));
            RALDEVIK_PIECEControl.Init(
                guiManager_,
                RowCollection,
                DocumentControl,
                readOnly_,
                true);

            // Item selection and the three external start requests from the list are routed to
            // this control's handlers.
            RALDEVIK_PIECEControl.OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
            RALDEVIK_PIECEControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartAdd);
            RALDEVIK_PIECEControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartEdit);
            RALDEVIK_PIECEControl.OnExternalStartView += new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            
            // The list fills itself before OnEnd_Loading marks the control as loaded.
            RALDEVIK_PIECEControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Called on the first add, edit or view; it binds the row editor to the row and the
        /// collection and hooks its close, save and language events.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            // Refreshes readOnly_ from access rights before the editor is initialised with it.
            checkAllows();            
            
            RALDEVIK_PIECERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));
            // Gives the row editor a reference back to this collection control.
            RALDEVIK_PIECERowControl_onTab.ParentRowCollectionControl = this;

            RALDEVIK_PIECERowControl_onTab.Init(
                guiManager_,
                row,
                rowCollection_,
                documentControl_,
                this.readOnly_);

            RALDEVIK_PIECERowControl_onTab.OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);           
            
            RALDEVIK_PIECERowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_PIECERowControl_onTab_OnLanguageChanged);
            
            RALDEVIK_PIECERowControl_onTab.OnClose += new EventHandler(RALDEVIK_PIECERowControl_onTab_OnClose);            
            RALDEVIK_PIECERowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_PIECERowControl_onTab_OnAfterSave);            

            // Unlike InitFDControls, this localises with the last flag set.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            // Opening the editor first also counts as finishing loading.
            OnEnd_Loading();
        }
        /// <summary>
        /// Set after the first InitLORRANIA_REPORT_TABLETab call; the tab Enter handler also checks
        /// the child's Initialized flag.
        /// </summary>
        bool LORRANIA_REPORT_TABLETabInited = false;
        private void InitLORRANIA_REPORT_TABLETab(IRow row)
        {
            // Same per-mode layout file scheme as the list, with its own file name prefix.
            LORRANIA_REPORT_TABLEControl_onTab.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ?
                Manager.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLEOnTab_" + DocumentControl.Mode + "_.xml" :
                Manager.SessionInfo.PathLayouts + "\\" + "PRIVONEX.LORRANIA_REPORT_TABLEOnTab_" + DocumentControl.Mode + "_.xml";

            LORRANIA_REPORT_TABLEControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));
            this.LORRANIA_REPORT_TABLEControl_onTab.TypeName = "LORRANIA_REPORT_TABLE";
            
            // The row must be a RALDEVIK_PIECE; the tables grid shows that piece's own table
            // collection.
            this.LORRANIA_REPORT_TABLEControl_onTab.Init(
                guiManager_,
                ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)row).LORRANIA_REPORT_TABLECollection,
                documentControl_,
                readOnly_,
                this.immediatelySave_);

            // The tab stays disabled for an unsaved row, because a new piece has no stored tables
            // yet; for a synthetic new row, the row returned by GetLocalized decides instead.
            LORRANIA_REPORT_TABLEControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_orig = row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE.Enabled = !row_orig.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE.Enabled = !row.IsNew;

            LORRANIA_REPORT_TABLETabInited = true;
        }

        /// <summary>
        /// Points the already initialised tables grid at another piece's collection and reapplies
        /// the enable rule.
        /// </summary>
        private void ChangeLORRANIA_REPORT_TABLETab(IRow row)
        {
            LORRANIA_REPORT_TABLEControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)row).LORRANIA_REPORT_TABLECollection);            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow row_orig = row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE.Enabled = !row_orig.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE.Enabled = !row.IsNew;                                    
        }

        /// <summary>
        /// Reuses the initialised editor for another row and always returns to the editor tab.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            RALDEVIK_PIECERowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_PIECEControl;
        }
        
        // Установка прав доступа к колекции
        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Once an access entry has been found it is cached; until then every call looks again.
        /// </summary>
        bool checkAllows()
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
                            // Access can only tighten read-only: with readOnly_ false and
                            // AllowEdit false it becomes true, while a true value is never cleared
                            // here.
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            // True only when an access entry has been found.
            return (currentAllows == null) ? false : true;
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the parameters in every case and applies them now only if the children exist.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created)
                    laterDoLocalize();
        }
        /// <summary>
        /// Localises the three children and sets both tab page captions from this control's
        /// resources.
        /// </summary>
        private void laterDoLocalize() {
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));

            RALDEVIK_PIECEControl.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageRALDEVIK_PIECEControl, "tabPageRALDEVIK_PIECEControl");
            RALDEVIK_PIECERowControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControl_onTab.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE, "tabPageLORRANIA_REPORT_TABLE");                
        }

        #region Выбор пункта исполнения сделан внешним образом

        /// <summary>
        /// Marks the edit as an add, so the first save finishes the add in the list.
        /// </summary>
        private void RALDEVIK_PIECEControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            // The list is hidden and the tab control shown, moving focus into the row editor.
            RALDEVIK_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }
 
        private void RALDEVIK_PIECEControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }

        /// <summary>
        /// View uses the same flags as edit, so saving from a view finishes an edit in the list.
        /// </summary>
        private void RALDEVIK_PIECEControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }

        /// <summary>
        /// Вызывается на вкладке после сохранения
        /// </summary>
        private void RALDEVIK_PIECERowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {            
            // After the first save of a new row, the tables tab is enabled since the row now
            // exists, and is_new is cleared so later saves call FinishEdit.
            if (is_new)
            {
                tabPageLORRANIA_REPORT_TABLE.Enabled = true;
                
                RALDEVIK_PIECEControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_PIECEControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing the editor drops the row and both flags and returns to the list.
        /// </summary>
        private void RALDEVIK_PIECERowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }
        /// <summary>
        /// Both flags are set by the three start handlers and cleared on close.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        #endregion

        #region Вкладки
        /// <summary>
        /// The tables grid is built on first entry, or again if the child reports itself
        /// uninitialised; otherwise it only switches to last_row's collection.
        /// </summary>
        private void tabPageLORRANIA_REPORT_TABLE_Enter(object sender, EventArgs e)
        {            
            if (LORRANIA_REPORT_TABLETabInited && LORRANIA_REPORT_TABLEControl_onTab.Initialized)
                ChangeLORRANIA_REPORT_TABLETab(last_row);
            else
                InitLORRANIA_REPORT_TABLETab(last_row);
            // Shown synchronously before focus moves into the grid.
            LORRANIA_REPORT_TABLEControl_onTab.ShowData(true);
            LORRANIA_REPORT_TABLEControl_onTab.Focus();
        }
        #endregion

        /// <summary>
        /// Before loading completes the check is skipped; afterwards the editor can veto leaving
        /// the tab, keeping the user on unsaved changes.
        /// </summary>
        private void tabPageRALDEVIK_PIECEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) // используется при инициализации Enter
                return;

            if (!RALDEVIK_PIECERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking the header while the tables tab is selected reruns its Enter handler, reloading
        /// the grid for last_row.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE))
            {
                tabPageLORRANIA_REPORT_TABLE_Enter(sender, e);
            }
        }
        
        /// <summary>
        /// A new collection goes to the list, and the view always returns to the list even when the
        /// editor was open.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.RALDEVIK_PIECEControl.ChangeRowCollection(rowCollection);
            // Перейти на контрол со списком
            RALDEVIK_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changing the row also leaves the editor and shows the list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);            
            // Перейти на контрол со списком
            RALDEVIK_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Forwards language changes raised by the row editor to this control's listeners.
        /// </summary>
        private void RALDEVIK_PIECERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
