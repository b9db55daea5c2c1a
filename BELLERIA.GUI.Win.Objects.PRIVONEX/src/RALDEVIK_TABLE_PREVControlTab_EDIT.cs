/*
 * Hosts a list of RALDEVIK_TABLE_PREV rows and a tabbed row editor in the same space, and toggles
 * which of the two is visible. ShowData builds and binds the list, either directly or after a
 * BackgroundWorker has set the thread culture, and OnEnd_Loading then marks the control loaded.
 * When the list requests an external add, edit or view, the editor page is initialised or rebound
 * to that row, and the tab control replaces the list; closing the editor brings the list back. The
 * three child collection pages are bound to the opened row's collections only when entered, and
 * stay disabled while that row is still new. Language changes and item selection from every child
 * control are re-raised through this control's own events, and localization requested before the
 * children exist is stored and replayed once they are created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Constants;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Контрол RALDEVIK_TABLE_PREVControlTab_EDIT
    /// </summary>
    public class RALDEVIK_TABLE_PREVControlTab_EDIT : RowCollectionControlBase
    {
        
        /// <summary>
        /// Row list shown by default; it is hidden whenever the tab control is shown and made
        /// visible again on close, ShowData, ChangeRow or ChangeRowCollection.
        /// </summary>
        private RALDEVIK_TABLE_PREVControlOnTab RALDEVIK_TABLE_PREVControl;
        
        /// <summary>
        /// Tabbed editor; starts hidden and is shown only while a row opened from the list is being
        /// added, edited or viewed.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlMain;
        
        private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_PREVControl;
        
        /// <summary>
        /// Editor for the opened row, placed on the first tab page; its OnAfterSave and OnClose
        /// events drive the add/edit completion and the return to the list.
        /// </summary>
        private RALDEVIK_TABLE_PREVRowControl_EDIT RALDEVIK_TABLE_PREVRowControl_onTab;
        
        private System.Windows.Forms.TabPage tabPageRALDEVIK_ROW_PREV;
        
        private RALDEVIK_ROW_PREVControlTab_EDIT RALDEVIK_ROW_PREVControl_onTab;
        
        private System.Windows.Forms.TabPage tabPageRALDEVIK_HEADER_PREV;
        
        private RALDEVIK_HEADER_PREVControlTab_EDIT RALDEVIK_HEADER_PREVControl_onTab;
        
        private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_DEPENDED;
        
        private RALDEVIK_TABLE_DEPENDEDControlTab_EDIT RALDEVIK_TABLE_DEPENDEDControl_onTab;
        
        /// <summary>
        /// Конструктор контрола RALDEVIK_TABLE_PREVControlTab_EDIT
        /// </summary>
        public RALDEVIK_TABLE_PREVControlTab_EDIT() : 
                this(null, null)
        {
        }
        
        /// <summary>
        /// Конструктор контрола RALDEVIK_TABLE_PREVControlTab_EDIT
        /// </summary>
        /// <param name="guiObjectManager">IGUIObjectManager</param>
        /// <param name="documentControl">IDocumentControl</param>
        public RALDEVIK_TABLE_PREVControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (!this.DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
            return;
        }
        
        /// <summary>
        /// Created by the first asynchronous ShowData call and kept afterwards, so later
        /// asynchronous calls do not start another worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        
        /// <summary>
        /// Becomes true after the first InitTabControls; from then on, opening a row only rebinds
        /// the editor through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        
        /// <summary>
        /// Row currently open in the editor; the child tab pages bind their collections to it on
        /// Enter, and OnClose resets it to null.
        /// </summary>
        private IRow last_row = null;
        
        /// <summary>
        /// Guards FDInitializeComponents, so child controls are created and language-change
        /// handlers are attached only once.
        /// </summary>
        private bool components_created = false;
        
        /// <summary>
        /// Last parameters passed to doLocalize; kept so that they can be applied by
        /// laterDoLocalize once the child controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        
        /// <summary>
        /// Per-page flags: each is set when its child page is first initialised, and is checked
        /// together with the child's Initialized property to choose between Init and Change.
        /// </summary>
        private bool RALDEVIK_ROW_PREVTabInited = false;
        
        private bool RALDEVIK_HEADER_PREVTabInited = false;
        
        private bool RALDEVIK_TABLE_DEPENDEDTabInited = false;
        
        /// <summary>
        /// Set by OnEnd_Loading; before that, ShowData initialises instead of redisplaying, and the
        /// editor page's Validating handler does not block tab changes.
        /// </summary>
        private bool loaded_ = false;
        
        /// <summary>
        /// Permissions for this collection type, read once from the document control by checkAllows
        /// and then cached.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        
        /// <summary>
        /// True from an external add until the first save of that row; it decides whether a save
        /// ends with FinishAdd or FinishEdit.
        /// </summary>
        private bool is_new = false;
        
        private bool is_edit = false;
        
        /// <summary>
        /// Container disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Signature used to re-invoke OnEnd_Loading on the UI thread through Control.Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Инициализация компонентов интерфейса и передача ссылок на необходимые объекты
        /// 
        /// </summary>
        private void FDInitializeComponents()
        {
            // Runs once; later calls from InitFDControls and InitTabControls return without doing
            // anything.
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_TABLE_PREVControlTab_EDIT - controls created");
                // The designer components may already exist, so they are built only when the tab
                // control is still missing.
                if (tabControlMain == null)
                    InitializeComponent();
                // Applies localization that was requested through doLocalize before the child
                // controls existed.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Each of the five child controls forwards its language change to this control's
                // subscribers through Control_OnLanguageChanged.
                RALDEVIK_TABLE_PREVControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);                                                                                                                               
                RALDEVIK_TABLE_PREVRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);                                                                                                                             
                RALDEVIK_ROW_PREVControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);                                                                                                                                     
                RALDEVIK_HEADER_PREVControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);                                                                                                                                   
                RALDEVIK_TABLE_DEPENDEDControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);                                                                                                                                 
                // Set only after all handlers are attached, so a repeated call cannot attach them
                // twice.
                components_created = true;
            }
            return;
        }
        
        /// <summary>
        /// Re-raises a child's language change as this control's own event, keeping the original
        /// sender.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
            return;
        }
        
        #region public properties
        
        /// <summary>
        /// Gets a value indicating whether the control has been completely loaded.
        /// 
        ///             Определяет, инициализирован ли контрол полностью.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        #endregion public methods
        
        #region public methods
        
        /// <summary>
        /// Отображение данных в контроле
        ///             вызывает ShowData(true)
        /// 
        /// </summary>
        public void ShowData()
        {
            // The parameterless overload always initialises synchronously on the calling thread.
            ShowData(true);
            return;
        }
        
        /// <summary>
        /// Синхронное или асинхронное отображение данных в контроле
        /// </summary>
        /// <param name="synchronized">Если true, то отображение данных выполняется синхронно, иначе - асинхронно</param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, showing data only returns to the list view, hiding any open editor,
            // without rebinding anything.
            if (this.loaded_)
            {
                RALDEVIK_TABLE_PREVControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A second asynchronous call while the worker field is set does nothing, even
                // after the worker has completed.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerCompleted += init_worker_RunWorkerCompleted;
                    init_worker.RunWorkerAsync();
                }
            }
            return;
        }
        
        /// <summary>
        /// Prepares the worker thread's culture. InitFDControls runs afterwards on the UI thread
        /// from init_worker_RunWorkerCompleted.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // убираем конфликты старых и новых потоков, меняем культуру на ту, в которой работает остальное API, чтобы избежать
            // блокировок потоков при использовании системных вызовов старой культуры
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            // Only the worker thread's cultures change here; no control is touched on this thread,
            // and the actual initialisation waits for RunWorkerCompleted.
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            return;
        }
        
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the worker was started from the UI thread, BackgroundWorker raises this event
            // on that thread, so InitFDControls can create and bind controls here.
            InitFDControls();
            return;
        }
        
        private void OnEnd_Loading()
        {
            // OnEnd_Loading can be reached off the UI thread, so it re-invokes itself
            // synchronously on the owning thread before touching any control.
            if (this.InvokeRequired)
            {
                OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
                this.Invoke(handler);
            }
            else
            {
                // Makes the row editor visible, marks the control as loaded and repaints; if this
                // control has focus, it also announces itself as the active row collection
                // control.
                RALDEVIK_TABLE_PREVRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
            return;
        }
        #endregion public methods
        #region internal methods
        
        /// <summary>
        /// Init controls on form
        /// </summary>
        private void InitFDControls()
        {
            // Ensures the child controls exist even when ShowData is reached without the normal
            // constructor path.
            FDInitializeComponents();
            // Must run before Init below, because it may switch readOnly_ to true when the
            // document does not allow editing this collection.
            checkAllows();
            // Layout file path under the session's layout folder, with a backslash added only when
            // the folder lacks one. For example, folder "C:\L" with mode M gives
            // "C:\L\PRIVONEX.RALDEVIK_TABLE_PREVTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? 
                manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_PREVTabControl_" + documentControl_.Mode + "_" + ".xml" :
                 manager_.SessionInfo.PathLayouts + @"\" + "PRIVONEX.RALDEVIK_TABLE_PREVTabControl_" + documentControl_.Mode + "_" + ".xml";
            // Resources come from the RALDEVIK_TABLE_PREVControlTab type, not from this _EDIT
            // type, so captions are shared with that control.
            RALDEVIK_TABLE_PREVControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            // Binds the list to this control's row collection, document and read-only state; the
            // final true is passed on to the list control.
            RALDEVIK_TABLE_PREVControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)RALDEVIK_TABLE_PREVControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // The list has ExternalRowEditor set in the designer, so add, edit and view requests
            // are raised as these events and handled by the tabbed editor here.
            RALDEVIK_TABLE_PREVControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartAdd);
            RALDEVIK_TABLE_PREVControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartEdit);
            RALDEVIK_TABLE_PREVControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartView);
            ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(
                System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            // The list shows its data before OnEnd_Loading, so loaded_ becomes true only after the
            // list is populated.
            RALDEVIK_TABLE_PREVControl.ShowData();
            // OnEnd_Loading runs while holding a lock on this control instance.
            lock (this) {OnEnd_Loading();}
            return;
        }
        
        private void InitTabControls(IRow row)
        {
	        // Called on the first external add, edit or view; later openings use ChangeTabControls
	        // instead.
	        FDInitializeComponents();
            checkAllows();
            RALDEVIK_TABLE_PREVRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            // The editor receives this control as its parent collection control, along with the
            // opened row and the shared collection.
            RALDEVIK_TABLE_PREVRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_TABLE_PREVRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)RALDEVIK_TABLE_PREVRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_TABLE_PREVRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_TABLE_PREVRowControl_onTab_OnLanguageChanged);
            // Closing the editor returns to the list, and saving completes the add or edit on the
            // list through the handlers below.
            RALDEVIK_TABLE_PREVRowControl_onTab.OnClose += new EventHandler(RALDEVIK_TABLE_PREVRowControl_onTab_OnClose);
            RALDEVIK_TABLE_PREVRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_TABLE_PREVRowControl_onTab_OnAfterSave);
            ((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(
                System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            // Set before OnEnd_Loading, so a nested call that opens a row again goes through
            // ChangeTabControls.
            tabControlsInited_ = true;
            OnEnd_Loading();
            return;
        }
        
        /// <summary>
        /// Init RALDEVIK_ROW_PREV
        /// </summary>
        private void InitRALDEVIK_ROW_PREVTab(IRow row)
        {
	        // Each child page keeps its own layout file per document mode, built with the same
	        // rule as the list layout: a folder already ending in a backslash, such as "C:\L\"
	        // with mode M, gives "C:\L\PRIVONEX.RALDEVIK_ROW_PREVOnTab_M_.xml".
	        RALDEVIK_ROW_PREVControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? 
                (manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_ROW_PREVOnTab_" + documentControl_.Mode + "_" + ".xml") :
                 (manager_.SessionInfo.PathLayouts + @"\" + "PRIVONEX.RALDEVIK_ROW_PREVOnTab_" + documentControl_.Mode + "_" + ".xml");
	        // TypeName identifies the child collection, and resources are taken from the child's
	        // non-_EDIT tab type.
	        RALDEVIK_ROW_PREVControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
	        RALDEVIK_ROW_PREVControl_onTab.TypeName = "RALDEVIK_ROW_PREV";
	        // The cast assumes the opened row is a RALDEVIK_TABLE_PREV; any other row type
	        // throws InvalidCastException.
	        RALDEVIK_ROW_PREVControl_onTab.Init(guiManager_, ((RALDEVIK_TABLE_PREV)row).RALDEVIK_ROW_PREVCollection, documentControl_, this.readOnly_, immediatelySave_);
	        ((BELLERIA.GUI.Win.IActiveItem)this.RALDEVIK_ROW_PREVControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            // Child rows can be edited only for a saved parent. For a new synthetic row, the
            // localized row for the empty culture decides instead: if that row is already saved,
            // the page is enabled even though the synthetic row itself is new.
            if (row.IsNew && row.IsSynthetic) {IRow localizedRow = row.GetLocalized(String.Empty); tabPageRALDEVIK_ROW_PREV.Enabled = !localizedRow.IsNew;}
	        else tabPageRALDEVIK_ROW_PREV.Enabled = !row.IsNew;
	        // Lets later Enter events on this page rebind it through ChangeRALDEVIK_ROW_PREVTab
	        // instead of initialising it again.
	        RALDEVIK_ROW_PREVTabInited = true;
	        return;
        }
        
        /// <summary>
        /// Change RALDEVIK_ROW_PREV
        /// </summary>
        private void ChangeRALDEVIK_ROW_PREVTab(IRow row)
        {
            // Rebinds the already initialised child control to the collection of the newly opened
            // row, then recomputes whether the page is enabled using the same rule as Init.
            RALDEVIK_ROW_PREVControl_onTab.ChangeRowCollection(((RALDEVIK_TABLE_PREV)row).RALDEVIK_ROW_PREVCollection);
            if (row.IsNew && row.IsSynthetic) {IRow localizedRow = row.GetLocalized(String.Empty); tabPageRALDEVIK_ROW_PREV.Enabled = !localizedRow.IsNew;}
            else tabPageRALDEVIK_ROW_PREV.Enabled = !row.IsNew;
            return;
        }
        
        /// <summary>
        /// Init RALDEVIK_HEADER_PREV
        /// </summary>
        private void InitRALDEVIK_HEADER_PREVTab(IRow row)
        {
	        // Header child page: its own layout file, resources and TypeName, bound to the opened
	        // row's header collection and enabled only under the saved-parent rule.
	        RALDEVIK_HEADER_PREVControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? 
                (manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_HEADER_PREVOnTab_" + documentControl_.Mode + "_" + ".xml") :
                 (manager_.SessionInfo.PathLayouts + @"\" + "PRIVONEX.RALDEVIK_HEADER_PREVOnTab_" + documentControl_.Mode + "_" + ".xml");
	        RALDEVIK_HEADER_PREVControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
	        RALDEVIK_HEADER_PREVControl_onTab.TypeName = "RALDEVIK_HEADER_PREV";
	        RALDEVIK_HEADER_PREVControl_onTab.Init(guiManager_, ((RALDEVIK_TABLE_PREV)row).RALDEVIK_HEADER_PREVCollection, documentControl_, this.readOnly_, immediatelySave_);
	        ((BELLERIA.GUI.Win.IActiveItem)this.RALDEVIK_HEADER_PREVControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            if (row.IsNew && row.IsSynthetic) {IRow localizedRow = row.GetLocalized(String.Empty); tabPageRALDEVIK_HEADER_PREV.Enabled = !localizedRow.IsNew;}
	        else tabPageRALDEVIK_HEADER_PREV.Enabled = !row.IsNew;
	        RALDEVIK_HEADER_PREVTabInited = true;
	        return;
        }
        
        /// <summary>
        /// Change RALDEVIK_HEADER_PREV
        /// </summary>
        private void ChangeRALDEVIK_HEADER_PREVTab(IRow row)
        {
            // Switches the header control to the new row's header collection without
            // re-initialising it.
            RALDEVIK_HEADER_PREVControl_onTab.ChangeRowCollection(((RALDEVIK_TABLE_PREV)row).RALDEVIK_HEADER_PREVCollection);
            if (row.IsNew && row.IsSynthetic) {IRow localizedRow = row.GetLocalized(String.Empty); tabPageRALDEVIK_HEADER_PREV.Enabled = !localizedRow.IsNew;}
            else tabPageRALDEVIK_HEADER_PREV.Enabled = !row.IsNew;
            return;
        }
        
        /// <summary>
        /// Init RALDEVIK_TABLE_DEPENDED
        /// </summary>
        private void InitRALDEVIK_TABLE_DEPENDEDTab(IRow row)
        {
	        // Dependent-table child page, built the same way as the other two; the cast to
	        // RALDEVIK_TABLE_PREV again fails for any other row type.
	        RALDEVIK_TABLE_DEPENDEDControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? 
                (manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_DEPENDEDOnTab_" + documentControl_.Mode + "_" + ".xml") :
                 (manager_.SessionInfo.PathLayouts + @"\" + "PRIVONEX.RALDEVIK_TABLE_DEPENDEDOnTab_" + documentControl_.Mode + "_" + ".xml");
	        RALDEVIK_TABLE_DEPENDEDControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));
	        RALDEVIK_TABLE_DEPENDEDControl_onTab.TypeName = "RALDEVIK_TABLE_DEPENDED";
	        RALDEVIK_TABLE_DEPENDEDControl_onTab.Init(guiManager_, ((RALDEVIK_TABLE_PREV)row).RALDEVIK_TABLE_DEPENDEDCollection, documentControl_, this.readOnly_, immediatelySave_);
	        ((BELLERIA.GUI.Win.IActiveItem)this.RALDEVIK_TABLE_DEPENDEDControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            if (row.IsNew && row.IsSynthetic) {IRow localizedRow = row.GetLocalized(String.Empty); tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !localizedRow.IsNew;}
	        else tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !row.IsNew;
	        RALDEVIK_TABLE_DEPENDEDTabInited = true;
	        return;
        }
        
        /// <summary>
        /// Change RALDEVIK_TABLE_DEPENDED
        /// </summary>
        private void ChangeRALDEVIK_TABLE_DEPENDEDTab(IRow row)
        {
            // Switches the dependent-table control to the new row's collection and recomputes the
            // page's enabled state.
            RALDEVIK_TABLE_DEPENDEDControl_onTab.ChangeRowCollection(((RALDEVIK_TABLE_PREV)row).RALDEVIK_TABLE_DEPENDEDCollection);
            if (row.IsNew && row.IsSynthetic) {IRow localizedRow = row.GetLocalized(String.Empty); tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !localizedRow.IsNew;}
            else tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !row.IsNew;
            return;
        }
        
        private void ChangeTabControls(IRow row)
        {
            // Rebinds the editor to the new row using the current ReadOnly value, then selects the
            // first page, so the editor, not a child page left over from the last row, is shown
            // first.
            RALDEVIK_TABLE_PREVRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_TABLE_PREVControl;
            return;
        }
        #endregion internal methods
        /// <summary>
        /// Returns whether permissions exist for typeName_. Once found, they are cached and never
        /// read again. readOnly_ can only change from false to true here; a read-only control never
        /// becomes editable. With no document control, or no entry for the type, nothing changes
        /// and the method returns false.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[typeName_];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true; else return false;
        }
        
        /// <summary>
        /// Forwards item selection from the list, the editor and the child pages as this control's
        /// own selection event.
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
            return;
        }
        /// <summary>
        /// Localization is always stored; it is applied at once only when the child controls exist,
        /// otherwise FDInitializeComponents applies it after creating them.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
        
        private void laterDoLocalize()
        {
            // Localizes each child control and then applies resource captions to the tab pages;
            // the editor page has no resource entry of its own.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            RALDEVIK_TABLE_PREVControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageRALDEVIK_TABLE_PREVControl, "tabPageRALDEVIK_TABLE_PREVControl");
            RALDEVIK_TABLE_PREVRowControl_onTab.Localize(localizeParameters_in);

            RALDEVIK_ROW_PREVControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageRALDEVIK_ROW_PREV, "tabPageRALDEVIK_ROW_PREV");

            RALDEVIK_HEADER_PREVControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageRALDEVIK_HEADER_PREV, "tabPageRALDEVIK_HEADER_PREV");

            RALDEVIK_TABLE_DEPENDEDControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageRALDEVIK_TABLE_DEPENDED, "tabPageRALDEVIK_TABLE_DEPENDED");

            return;
        }
        
        /// <summary>
        /// Starts adding a row: it is remembered as new, so the first save calls FinishAdd. The
        /// editor is built or rebound, and then the tab control replaces the list and takes focus.
        /// </summary>
        private void RALDEVIK_TABLE_PREVControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            // The first opening builds the editor with InitTabControls, and later ones only rebind
            // it.
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            this.RALDEVIK_TABLE_PREVControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Focus();
        }
        
        /// <summary>
        /// Starts editing an existing row; since is_new is false, saves end with FinishEdit and the
        /// list stays hidden until the editor closes.
        /// </summary>
        private void RALDEVIK_TABLE_PREVControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            this.RALDEVIK_TABLE_PREVControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Focus();
        }
        
        /// <summary>
        /// Viewing sets the same flags as editing, so a save from a viewed row also ends with
        /// FinishEdit.
        /// </summary>
        private void RALDEVIK_TABLE_PREVControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            this.RALDEVIK_TABLE_PREVControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Focus();
        }
        
        /// <summary>
        /// After the first save of a new row, the parent exists, so all three child pages become
        /// enabled and the list finishes the add. Clearing is_new makes every later save of the
        /// same row a FinishEdit.
        /// </summary>
        private void RALDEVIK_TABLE_PREVRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                this.tabPageRALDEVIK_ROW_PREV.Enabled = true;
                this.tabPageRALDEVIK_HEADER_PREV.Enabled = true;
                this.tabPageRALDEVIK_TABLE_DEPENDED.Enabled = true;
                this.RALDEVIK_TABLE_PREVControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            } else
            {
                this.RALDEVIK_TABLE_PREVControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
            }
        }
        
        /// <summary>
        /// Clears the open-row state and swaps back to the list; the child controls keep their
        /// bindings until the next row is opened.
        /// </summary>
        private void RALDEVIK_TABLE_PREVRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            this.RALDEVIK_TABLE_PREVControl.Visible = true;
            this.tabControlMain.Visible = false;
        }
        
        /// <summary>
        /// Binds the page to last_row on every entry: the first time by Init, and later by
        /// rebinding to the collection of whichever row is open, followed by a refresh and focus.
        /// </summary>
        private void tabPageRALDEVIK_ROW_PREV_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_ROW_PREVTabInited && this.RALDEVIK_ROW_PREVControl_onTab.Initialized) ChangeRALDEVIK_ROW_PREVTab(last_row);
            else InitRALDEVIK_ROW_PREVTab(last_row);
            RALDEVIK_ROW_PREVControl_onTab.ShowData(true);
            RALDEVIK_ROW_PREVControl_onTab.Focus();
            return;
        }
        
        /// <summary>
        /// Same entry logic for the header page: Init the first time or when its control reports
        /// not initialised, otherwise rebind to last_row's header collection.
        /// </summary>
        private void tabPageRALDEVIK_HEADER_PREV_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_HEADER_PREVTabInited && this.RALDEVIK_HEADER_PREVControl_onTab.Initialized) ChangeRALDEVIK_HEADER_PREVTab(last_row);
            else InitRALDEVIK_HEADER_PREVTab(last_row);
            RALDEVIK_HEADER_PREVControl_onTab.ShowData(true);
            RALDEVIK_HEADER_PREVControl_onTab.Focus();
            return;
        }
        
        /// <summary>
        /// Same entry logic for the dependent-table page, always reloading its data with
        /// ShowData(true) after binding.
        /// </summary>
        private void tabPageRALDEVIK_TABLE_DEPENDED_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_TABLE_DEPENDEDTabInited && this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Initialized) ChangeRALDEVIK_TABLE_DEPENDEDTab(last_row);
            else InitRALDEVIK_TABLE_DEPENDEDTab(last_row);
            RALDEVIK_TABLE_DEPENDEDControl_onTab.ShowData(true);
            RALDEVIK_TABLE_DEPENDEDControl_onTab.Focus();
            return;
        }
        
        /// <summary>
        /// Before loading completes, leaving the editor page is never blocked; afterwards, the tab
        /// change is cancelled when the editor reports that it cannot leave the current row.
        /// </summary>
        private void tabPageRALDEVIK_TABLE_PREVControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;
            if (!this.RALDEVIK_TABLE_PREVRowControl_onTab.CanChangeRow())
            {
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// A click on the tab strip repeats the Enter logic for the selected child page, so
        /// selecting a page can bind and refresh it even without an Enter event; clicking the
        /// editor page does nothing here.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_ROW_PREV))
            {
                tabPageRALDEVIK_ROW_PREV_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_HEADER_PREV))
            {
                tabPageRALDEVIK_HEADER_PREV_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TABLE_DEPENDED))
            {
                tabPageRALDEVIK_TABLE_DEPENDED_Enter(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the new collection to the base and to the list, then returns to the list view; an
        /// open editor is simply hidden.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_TABLE_PREVControl.ChangeRowCollection(rowCollection);
            RALDEVIK_TABLE_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }
        
        /// <summary>
        /// Only the base is updated with the row; the view always returns to the list, hiding the
        /// editor.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_TABLE_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }
        
        /// <summary>
        /// Second forwarding handler attached to the editor's language change in InitTabControls,
        /// which re-raises it like Control_OnLanguageChanged.
        /// </summary>
        private void RALDEVIK_TABLE_PREVRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
            return;
        }
        
        /// <summary>
        /// Disposes the components container when disposing, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный в конструкторе компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab_EDIT));
            this.RALDEVIK_TABLE_PREVControl = new RALDEVIK_TABLE_PREVControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_TABLE_PREVControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_ROW_PREV = new System.Windows.Forms.TabPage();
            this.RALDEVIK_ROW_PREVControl_onTab = new RALDEVIK_ROW_PREVControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
            this.tabPageRALDEVIK_HEADER_PREV = new System.Windows.Forms.TabPage();
            this.RALDEVIK_HEADER_PREVControl_onTab = new RALDEVIK_HEADER_PREVControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
            this.tabPageRALDEVIK_TABLE_DEPENDED = new System.Windows.Forms.TabPage();
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab = new RALDEVIK_TABLE_DEPENDEDControlTab_EDIT(this.GUIObjectManager, this.DocumentControl);
            this.RALDEVIK_TABLE_PREVRowControl_onTab = new RALDEVIK_TABLE_PREVRowControl_EDIT(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageRALDEVIK_TABLE_PREVControl.SuspendLayout();
            this.tabPageRALDEVIK_ROW_PREV.SuspendLayout();
            this.tabPageRALDEVIK_HEADER_PREV.SuspendLayout();
            this.tabPageRALDEVIK_TABLE_DEPENDED.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_TABLE_PREVControl
            this.RALDEVIK_TABLE_PREVControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_PREVControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_TABLE_PREVControl.Name = "RALDEVIK_TABLE_PREVControl";
            this.RALDEVIK_TABLE_PREVControl.Visible = true;
            this.RALDEVIK_TABLE_PREVControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_PREVControl.TabIndex = 0;
            this.RALDEVIK_TABLE_PREVControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_PREVControl);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_ROW_PREV);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_HEADER_PREV);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_DEPENDED);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_TABLE_PREVControl
            this.tabPageRALDEVIK_TABLE_PREVControl.Controls.Add(this.RALDEVIK_TABLE_PREVRowControl_onTab);
            this.tabPageRALDEVIK_TABLE_PREVControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_PREVControl.Name = "tabPageRALDEVIK_TABLE_PREVControl";
            this.tabPageRALDEVIK_TABLE_PREVControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_PREVControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_PREVControl.TabIndex = 0;
            this.tabPageRALDEVIK_TABLE_PREVControl.Text = "tabPageRALDEVIK_TABLE_PREVControl";
            this.tabPageRALDEVIK_TABLE_PREVControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_PREVControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_TABLE_PREVControl_Validating);
            // 
            // tabPageRALDEVIK_ROW_PREV
            this.tabPageRALDEVIK_ROW_PREV.Controls.Add(this.RALDEVIK_ROW_PREVControl_onTab);
            this.tabPageRALDEVIK_ROW_PREV.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_ROW_PREV.Name = "tabPageRALDEVIK_ROW_PREV";
            this.tabPageRALDEVIK_ROW_PREV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_ROW_PREV.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_ROW_PREV.TabIndex = 1;
            this.tabPageRALDEVIK_ROW_PREV.Text = "tabPageRALDEVIK_ROW_PREV";
            this.tabPageRALDEVIK_ROW_PREV.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_ROW_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_ROW_PREV_Enter);
            // 
            // RALDEVIK_ROW_PREVControl_onTab
            this.RALDEVIK_ROW_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_ROW_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_ROW_PREVControl_onTab.Name = "RALDEVIK_ROW_PREVControl_onTab";
            this.RALDEVIK_ROW_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_ROW_PREVControl_onTab.TabIndex = 0;
            this.RALDEVIK_ROW_PREVControl_onTab.ExternalRowEditor = true;
            // 
            // tabPageRALDEVIK_HEADER_PREV
            this.tabPageRALDEVIK_HEADER_PREV.Controls.Add(this.RALDEVIK_HEADER_PREVControl_onTab);
            this.tabPageRALDEVIK_HEADER_PREV.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_HEADER_PREV.Name = "tabPageRALDEVIK_HEADER_PREV";
            this.tabPageRALDEVIK_HEADER_PREV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_HEADER_PREV.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_HEADER_PREV.TabIndex = 1;
            this.tabPageRALDEVIK_HEADER_PREV.Text = "tabPageRALDEVIK_HEADER_PREV";
            this.tabPageRALDEVIK_HEADER_PREV.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_HEADER_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_HEADER_PREV_Enter);
            // 
            // RALDEVIK_HEADER_PREVControl_onTab
            this.RALDEVIK_HEADER_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_HEADER_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_HEADER_PREVControl_onTab.Name = "RALDEVIK_HEADER_PREVControl_onTab";
            this.RALDEVIK_HEADER_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_HEADER_PREVControl_onTab.TabIndex = 0;
            this.RALDEVIK_HEADER_PREVControl_onTab.ExternalRowEditor = true;
            // 
            // tabPageRALDEVIK_TABLE_DEPENDED
            this.tabPageRALDEVIK_TABLE_DEPENDED.Controls.Add(this.RALDEVIK_TABLE_DEPENDEDControl_onTab);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Name = "tabPageRALDEVIK_TABLE_DEPENDED";
            this.tabPageRALDEVIK_TABLE_DEPENDED.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_DEPENDED.TabIndex = 1;
            this.tabPageRALDEVIK_TABLE_DEPENDED.Text = "tabPageRALDEVIK_TABLE_DEPENDED";
            this.tabPageRALDEVIK_TABLE_DEPENDED.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_DEPENDED.Enter += new System.EventHandler(this.tabPageRALDEVIK_TABLE_DEPENDED_Enter);
            // 
            // RALDEVIK_TABLE_DEPENDEDControl_onTab
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Name = "RALDEVIK_TABLE_DEPENDEDControl_onTab";
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.TabIndex = 0;
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.ExternalRowEditor = true;
            // 
            // RALDEVIK_TABLE_PREVRowControl_onTab
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Name = "RALDEVIK_TABLE_PREVRowControl_onTab";
            this.RALDEVIK_TABLE_PREVRowControl_onTab.ShowClose = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.ShowSave = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_PREVRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TABLE_PREVControlTab_EDIT
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_TABLE_PREVControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_TABLE_PREVControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_PREVControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_PREVControl.ResumeLayout(false);
            this.tabPageRALDEVIK_ROW_PREV.ResumeLayout(false);
            this.tabPageRALDEVIK_HEADER_PREV.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_DEPENDED.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
