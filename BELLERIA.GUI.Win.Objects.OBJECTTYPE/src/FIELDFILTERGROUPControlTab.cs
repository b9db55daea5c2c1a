/*
 * Shows a list of field filter group rows and, when that list asks for external editing, hides it
 * and shows a tab control with a single-row editor and a tab for the row's item collection. Setup
 * is two-stage: the constructor builds controls (guarded by components_created), and ShowData then
 * runs InitFDControls either on the calling thread or once on a BackgroundWorker, ending in
 * OnEnd_Loading on the UI thread, which sets loaded_. The add, edit and view handlers store
 * last_row and is_new, set up the row editor the first time and re-point it afterwards. The item
 * tab is wired lazily on its first Enter. Localization requested before the controls exist is
 * stored in localizeParameters_in and applied once they are created.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;

using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class FIELDFILTERGROUPControlTab : RowCollectionControlBase
    {
        #region Class constructors
        /// <summary>
        /// Passes nulls, so the other constructor takes the plain InitializeComponent branch and
        /// components_created stays false.
        /// </summary>
        public FIELDFILTERGROUPControlTab()
            : this(null, null)
        {
        }

        public FIELDFILTERGROUPControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Assigned before any component setup, because that setup builds child controls from
            // the base's GUIObjectManager and DocumentControl.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (!DesignMode && GUIObjectManager_ != null)
                FDInitializeComponents();
            else
                InitializeComponent();
        }
        #endregion

        #region Дополнительное кэширование формы

        /// <summary>
        /// Created only by the first asynchronous ShowData call; while it is non-null, later
        /// asynchronous calls start no second background load.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set once InitTabControls has subscribed the row editor's events; later requests go
        /// through ChangeTabControls, so those handlers are not attached twice.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Row of the latest add, edit or view request; the item tab reads it on Enter, and closing
        /// the editor resets it to null.
        /// </summary>
        private IRow last_row = null;

        // Флаг показывает, были созданы компоненты или это повторный вызов
        private bool components_created = false;
        // служит для передачи локализационных параметров в форму после повторного вызова FDInitializeComponents()
        private LocalizeParameters localizeParameters_in = null;

        // Флаг показывает, была ли прорисована форма
        private bool FIELDFILTERITEMTabInited = false;

        // была ли загружена форма?
        private bool loaded_ = false;

        /// <summary>
        /// Permission entry for typeName_ from the document control; while it is null, each
        /// checkAllows call tries the lookup again.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// is_new decides in OnAfterSave whether the list is told to finish an add or an edit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        #endregion

        #region Инициализация компонентов управления

        private void FDInitializeComponents()
        {
            // InitFDControls and InitTabControls both call this, so the flag makes sure the
            // controls are created only once.
            if (!components_created)
            {
                Debug.WriteLine("FIELDFILTERGROUPControlTab - controls created");

                InitializeComponent();

                // Replays localization that doLocalize stored before the child controls existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from all three child controls are forwarded to this control's
                // own subscribers.
                FIELDFILTERGROUPControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDFILTERGROUPRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FIELDFILTERITEMControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Controls functionality

        /// <summary>
        /// Была ли загружена форма?
        /// </summary>
        public bool Loaded { get { return loaded_; } }

        // Загрузка текущих данных
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Once loaded, this only shows the list and hides the editor tabs. Before that, true loads
        /// on the calling thread and false starts the background worker at most once; the
        /// parameterless overload passes true.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                FIELDFILTERGROUPControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                    InitFDControls();
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += init_worker_DoWork;
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread does not inherit the UI culture, so the interface culture is
            // applied here before loading, and resources and formatting then follow it.
            Application.CurrentCulture = Manager.InterfaceCultureInfo; Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo; Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        /// <summary>
        /// Can be reached from the worker thread; Invoke re-enters the method on the UI thread,
        /// which marks the control loaded and refreshes it. The item-select event is raised only
        /// when the control has focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] { });
            }
            else
            {
                FIELDFILTERGROUPRowControl_onTab.Visible = true;
                loaded_ = true;

                this.Refresh(); 
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        /// <summary>
        /// Начальная инициализация необходимых элементов и контролов для отображения закладки
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // For example, PathLayouts "layouts" and Mode X give
            // "layouts\OBJECTTYPE.FIELDFILTERGROUPTabControl_X_.xml"; if the path already ends in
            // a backslash, no second one is added.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDFILTERGROUPTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDFILTERGROUPTabControl_" + documentControl_.Mode + "_.xml";

            FIELDFILTERGROUPControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPControlTab));
            // readOnly_ passed here already reflects checkAllows, which may have switched it on.
            FIELDFILTERGROUPControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            FIELDFILTERGROUPControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FIELDFILTERGROUPControl.OnExternalStartAdd += new RowEventHandler(FIELDFILTERGROUPControl_OnExternalStartAdd);
            FIELDFILTERGROUPControl.OnExternalStartEdit += new RowEventHandler(FIELDFILTERGROUPControl_OnExternalStartEdit);
            FIELDFILTERGROUPControl.OnExternalStartView += new RowEventHandler(FIELDFILTERGROUPControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            FIELDFILTERGROUPControl.ShowData();

            // OnEnd_Loading runs under a lock on this instance; when it is called from the worker,
            // Invoke holds that lock until the UI thread has finished.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Начальная инициализация необходимых элементов и контролов для отображения закладки
        /// </summary>
        private void InitTabControls(IRow row)
        {
            // Runs on the first add, edit or view request and attaches the row editor to the
            // requested row and to this control as its parent collection control.
            FDInitializeComponents();

            checkAllows();

            FIELDFILTERGROUPRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPControlTab));
            FIELDFILTERGROUPRowControl_onTab.ParentRowCollectionControl = this;
            FIELDFILTERGROUPRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FIELDFILTERGROUPRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FIELDFILTERGROUPRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FIELDFILTERGROUPRowControl_onTab_OnLanguageChanged);
            // Close and save from the editor lead back to the list through the handlers below.
            FIELDFILTERGROUPRowControl_onTab.OnClose += new EventHandler(FIELDFILTERGROUPRowControl_onTab_OnClose);
            FIELDFILTERGROUPRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(FIELDFILTERGROUPRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }
        private void InitFIELDFILTERITEMTab(IRow row)
        {
            // Builds the path the same way as the list's settings file, with the OnTab item
            // prefix.
            FIELDFILTERITEMControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FIELDFILTERITEMOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\OBJECTTYPE.FIELDFILTERITEMOnTab_" + documentControl_.Mode + "_.xml";

            FIELDFILTERITEMControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERITEMControlTab));
            FIELDFILTERITEMControl_onTab.TypeName = "FIELDFILTERITEM";
            // The row is cast to FIELDFILTERGROUP, so last_row must be set to such a row before
            // the item tab is entered.
            FIELDFILTERITEMControl_onTab.Init(guiManager_, (IRowCollection)((FIELDFILTERGROUP)row).FIELDFILTERITEMCollection, documentControl_, readOnly_, immediatelySave_);
            FIELDFILTERITEMControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // For a new synthetic row, enablement follows its localized counterpart from
            // GetLocalized(String.Empty); otherwise items become editable only for a row that is
            // not new, and OnAfterSave enables the tab after the first save.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow synthetic_row = row.GetLocalized(String.Empty);
                tabPageFIELDFILTERITEM.Enabled = !(synthetic_row.IsNew);
            }
            else
                tabPageFIELDFILTERITEM.Enabled = !row.IsNew;

            FIELDFILTERITEMTabInited = true;
        }
        private void ChangeFIELDFILTERITEMTab(IRow row)
        {
            // Re-points the already initialized item control to another row's collection without
            // subscribing OnItemSelect again; the enablement rule matches InitFIELDFILTERITEMTab.
            FIELDFILTERITEMControl_onTab.ChangeRowCollection((IRowCollection)((FIELDFILTERGROUP)row).FIELDFILTERITEMCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                IRow synthetic_row = row.GetLocalized(String.Empty);
                tabPageFIELDFILTERITEM.Enabled = !(synthetic_row.IsNew);
            }
            else
                tabPageFIELDFILTERITEM.Enabled = !row.IsNew;

        }
        private void ChangeTabControls(IRow row)
        {
            // Loads the row with the current ReadOnly value and always returns to the first tab,
            // so a new request never opens on the item tab.
            FIELDFILTERGROUPRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageFIELDFILTERGROUPControl;

        }

        /// <summary>
        /// Контроль прав доступа к элементам.
        /// </summary>
        private bool checkAllows()
        {
            // Если список возможных действий не был заполнен ранее - 
            // попытаться это сделать.
            if (currentAllows == null)
            {
                // Получить список действий с элементом.
                if (documentControl_ != null)
                {
                    // The lookup is keyed by typeName_; if the key is missing, currentAllows stays
                    // null and the method returns false.
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        // Определить искомый элемент, получить список разрешенных действий.
                        currentAllows = documentControl_.AllowedCollections[typeName_];

                        // Контролировать возможность работы возможностью непосредственного редактирования добавления, 
                        // удаление только для режима общего доступа,
                        // а для режима только просмотра - запретить все действия.
                        if (!readOnly_)
                        {
                            // This only tightens access: a read-only control stays read-only, and
                            // an editable one becomes read-only when AllowEdit is false.
                            readOnly_ = (!currentAllows.AllowEdit);
                        }
                    }
                }
            }

            // Проверка доступа к действиям
            if (currentAllows != null)
                return true;
            else
                return false;
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Parameters are always stored; they are applied now only if the controls exist, and
            // otherwise FDInitializeComponents applies them later.
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Both tab page captions are reloaded from this class's resources, and the three child
            // controls localize themselves with the same parameters.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPControlTab));
            FIELDFILTERGROUPControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFIELDFILTERGROUPControl, "tabPageFIELDFILTERGROUPControl");
            FIELDFILTERGROUPRowControl_onTab.Localize(localizeParameters_in);
            FIELDFILTERITEMControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFIELDFILTERITEM, "tabPageFIELDFILTERITEM");
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #region Events handlers
        /// <summary>
        /// Delegate that OnEnd_Loading uses to marshal itself onto the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Add, edit and view share one flow: record the row, set up or re-point the editor, then
        /// swap the list for the tabs. Only add sets is_new, so the next save finishes an add in
        /// the list.
        /// </summary>
        private void FIELDFILTERGROUPControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FIELDFILTERGROUPControl.Visible = false;
            tabControlMain.Visible = true;
            FIELDFILTERGROUPRowControl_onTab.Focus();
        }

        private void FIELDFILTERGROUPControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FIELDFILTERGROUPControl.Visible = false;
            tabControlMain.Visible = true;
            FIELDFILTERGROUPRowControl_onTab.Focus();
        }

        private void FIELDFILTERGROUPControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            // View sets the same flags as edit; whether editing is allowed depends on readOnly_ at
            // Init or on ReadOnly in ChangeTabControls.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            FIELDFILTERGROUPControl.Visible = false;
            tabControlMain.Visible = true;
            FIELDFILTERGROUPRowControl_onTab.Focus();
        }

        private void FIELDFILTERGROUPRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // The first save of a new row enables the item tab and completes the add. is_new is
            // then cleared, so later saves of the same row finish an edit instead.
            if (is_new)
            {
                tabPageFIELDFILTERITEM.Enabled = true;
                FIELDFILTERGROUPControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FIELDFILTERGROUPControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void FIELDFILTERGROUPRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing the editor clears the request state and returns to the list without telling
            // the list to finish anything.
            last_row = null;
            is_new = false;
            is_edit = false;
            FIELDFILTERGROUPControl.Visible = true;
            tabControlMain.Visible = false;
        }


        #endregion

        private void tabPageFIELDFILTERITEM_Enter(object sender, EventArgs e)
        {
            // If the item control reports that it is not initialized, Init runs again even when
            // the flag is set. Either way, the list is then reloaded and focused.
            if (FIELDFILTERITEMTabInited && FIELDFILTERITEMControl_onTab.Initialized)
                ChangeFIELDFILTERITEMTab(last_row);
            else
                InitFIELDFILTERITEMTab(last_row);
            FIELDFILTERITEMControl_onTab.ShowData(true);
            FIELDFILTERITEMControl_onTab.Focus();
        }

        private void tabPageFIELDFILTERGROUPControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validation never cancels before loading finishes; after that, leaving the first tab
            // is blocked while the row editor refuses to change the row.
            if (!loaded_) return;
            if (!FIELDFILTERGROUPRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // A click while the item tab is selected repeats the Enter handling and reloads the
            // item list for last_row.
            if (tabControlMain.SelectedTab.Equals(tabPageFIELDFILTERITEM))
            {
                tabPageFIELDFILTERITEM_Enter(sender, e);
            }
        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Gives the new collection to both the base and the inner list, then shows the list
            // again and hides any open editor.
            base.ChangeRowCollection(rowCollection);
            FIELDFILTERGROUPControl.ChangeRowCollection(rowCollection);
            FIELDFILTERGROUPControl.Visible = true;
            tabControlMain.Visible = false;

        }

        public override void ChangeRow(IRow row)
        {
            // A single-row change resets the view in the same way, back to the list.
            base.ChangeRow(row);
            FIELDFILTERGROUPControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void FIELDFILTERGROUPRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

    }
}
