/*
 * Shows a collection of FDRolesWorkPlace rows in a grid control. When the grid asks for an
 * external add, edit or view, the grid is swapped for a tab control: its first page holds a
 * single-row editor and its second page lists the chosen row's activity collection. ShowData
 * builds the grid either directly or through a BackgroundWorker that hands the work back to the UI
 * thread, and OnEnd_Loading then marks the control as loaded. The editor and activity pages are
 * built on first use and reused afterwards. last_row, is_new and is_edit carry the open row
 * between the start, save, close and activity handlers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.Common;
using BELLERIA.GUI;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.GUI.Win.Common;

using BELLERIA.Resources;
using BELLERIA.BLL.Objects.FDRoles;


namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    /// <summary>
    /// Отображение/редактирование коллекции объектов FDRolesWorkPlaceCollection
    /// на закладке
    /// </summary>
    public partial class FDRolesWorkPlaceControlTab : RowCollectionControlBase
    {
        #region Конструктор
        /// <summary>
        /// Конструктор
        /// </summary>
        public FDRolesWorkPlaceControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="guiObjectManager">менеджер управления объектами интерфейса</param>
        public FDRolesWorkPlaceControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both references are stored before any initialization, because InitFDControls and the
            // tab initializers later read the manager and document control from these fields.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // Child controls with the runtime wiring are built only outside the designer and only
            // when a manager was supplied. Otherwise only the designer layout is built, which is
            // the path the parameterless constructor takes.
            if (!this.DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();

        }

        /// <summary>
        /// FDInitializeComponents - BELLERIA-констрктор объекта управления. 
        /// Подготавливает все составные объекты.
        /// Вызывается только при работе в режиме Runtime
        /// </summary>
        private void FDInitializeComponents()
        {
            // The flag makes this method idempotent, so InitFDControls and InitTabControls can
            // call it again without creating the child controls twice.
            if (!components_created)
            {
                Debug.WriteLine("FDRolesWorkPlaceControlTab - controls created");

                InitializeComponent();

                // A doLocalize call that arrived before the child controls existed only stored its
                // parameters. They are replayed here now that the controls can receive them.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from each of the three child controls are forwarded as this
                // control's own OnLanguageChanged event.
                FDRolesWorkPlaceControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                FDRolesWorkPlaceRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                FDRolesWorkPlaceActivityControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        #endregion
        #region OnLanguageChanged
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion OnLanguageChanged

        #region BELLERIA
        /// <summary>
        /// Created on the first asynchronous ShowData call and never replaced, so later
        /// asynchronous calls do not start a second load.
        /// </summary>
        BackgroundWorker init_worker = null;

        #region Loaded
        /// <summary>
        /// Признак загрузки данных в контролы
        /// </summary>
        public bool Loaded
        {
            get
            {
                // Becomes true only in OnEnd_Loading, after the grid has been initialized and
                // shown.
                return loaded_;
            }
        }
        #endregion Loaded

        #region ShowData
        /// <summary>
        /// Старый интерфейс отображения - На Таб-страницу грузится только окно просмотра/редактрования StartPage
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Новый интерфейс отбражения - можно отображать все
        /// </summary>
        /// <param name="synchronized">признак синхронного отображения</param>
        public void ShowData(bool synchronized)
        {
            // After the first load, a repeated call only returns the view to the grid and hides
            // the editor tabs. It does not rebuild anything.
            if (loaded_)
            {
                FDRolesWorkPlaceControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }

            if (synchronized)
            {
                // The synchronous path runs the whole initialization on the calling thread, which
                // must therefore own the control.
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork +=
                        new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }
        #endregion ShowData

        #region init_worker
        /// <summary>
        /// Runs on a thread-pool thread, so the interface culture is set on this thread first.
        /// InitFDControls is then run through Invoke, which blocks until the UI thread has finished
        /// it.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // The controls are created and bound on the UI thread that owns them.
            if (InvokeRequired) Invoke(new MethodInvoker(InitFDControls)); else InitFDControls();
        }
        #endregion init_worker 

        #region OnEndHandler

        /// <summary>
        /// Событие закончила загрузка
        /// </summary>
        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            // When called off the UI thread, it re-invokes itself on the owning thread, so the
            // visibility change and the loaded_ flag are always set there.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d);
            }
            else
            {
                FDRolesWorkPlaceRowControl_onTab.Visible = true;

                // From here on, ShowData only toggles visibility, and the editor page's Validating
                // handler starts checking CanChangeRow.
                loaded_ = true;
                Refresh();
                // The item-select notification is raised only when this control has focus, so a
                // load finishing in the background does not steal the active item.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        #endregion OnEndHandler
        #endregion BELLERIA

        #region InitControls
        /// <summary>
        /// Синхронная инициализация 
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            // checkAllows may switch readOnly_ to true, so it must run before readOnly_ is passed
            // to the grid's Init below.
            checkAllows();

            // The layout file name is built from the session's layout folder and the document
            // mode, adding a backslash only if the folder lacks one. For example, folder "Layouts"
            // and mode M give "Layouts\FDRoles.FDRolesWorkPlaceTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "FDRoles.FDRolesWorkPlaceTabControl_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + @"\" + "FDRoles.FDRolesWorkPlaceTabControl_" + documentControl_.Mode + "_.xml";

            FDRolesWorkPlaceControl.InterfaceResourceSet =
                new ComponentResourceManager(typeof(FDRolesWorkPlaceControlTab));
            FDRolesWorkPlaceControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_,true);
            FDRolesWorkPlaceControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // These three handlers are what swap the grid for the editor tabs. They are subscribed
            // only here, so the swap works only after InitFDControls has run.
            FDRolesWorkPlaceControl.OnExternalStartAdd += new RowEventHandler(FDRolesWorkPlaceControl_OnExternalStartAdd);
            FDRolesWorkPlaceControl.OnExternalStartEdit += new RowEventHandler(FDRolesWorkPlaceControl_OnExternalStartEdit);
            FDRolesWorkPlaceControl.OnExternalStartView += new RowEventHandler(FDRolesWorkPlaceControl_OnExternalStartView);
            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            FDRolesWorkPlaceControl.ShowData();

            // On the asynchronous path this method already runs on the UI thread through Invoke,
            // so OnEnd_Loading does its work directly instead of re-invoking.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Инициализация табконтролов
        /// </summary>
        /// <param name="row">строка коллекции объекта</param>
        private void InitTabControls(IRow row)
        {
            // Called on the first external add, edit or view. Later requests go through
            // ChangeTabControls, guarded by tabControlsInited_.
            FDInitializeComponents();
            checkAllows();

            FDRolesWorkPlaceRowControl_onTab.InterfaceResourceSet =
                new ComponentResourceManager(typeof(FDRolesWorkPlaceControlTab));
            // Gives the row editor a reference back to this collection control.
            FDRolesWorkPlaceRowControl_onTab.ParentRowCollectionControl = this;
            FDRolesWorkPlaceRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FDRolesWorkPlaceRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FDRolesWorkPlaceRowControl_onTab.OnLanguageChanged += new LanguageChanged(FDRolesWorkPlaceRowControl_onTab_OnLanguageChanged);
            FDRolesWorkPlaceRowControl_onTab.OnClose += new System.EventHandler(FDRolesWorkPlaceRowControl_onTab_OnClose);
            FDRolesWorkPlaceRowControl_onTab.OnAfterSave += new RowEventHandler(FDRolesWorkPlaceRowControl_onTab_OnAfterSave);
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;

            // Marks the control as loaded again. This also makes the row editor visible.
            OnEnd_Loading();
        }

        /// <summary>
        /// Инициализация детейла
        /// </summary>
        /// <param name="row">строка коллекции объекта</param>
        private void InitFDRolesWorkPlaceActivityTab(IRow row)
        {
            // Uses the same folder-joining rule as the grid's settings file, but with the activity
            // prefix.
            FDRolesWorkPlaceActivityControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
            ? manager_.SessionInfo.PathLayouts + "FDRoles.FDRolesWorkPlaceActivityOnTab_" + documentControl_.Mode + "_.xml"
            : manager_.SessionInfo.PathLayouts + @"\" + "FDRoles.FDRolesWorkPlaceActivityOnTab_" + documentControl_.Mode + "_.xml";
            FDRolesWorkPlaceActivityControl_onTab.InterfaceResourceSet =
                new ComponentResourceManager(typeof(FDRolesWorkPlaceActivityControlTab));
            FDRolesWorkPlaceActivityControl_onTab.TypeName = "FDRolesWorkPlaceActivity";
            // The cast assumes every row in this collection is an FDRolesWorkPlace. The activity
            // grid edits that row's own child collection.
            FDRolesWorkPlaceActivityControl_onTab.Init(guiManager_,
                ((FDRolesWorkPlace)row).FDRolesWorkPlaceActivityCollection,
                documentControl_, readOnly_, immediatelySave_);
            FDRolesWorkPlaceActivityControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // Activity rows need a master row that is no longer new. For a new synthetic row, that
            // state is read from its localized counterpart, fetched with an empty culture name.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localizedRow = row.GetLocalized(String.Empty);
                tabPageFDRolesWorkPlaceActivity.Enabled = !localizedRow.IsNew;
            }
            else
                tabPageFDRolesWorkPlaceActivity.Enabled = !row.IsNew;

            // Together with the activity control's Initialized flag, this sends later page entries
            // to ChangeFDRolesWorkPlaceActivityTab instead.
            FDRolesWorkPlaceActivityTabInited = true;
        }

        /// <summary>
        /// Changee деталей
        /// </summary>
        /// <param name="row">строка коллекции объекта</param>
        private void ChangeFDRolesWorkPlaceActivityTab(IRow row)
        {
            // Repoints the existing activity grid at the new row's collection and applies the same
            // enable rule as the first initialization.
            FDRolesWorkPlaceActivityControl_onTab.ChangeRowCollection(((FDRolesWorkPlace)row).FDRolesWorkPlaceActivityCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localizedRow = row.GetLocalized(String.Empty);
                tabPageFDRolesWorkPlaceActivity.Enabled = !localizedRow.IsNew;
            }
            else
                tabPageFDRolesWorkPlaceActivity.Enabled = !row.IsNew;
        }

        private void ChangeTabControls(IRow row)
        {
            // Reuses the already-built editor for another row, with the current read-only state,
            // and always reopens on the editor page.
            FDRolesWorkPlaceRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageFDRolesWorkPlaceControl;
        }
        #endregion InitControls

        #region Проверка прав
        /// <summary>
        /// проверка прав доступа и установка
        /// </summary>
        ///  <returns>истина - если документ данной коллекции существует в разрешенном списке, ложь - нет</returns>
        private bool checkAllows()
        {
            // Rights are resolved only once. After currentAllows is set, later calls just report
            // true.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Rights can only tighten read-only mode: a missing edit right sets it,
                        // but an edit right never clears a read-only flag that was already set.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            // Returns false while no matching entry was found, including when there is no document
            // control.
            if (currentAllows != null)
                return true;
            else
                return false;
        }
        #endregion Проверка прав

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Локализация
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored, because FDInitializeComponents replays them when
            // the child controls are not created yet.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Besides localizing each child control, this applies the resource texts for the two
            // tab page captions.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDRolesWorkPlaceControlTab));
            FDRolesWorkPlaceControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageFDRolesWorkPlaceControl, "tabPageFDRolesWorkPlaceControl");
            FDRolesWorkPlaceRowControl_onTab.Localize(localizeParameters_in);
            FDRolesWorkPlaceActivityControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageFDRolesWorkPlaceActivity, "tabPageFDRolesWorkPlaceActivity");
        }

        #region BELLERIA
        /// <summary>
        /// Set once the child controls exist; doLocalize applies localization immediately only
        /// after this.
        /// </summary>
        bool components_created = false;
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// закладка деталей инициализирована
        /// </summary>
        private bool FDRolesWorkPlaceActivityTabInited = false;

        private bool loaded_ = false;
        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// The row currently open in the editor. The activity page reads its collection from it,
        /// and OnClose clears it.
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// True after the first InitTabControls call, so later start requests only switch the row.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// объект находится в режиме создания
        /// </summary>
        private bool is_new = false;

        /// <summary>
        /// объект находится в режиме редактрования
        /// </summary>
        private bool is_edit = false;


        private void FDRolesWorkPlaceControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Each start handler records the row and mode, fills the editor, then hides the grid
            // and shows the tabs. Add is the only one that sets is_new.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            FDRolesWorkPlaceControl.Visible = false;
            tabControlMain.Visible = true;
            FDRolesWorkPlaceRowControl_onTab.Focus();
        }

        private void FDRolesWorkPlaceControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            FDRolesWorkPlaceControl.Visible = false;
            tabControlMain.Visible = true;
            FDRolesWorkPlaceRowControl_onTab.Focus();

        }

        private void FDRolesWorkPlaceControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            // View sets the same flags as edit. Any read-only behavior comes from readOnly_ passed
            // to the editor, not from these flags.
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            FDRolesWorkPlaceControl.Visible = false;
            tabControlMain.Visible = true;
            FDRolesWorkPlaceRowControl_onTab.Focus();
        }

        private void FDRolesWorkPlaceRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // The first save of a new row completes the grid's add and enables the activity page,
            // which new rows keep disabled. is_new is then cleared so later saves finish as edits.
            if (is_new)
            {
                tabPageFDRolesWorkPlaceActivity.Enabled = true;
                FDRolesWorkPlaceControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else FDRolesWorkPlaceControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void FDRolesWorkPlaceRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing the editor forgets the open row and returns to the grid view.
            last_row = null;
            is_new = false;
            is_edit = false;
            FDRolesWorkPlaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageFDRolesWorkPlaceActivity_Enter(object sender, EventArgs e)
        {
            // Entering the page builds the activity grid on first use, or repoints it to
            // last_row's collection. It then loads the data synchronously.
            if (FDRolesWorkPlaceActivityTabInited && FDRolesWorkPlaceActivityControl_onTab.Initialized)
                ChangeFDRolesWorkPlaceActivityTab(last_row);
            else InitFDRolesWorkPlaceActivityTab(last_row);

            FDRolesWorkPlaceActivityControl_onTab.ShowData(true);
            FDRolesWorkPlaceActivityControl_onTab.Focus();

        }

        private void tabPageFDRolesWorkPlaceControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes there is nothing to check. Afterwards, leaving the editor
            // page is cancelled if the row editor refuses to let the row change.
            if (!loaded_) return;
            if (!FDRolesWorkPlaceRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // Clicking the tab strip while the activity page is selected reruns the page's Enter
            // logic, reloading its data for last_row.
            if (tabControlMain.SelectedTab.Equals(tabPageFDRolesWorkPlaceActivity))
            {
                tabPageFDRolesWorkPlaceActivity_Enter(sender, e);
            }
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            // A new collection is passed to the grid, and the view always returns to the grid,
            // hiding any open editor.
            FDRolesWorkPlaceControl.ChangeRowCollection(rowCollection);
            FDRolesWorkPlaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // After the base class handles the row, the view returns to the grid, so an open
            // editor tab is hidden.
            base.ChangeRow(row);
            FDRolesWorkPlaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        #region OnLanguageChanged
        /// <summary>
        /// Forwards the row editor's language change. This handler is added on the first
        /// InitTabControls call, in addition to the forwarding subscribed in
        /// FDInitializeComponents.
        /// </summary>
        private void FDRolesWorkPlaceRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion OnLanguageChanged

        #endregion BELLERIA
    }
}
