/*
 * Hosts a list control for an STDMessageFiles row collection and swaps it with a tabbed single-row
 * editor. The list (STDMessageFilesControl) is shown first. When it raises an external add, edit
 * or view event, the editor on the tab page is set up on first use, or switched to the new row,
 * and the list is hidden while the tab control is shown. Saving in the editor reports back to the
 * list through FinishAdd or FinishEdit, and closing it brings the list back. Loading runs either
 * on the calling thread or from a BackgroundWorker that hands the work to the UI thread, and
 * localization requested before the child controls exist is stored and applied once they are
 * created.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.STDMessage;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
    /// <summary>
    /// Управление документом STDMessage из набора STDMessageFiles: тип коллекции STDMessageFiles
    /// </summary>
    public partial class STDMessageFilesControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public STDMessageFilesControlTab() : this(null, null) { }

        /// <summary>
        /// Created only by the first asynchronous ShowData call; while it is non-null, later
        /// asynchronous calls do not start another load.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set by InitTabControls, so later add, edit or view events only switch rows through
        /// ChangeTabControls instead of initializing the editor and subscribing its events again.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Row most recently handed to the editor by an add, edit or view event; cleared when the
        /// editor closes.
        /// </summary>
        BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Guards FDInitializeComponents so that InitializeComponent and the language-changed
        /// subscriptions run once per instance.
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Last parameters given to doLocalize, kept so that localization asked for before the
        /// child controls exist can be applied after they are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null; 
        
        /// <summary>
        /// Set by OnEnd_Loading; while it is true, ShowData only switches back to the list, and
        /// tab-page validation is active.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Cached result of the lookup in checkAllows; once it is found, later calls return without
        /// searching again.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        public STDMessageFilesControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // In design mode or without an object manager, only the designer layout is built;
            // otherwise the runtime path also localizes the controls and wires language events.
            if (DesignMode || GUIObjectManager_ == null)
            {
                InitializeComponent();
            }
            else
            {
                FDInitializeComponents();
            }
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("STDMessageFilesControlTab - controls created");
                InitializeComponent();
                // отложенная локализация
                if (localizeParameters_in != null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                STDMessageFilesControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDMessageFilesRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        /// <summary>
        /// Re-raises a child control's language change as this control's own event.
        /// </summary>
        void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }


        /// <summary>
        /// неограниченный показ данных из соответствующей коллекции строк.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// неограниченный показ данных из соответствующей коллекции строк.
        /// </summary>
        /// <param name="synchronized">true - ожидать окончания загрузки</param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, the data is already bound, so this only returns to the list view and
            // hides any open editor.
            if (loaded_)
            {
                STDMessageFilesControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }
            // The synchronous path builds and fills the controls on the calling thread before
            // returning.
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

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A BackgroundWorker thread does not inherit the interface culture, so it is set here.
            // Controls are created, localized and filled on the UI thread through Invoke.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // When the handle belongs to another thread, Invoke runs InitFDControls on the UI
            // thread and blocks the worker until it finishes.
            if (InvokeRequired)
                Invoke(new MethodInvoker(InitFDControls));
            else
                InitFDControls();
        }

        // обработчик события - конец выполнения
        public delegate void OnEndHandler();

        /// <summary>
        /// When called off the UI thread, it re-enters itself through Invoke, so loaded_ and the
        /// visibility change are set on the UI thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            // вызов делегата в случае асинхронного выполнения
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
                return;
            }

            STDMessageFilesRowControl_onTab.Visible = true;
            loaded_ = true;
            Refresh();
            // The control announces itself as the active item only when it holds focus.
            if (Focused)
                Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }


        /// <summary>
        /// The order matters: the components must exist and checkAllows must run, which may force
        /// readOnly_ to true, before Init receives readOnly_.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // If PathLayouts is L or L\ and Mode renders as M, both branches give
            // L\STDMessage.STDMessageFilesTabControl_M_.xml, so no separator is doubled or left
            // out.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + @"STDMessage.STDMessageFilesTabControl_" + documentControl_.Mode + "_.xml"
                :
                manager_.SessionInfo.PathLayouts + @"\STDMessage.STDMessageFilesTabControl_" + documentControl_.Mode + "_.xml";
            STDMessageFilesControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDMessageFilesControlTab));
            STDMessageFilesControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)STDMessageFilesControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            STDMessageFilesControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMessageFilesControl_OnExternalStartAdd);
            STDMessageFilesControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMessageFilesControl_OnExternalStartEdit);
            STDMessageFilesControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMessageFilesControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            STDMessageFilesControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }


        /// <summary>
        /// Runs only for the first add, edit or view event; it binds the editor to the row and
        /// subscribes its events once, and later rows go through ChangeTabControls.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            STDMessageFilesRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDMessageFilesControlTab));
            STDMessageFilesRowControl_onTab.ParentRowCollectionControl = this;
            STDMessageFilesRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)STDMessageFilesRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            STDMessageFilesRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDMessageFilesRowControl_onTab_OnLanguageChanged);
            STDMessageFilesRowControl_onTab.OnClose += new EventHandler(STDMessageFilesRowControl_onTab_OnClose);
            STDMessageFilesRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDMessageFilesRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            // This also marks the control as loaded and refreshes it, as the list path does.
            OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Passes the current ReadOnly value and brings the editor's page to the front.
            STDMessageFilesRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDMessageFilesControl;
        }

        /// <summary>
        /// readOnly_ is only ever tightened: a read-only control stays read-only, and an editable
        /// one becomes read-only when the collection's access forbids editing. The return value
        /// tells whether an access entry was found.
        /// </summary>
        private bool checkAllows()
        {
            if  (currentAllows == null)
            {
                if (documentControl_ != null && 
                    documentControl_.AllowedCollections.ContainsKey(typeName_))
                {
                    currentAllows =
                        documentControl_.AllowedCollections[rowCollection_.TypeName];
                    if (!readOnly_)
                    {
                        readOnly_ = !currentAllows.AllowEdit;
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
        /// Stores the parameters and applies them now only if the controls exist; otherwise
        /// FDInitializeComponents applies them right after creating the controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Relies on components_created and on localizeParameters_in having been set by doLocalize.
        /// </summary>
        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(STDMessageFilesControlTab));
            STDMessageFilesControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageSTDMessageFilesControl, "tabPageSTDMessageFilesControl");
            STDMessageFilesRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Setting is_new makes the next save from the editor complete the add in the list through
        /// FinishAdd.
        /// </summary>
        void STDMessageFilesControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {

            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            STDMessageFilesControl.Visible = false;
            tabControlMain.Visible = true;
            STDMessageFilesRowControl_onTab.Focus();
        }

        void STDMessageFilesControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {

            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            STDMessageFilesControl.Visible = false;
            tabControlMain.Visible = true;
            STDMessageFilesRowControl_onTab.Focus();
        }

        /// <summary>
        /// It sets the same flags as edit, so a save made from a view goes through FinishEdit.
        /// </summary>
        void STDMessageFilesControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {

            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            STDMessageFilesControl.Visible = false;
            tabControlMain.Visible = true;
            STDMessageFilesRowControl_onTab.Focus();
        }

        /// <summary>
        /// The first save of a new row finishes the add and clears is_new, so any later save of
        /// that row goes through FinishEdit.
        /// </summary>
        void STDMessageFilesRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                STDMessageFilesControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                STDMessageFilesControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing the editor resets the add and edit state and shows the list again.
        /// </summary>
        void STDMessageFilesRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            STDMessageFilesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading, validation always passes; afterwards, leaving the editor page is
        /// cancelled whenever the editor's CanChangeRow returns false.
        /// </summary>
        void tabPageSTDMessageFilesControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;
            if (!STDMessageFilesRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Set by the external add, edit and view handlers and cleared on close; is_new decides
        /// whether a save finishes an add or an edit.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        /// <summary>
        /// Изменение коллекции
        /// </summary>
        /// <param name="rowCollection">новая коллекция строк</param>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // The list is rebound to the new collection and the view returns to the list.
            base.ChangeRowCollection(rowCollection);
            STDMessageFilesControl.ChangeRowCollection(rowCollection);
            STDMessageFilesControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Смена строки документа. Вызывается из контролей верхнего уровня
        /// </summary>
        /// <param name="row">новая строка документа</param>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // A row change from a higher-level control always brings back the list view.
            base.ChangeRow(row);
            STDMessageFilesControl.Visible = true;
            tabControlMain.Visible = false;
        }


        /// <summary>
        /// Forwards the editor's language change as this control's own event.
        /// </summary>
        void STDMessageFilesRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

    }
}
