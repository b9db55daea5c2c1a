/*
 * A user control that shows a row collection in a grid and swaps it for a one-page tab holding a
 * row editor when the grid asks for an external add, edit or view. Loading runs either on the
 * calling thread or once on a BackgroundWorker; both routes build the controls, apply edit rights
 * from the document control, bind the grid and end in OnEnd_Loading, which sets the Loaded flag on
 * the UI thread. The first opened row builds the editor through InitTabControls, and later rows
 * only switch it with ChangeTabControls. Saving reports back to the grid as a finished add or
 * edit, and closing, or a new collection or row, brings the grid back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;

using System.Diagnostics;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary> 
    /// Table control for RALDEVIK_TABLE_DEPENDED
    /// </summary>
    public partial class RALDEVIK_TABLE_DEPENDEDControlTab_EDIT : RowCollectionControlBase
    {
        /// <summary>
        /// Created on the first asynchronous ShowData call and cleared only when loading fails.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Chooses between building the row editor (InitTabControls) and only switching its row
        /// (ChangeTabControls).
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        private bool loaded_ = false;
        /// <summary>
        /// Edit rights cached by checkAllows; stays null until the document control has an entry
        /// for this collection.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Tells OnAfterSave whether the saved row is reported to the grid as an add or as an edit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        public RALDEVIK_TABLE_DEPENDEDControlTab_EDIT()
            :
             this(null, null)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guiObjectManager">Менеджер управления объектами</param>
        public RALDEVIK_TABLE_DEPENDEDControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            :
            base()
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // Without a manager, or in the designer, only the designer layout is built, so the
            // one-time setup, localization and language-event wiring in FDInitializeComponents is
            // skipped.
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();
        }

        #region Методы - обработчики событий - свои

        private void FDInitializeComponents()
        {
            // components_created makes this run once; InitFDControls and InitTabControls both call
            // it, and the constructor may already have done so.
            if (!components_created)
            {
                Debug.WriteLine("RALDEVIK_TABLE_DEPENDEDControlTab_EDIT - controls created");
                InitializeComponent();

                // If doLocalize ran before the controls existed, its stored parameters are applied
                // now.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                // Language changes of either child control are forwarded to this control's own
                // listeners.
                RALDEVIK_TABLE_DEPENDEDControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        
        /// <summary>
        /// Факт загрузки
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }        
                
        /// <summary>
        /// Загрузка и отображение данных
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }
        
        /// <summary>
        /// Загрузка и отображение данных
        /// </summary>
        /// <param name="synchronized">false - запускать отдельную нить для инациализации контролов</param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, a repeat call only switches back to the grid and hides the editor tab,
            // without reloading.
            if (loaded_)
            {
                RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    InitFDControls();
                    return;
                }
                
                // Only the first asynchronous call creates and starts a worker; later calls made
                // while loading is still running do nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }
        #endregion
        
        #region Методы - обработчики событий - рабочие функции выделенной нити
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The interface culture is set on the worker thread before InitFDControls, so the
            // resources and Application.CurrentCulture used by its localization calls match the
            // interface.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo; 
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load leaves no worker behind, so a later ShowData call can start again.
            if (e.Error != null)
            {
                Debug.WriteLine("RALDEVIK_TABLE_DEPENDEDControlTab_EDIT - loading failed: " + e.Error);
                init_worker = null;
            }
        }
        #endregion
    
        #region Методы - обработчики событий - инициализация окончена
        private void OnEnd_Loading()
        {
            // When reached from the background worker, the call is re-posted through Invoke so
            // that the visibility change and refresh run on the thread that owns the control.
            if (InvokeRequired)
            {
                OnEndHandler h = OnEnd_Loading;
                Invoke(h, new object[] { });
            }
            else
            {
                RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Visible = true;

                // loaded_ becomes true only here, after the grid has shown its data; ShowData and
                // the Validating handler check it.
                loaded_ = true;
				this.Refresh();
                // Selection of this collection control is raised only when it already has focus.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        public delegate void OnEndHandler();
        #endregion

        /// <summary>
        /// Инициализация контрола браузера
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            // checkAllows runs before the grid's Init because it may turn readOnly_ on, and
            // readOnly_ is passed into Init.
            checkAllows();
            // The layout file depends on the document mode, so each mode keeps its own grid
            // layout. For example, PathLayouts "D:\Layouts" and Mode Edit give
            // "D:\Layouts\PRIVONEX.RALDEVIK_TABLE_DEPENDEDTabControl_Edit_.xml". A separator
            // is added only when the path does not already end with one.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_DEPENDEDTabControl_" + documentControl_.Mode + "_"  + ".xml" : manager_.SessionInfo.PathLayouts + @"\" + "PRIVONEX.RALDEVIK_TABLE_DEPENDEDTabControl_" +  documentControl_.Mode + "_" + ".xml";

            RALDEVIK_TABLE_DEPENDEDControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));

            RALDEVIK_TABLE_DEPENDEDControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_,true);

            // Цепляем событие выбора компонента
            (RALDEVIK_TABLE_DEPENDEDControl as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);            
            RALDEVIK_TABLE_DEPENDEDControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartAdd);
            RALDEVIK_TABLE_DEPENDEDControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartEdit);
            RALDEVIK_TABLE_DEPENDEDControl.OnExternalStartView += new RowEventHandler(RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartView);

            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            RALDEVIK_TABLE_DEPENDEDControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            // As for the grid, rights are checked first so the editor's Init receives the
            // resulting readOnly_.
            checkAllows();

            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            // Цепляем событие выбора компонента
            (RALDEVIK_TABLE_DEPENDEDRowControl_onTab as IActiveItem).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnLanguageChanged);
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnClose += new EventHandler(RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnClose);
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnAfterSave);

            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // From now on, later rows go through ChangeTabControls instead of rebuilding the
            // editor and subscribing its events again.
            tabControlsInited_ = true;
            OnEnd_Loading();
        }
        private void ChangeTabControls(IRow row)
        {
            // The editor gets the new row together with the current ReadOnly state, and the tab
            // page holding it is selected.
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = tabPageRALDEVIK_TABLE_DEPENDEDControl;
        }
        /// <summary>
        /// Looks up the document's edit rights for this collection once and caches them; later
        /// calls reuse the cache. Rights can only make the control read-only: if readOnly_ is
        /// already true it stays true, otherwise it becomes the inverse of AllowEdit. Returns true
        /// when rights were found; with no document control or no entry, currentAllows stays null
        /// and the lookup is tried again on the next call.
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

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #region LocalizableControlBase members
        private LocalizeParameters localizeParameters_in = null;
        private bool components_created = false;
        /// <summary>
        /// Parameters are always stored, but applied at once only when the controls exist;
        /// otherwise FDInitializeComponents applies them after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize(); 
        }
        private void laterDoLocalize()
        {
            // Resources come from the RALDEVIK_TABLE_DEPENDEDControlTab type; the grid, the tab
            // page caption and the row editor are localized with the stored parameters.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));

            (RALDEVIK_TABLE_DEPENDEDControl as global::BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters_in);
            
            resources.ApplyResources(this.tabPageRALDEVIK_TABLE_DEPENDEDControl, "tabPageRALDEVIK_TABLE_DEPENDEDControl");
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Localize(localizeParameters_in);
        }
        #endregion
        
        private void RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {   
            // is_new marks an add, so the next save is reported through FinishAdd. The editor is
            // built on first use and reused afterwards; then the grid is hidden and the editor tab
            // is shown and focused.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            RALDEVIK_TABLE_DEPENDEDControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Focus();
        }
        private void RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            // Same swap as for an add, but a save is reported through FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            RALDEVIK_TABLE_DEPENDEDControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Focus();
        }
        private void RALDEVIK_TABLE_DEPENDEDControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            // Flags are set exactly as for an edit, so a save from this session also goes to
            // FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            RALDEVIK_TABLE_DEPENDEDControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Focus();
        }
        private void RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // is_new is cleared after the first FinishAdd, so further saves of the same row in
            // this session go to FinishEdit.
            if (is_new)
            {
                RALDEVIK_TABLE_DEPENDEDControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else RALDEVIK_TABLE_DEPENDEDControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }
        private void RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing the editor resets the session state and swaps back to the grid.
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageRALDEVIK_TABLE_DEPENDEDControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading ends there is nothing to check, so leaving the page is allowed.
            if (!loaded_) return;
            // If the editor refuses to give up its row, cancelling the Validating event keeps
            // focus on the tab page.
            if (!RALDEVIK_TABLE_DEPENDEDRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }
        
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The base class takes the collection first, then the grid is rebound; any open editor
            // tab is hidden and the grid shown.
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_TABLE_DEPENDEDControl.ChangeRowCollection(rowCollection);

            RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
	        tabControlMain.Visible = false;
        }
        public override void ChangeRow(IRow row)
        {
            // Changing the row also returns to the grid view and hides the editor tab.
            base.ChangeRow(row);

            RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
            tabControlMain.Visible = false;
        }
        void RALDEVIK_TABLE_DEPENDEDRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            // Language changes raised by the row editor are forwarded to this control's listeners.
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
