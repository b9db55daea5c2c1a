/*
 * Shows a row-collection grid and, on request, a tabbed row editor in the same area, switching
 * between them by toggling the Visible flags of the grid and tabControlMain. InitFDControls builds
 * and binds the grid, either directly or from a BackgroundWorker that marshals back to the UI
 * thread, and OnEnd_Loading then sets loaded_. External add, edit and view requests from the grid
 * build the editor tab once (InitTabControls) and afterwards only rebind it (ChangeTabControls);
 * last_row, is_new and is_edit record which row is open and in which mode. The navigator entry tab
 * is built lazily from last_row when entered, and the editor's save and close events flow back to
 * the grid through FinishAdd, FinishEdit and the visibility swap. The DEBUG symbol defined here
 * keeps the Debug.WriteLine trace in this file compiled.
 */
#define DEBUG

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDUserSettings;
using BELLERIA.GUI.GUIEvents;


namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    /// <summary>
    /// Представляет контрол FDUSWPCustomWorkSpaceControlTab
    /// </summary>
    public partial class FDUSWPCustomWorkSpaceControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Делегат обработки окончания загрузки полей
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// иницализатор работы с несенхронной загрузкой
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// переменная определяет, создан ли контрол закладки
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Row currently open in the editor tab: set by the three external-start handlers, cleared
        /// on close, and read when the navigator entry tab is entered, so that tab works on the
        /// children of the row being edited.
        /// </summary>
        private IRow last_row = null;

        /// <summary>
        /// переменная определяет,  созданы ли компоненты
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// параметры локализации
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// переменная определяет, создана ли закладка 
        /// </summary>
        private bool FDUSWPNavigatorEntryTabInited = false;
        /// <summary>
        /// переменная определяет, что данные загружены
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// переменная определяет множество доступного
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// переменная определяет, идет режим добавления
        /// </summary>
        private bool is_new = false;
        /// <summary>
        /// переменная определяет, идет режим изменения
        /// </summary>
        private bool is_edit = false;

        /// <summary>
        /// Конструктор контрола для дизайнера
        /// </summary>
        public FDUSWPCustomWorkSpaceControlTab()
            :this (null, null)
        {
        }

        /// <summary>
        /// Конструктор контрола
        /// </summary>
        /// <param name="guiObjectManager">Менеджер объектов</param>
        /// <param name="documentControl">Контрол документа</param>
        public FDUSWPCustomWorkSpaceControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // The parameterless constructor passes null, so the designer gets only the
            // InitializeComponent layout; with a manager and outside design mode,
            // FDInitializeComponents also localizes and subscribes to the children's language
            // events.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Инициализация компонентов
        /// </summary>
        private void FDInitializeComponents()
        {
            // The guard makes this idempotent: the constructor, InitFDControls and InitTabControls
            // all call it, and only the first call builds the controls and subscribes the
            // handlers, so they are never attached twice.
            if (!components_created)
            {
                Debug.WriteLine("FDUSWPCustomWorkSpaceControlTab - controls created");
                InitializeComponent();

                // A doLocalize call that arrived before the controls existed only stored its
                // parameters in localizeParameters_in; they are applied here, now that the child
                // controls are there.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes from the grid, the row editor and the navigator entry control
                // are all re-raised by this control, so a listener needs to subscribe only here.
                FDUSWPCustomWorkSpaceControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FDUSWPCustomWorkSpaceRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FDUSWPNavigatorEntryControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                // Set only after every step above has completed; from now on doLocalize applies
                // parameters immediately instead of only storing them.
                components_created = true;
            }
        }

        /// <summary>
        /// Обработчик события об изменении языкового состояния таблицы
        /// </summary>
        /// <param name="sender">Таблица, вызвавшая событие</param>
        /// <param name="e">Аргументы языкового события</param>
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            // Forwards the child's event unchanged, keeping the original sender.
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// переменная определяет, что данные загружены
        /// </summary>
        public bool Loaded { get { return loaded_; }}

        /// <summary>
        /// загружает буфер контрола
        /// </summary>
        public void ShowData()
        {
            // Loads on the calling thread.
            ShowData(true);
        }

        /// <summary>
        /// загружает буфер контрола
        /// </summary>
        /// <param name="synchronized">синхронная или асинхронная загрузка</param>
        public void ShowData(bool synchronized)
        {
            // After the first load, calling ShowData again never reloads; it only returns to the
            // grid view and hides the editor tabs.
            if (!loaded_)
            {
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    // The worker is created once and never reset, so a second asynchronous request
                    // while the first is running starts nothing new.
                    if (init_worker == null && !loaded_)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
            else
            {
                FDUSWPCustomWorkSpaceControl.Visible = true;
                tabControlMain.Visible = false;
            }
        }

        /// <summary>
        /// обработчик асинхронной загрузки панели
        /// </summary>
        /// <param name="sender">объект, вызвавший событие</param>
        /// <param name="e">аргументы асинхронного события создания компонентов</param>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The interface culture is set on the worker thread before the work is passed on
            // below.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Control creation and wiring must happen on the thread that owns the handle, so when
            // a handle exists InitFDControls runs on the UI thread through Invoke while the worker
            // waits; without a handle InvokeRequired is false and it runs on the worker thread.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// заканчивает процедуру создания компонентов
        /// - закрывает делегатом вызов из асинхронного использования
        /// </summary>
        private void OnEnd_Loading()
        {
            // Calls itself again on the owning thread when needed, so setting the flag, refreshing
            // and raising the event always happen on the UI thread.
            if (InvokeRequired)
            {
                OnEndHandler e = new OnEndHandler(OnEnd_Loading);
                Invoke(e, new object[] { });
            }
            else
            {
                FDUSWPCustomWorkSpaceRowControl_onTab.Visible = true;

                // From here on the editor page's Validating handler performs the CanChangeRow
                // check, and ShowData no longer reloads.
                loaded_ = true;

                Refresh();

                // Announces this control as the active item only when it has focus.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// обработчик создания компонентов
        /// </summary>
        private void InitFDControls()
        {
            // A no-op if the constructor already built the components; otherwise it builds them
            // here first.
            FDInitializeComponents();

            // Permissions are resolved once; checkAllows may switch readOnly_ on, and that must
            // happen before readOnly_ is passed to Init below.
            if (currentAllows == null)
                checkAllows();

            // Joins PathLayouts and a file name containing documentControl_.Mode, adding a
            // backslash only when the path lacks a trailing one; e.g. PathLayouts "L" with Mode M
            // gives L\FDUserSettings.FDUSWPCustomWorkSpaceTabControl_M_.xml, and "L\" gives the
            // same result.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"FDUserSettings.FDUSWPCustomWorkSpaceTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\" + "FDUserSettings.FDUSWPCustomWorkSpaceTabControl_" + documentControl_.Mode + "_.xml";

            FDUSWPCustomWorkSpaceControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPCustomWorkSpaceControlTab));
            FDUSWPCustomWorkSpaceControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            FDUSWPCustomWorkSpaceControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // Because the layout sets ExternalRowEditor to true, the grid raises these events for
            // add, edit and view, and the handlers below open the tabbed editor for the row.
            FDUSWPCustomWorkSpaceControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDUSWPCustomWorkSpaceControl_OnExternalStartAdd);
            FDUSWPCustomWorkSpaceControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDUSWPCustomWorkSpaceControl_OnExternalStartEdit);
            FDUSWPCustomWorkSpaceControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDUSWPCustomWorkSpaceControl_OnExternalStartView);

            Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            FDUSWPCustomWorkSpaceControl.ShowData();
            
            // The end of loading runs while holding a lock on this instance, so it is serialized
            // with any other code that locks the same object.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// обработчик создания контрола FDUSWPCustomWorkSpaceControlTab
        /// </summary>
        /// <param name="row">Ссылка на строку</param>
        private void InitTabControls(IRow row)
        {
            // One-time setup of the editor tab on the first external request; later requests go to
            // ChangeTabControls instead.
            FDInitializeComponents();

            if (currentAllows == null)
                checkAllows();

            FDUSWPCustomWorkSpaceRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPCustomWorkSpaceControlTab));
            FDUSWPCustomWorkSpaceRowControl_onTab.ParentRowCollectionControl = this;
            FDUSWPCustomWorkSpaceRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            FDUSWPCustomWorkSpaceRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            FDUSWPCustomWorkSpaceRowControl_onTab.OnLanguageChanged += new LanguageChanged(FDUSWPCustomWorkSpaceRowControl_onTab_OnLanguageChanged);
            // Close and after-save events drive the return to the grid and the FinishAdd or
            // FinishEdit call back to the grid.
            FDUSWPCustomWorkSpaceRowControl_onTab.OnClose += new EventHandler(FDUSWPCustomWorkSpaceRowControl_onTab_OnClose);
            FDUSWPCustomWorkSpaceRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(FDUSWPCustomWorkSpaceRowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // Marks the setup done, so the handlers subscribed above are attached only once and
            // later requests only rebind the row.
            tabControlsInited_ = true;

            // Also sets loaded_ and refreshes, so opening the editor marks the control loaded even
            // if ShowData was never called.
            OnEnd_Loading();
        }

        /// <summary>
        /// обработчик создания закладки FDUSWPNavigatorEntryControl
        /// </summary>
        /// <param name="row">Строка документа</param>
        private void InitFDUSWPNavigatorEntryTab(IRow row)
        {
            // Same path rule as the grid layout file, using the FDUSWPNavigatorEntryOnTab name and
            // the document mode.
            FDUSWPNavigatorEntryControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + @"FDUserSettings.FDUSWPNavigatorEntryOnTab_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\" + "FDUserSettings.FDUSWPNavigatorEntryOnTab_" + documentControl_.Mode + "_.xml";
            FDUSWPNavigatorEntryControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPNavigatorEntryControlTab));
            FDUSWPNavigatorEntryControl_onTab.TypeName = "FDUSWPNavigatorEntry";
            // The row is cast to FDUSWPCustomWorkSpace, which throws InvalidCastException for any
            // other row type; its FDUSWPNavigatorEntryCollection becomes the tab's collection, and
            // immediatelySave_ is passed through.
            FDUSWPNavigatorEntryControl_onTab.Init(guiManager_, ((FDUSWPCustomWorkSpace)row).FDUSWPNavigatorEntryCollection, documentControl_, readOnly_, immediatelySave_);
            FDUSWPNavigatorEntryControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // The tab is enabled only when the row is not new, but for a row that is both new and
            // synthetic the IsNew of the row returned by GetLocalized decides instead; e.g. new
            // and not synthetic gives disabled, while new, synthetic and a localized row with
            // IsNew false gives enabled.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow tempLocalizedRow = row.GetLocalized(string.Empty);
                tabPageFDUSWPNavigatorEntry.Enabled = tempLocalizedRow.IsNew ? false : true;
            }
            else
                tabPageFDUSWPNavigatorEntry.Enabled = row.IsNew ? false : true;

            // Together with the child's Initialized flag, this lets the Enter handler choose
            // between full setup and a collection swap.
            FDUSWPNavigatorEntryTabInited = true;
        }

        /// <summary>
        /// обработчик смены строки FDUSWPNavigatorEntry
        /// </summary>
        /// <param name="row">Строка документа</param>
        private void ChangeFDUSWPNavigatorEntryTab(IRow row)
        {
            // Reuses the tab that is already set up, swapping only the child collection, then
            // recomputes the enabled state by the same rule as the first setup.
            FDUSWPNavigatorEntryControl_onTab.ChangeRowCollection(((FDUSWPCustomWorkSpace)row).FDUSWPNavigatorEntryCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow tempLocalizedRow = row.GetLocalized(string.Empty);
                tabPageFDUSWPNavigatorEntry.Enabled = tempLocalizedRow.IsNew ? false : true;
            }
            else
                tabPageFDUSWPNavigatorEntry.Enabled = row.IsNew ? false : true;            
        }

        /// <summary>
        /// обработчик смены строки контрола FDUSWPCustomWorkSpaceControlTab
        /// </summary>
        /// <param name="row">Строка документа</param>
        private void ChangeTabControls(IRow row)
        {
            // Rebinds the editor to the new row using the current ReadOnly and always selects the
            // first page, so a navigator page left open is not shown for a different row.
            FDUSWPCustomWorkSpaceRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageFDUSWPCustomWorkSpaceControl;
        }

        /// <summary>
        /// обработчик проверки, что доступно текущему пользователю
        /// </summary>
        private bool checkAllows()
        {
            // Cached: once an entry has been found, the lookup is skipped. The result is false
            // when there is no document control or no entry for the type, and readOnly_ is then
            // left unchanged.
            if (currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = this.documentControl_.AllowedCollections[rowCollection_.TypeName];

                        // This can only tighten the mode: a control that is already read-only
                        // stays so, and an editable one becomes read-only when AllowEdit is false.
                        if (!readOnly_)
                            readOnly_ = !currentAllows.AllowEdit;

                    }
                }
            }

            if (currentAllows != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// обработчик выбора компонента в дочерней панели
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            // Selections in the grid, the editor and the navigator tab are raised as this
            // control's own.
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Локализует компонент
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored but applied at once only if the child controls
            // exist; otherwise FDInitializeComponents applies them after building the controls.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }
        private void laterDoLocalize()
        {
            // Both page captions come from this control's resources, while each child control
            // localizes itself with the same parameters.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPCustomWorkSpaceControlTab));

            FDUSWPCustomWorkSpaceControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageFDUSWPCustomWorkSpaceControl, "tabPageFDUSWPCustomWorkSpaceControl");

            this.FDUSWPCustomWorkSpaceRowControl_onTab.Localize(localizeParameters_in);
            this.FDUSWPNavigatorEntryControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageFDUSWPNavigatorEntry, "tabPageFDUSWPNavigatorEntry");
        }

        /// <summary>
        /// обработчик вызова контрола записи
        /// </summary>
        private void FDUSWPCustomWorkSpaceControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Remembers the row for the navigator entry tab; is_new makes the next after-save call
            // FinishAdd.
            last_row = e.Row;

            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // Hides the grid and shows the tabs; closing the editor reverses this.
            FDUSWPCustomWorkSpaceControl.Visible = false;
            tabControlMain.Visible = true;

            FDUSWPCustomWorkSpaceRowControl_onTab.Focus();
        }

        /// <summary>
        /// Same flow as add, but with is_edit set, so an after-save calls FinishEdit.
        /// </summary>
        private void FDUSWPCustomWorkSpaceControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            FDUSWPCustomWorkSpaceControl.Visible = false;
            tabControlMain.Visible = true;

            FDUSWPCustomWorkSpaceRowControl_onTab.Focus();
        }

        /// <summary>
        /// View follows the same path, and sets the same flags, as edit.
        /// </summary>
        private void FDUSWPCustomWorkSpaceControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            FDUSWPCustomWorkSpaceControl.Visible = false;
            tabControlMain.Visible = true;

            FDUSWPCustomWorkSpaceRowControl_onTab.Focus();
        }

        /// <summary>
        /// обработчик события сохранения контрола FDUSWPCustomWorkSpaceRowControl_onTab
        /// </summary>
        private void FDUSWPCustomWorkSpaceRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // After the first save of a new row the navigator tab is enabled and is_new is
            // cleared, so later saves of that row call FinishEdit.
            if (is_new)
            {
                tabPageFDUSWPNavigatorEntry.Enabled = true;
                FDUSWPCustomWorkSpaceControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FDUSWPCustomWorkSpaceControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// обработчик события закрытия контрола FDUSWPCustomWorkSpaceRowControl_onTab
        /// </summary>
        private void FDUSWPCustomWorkSpaceRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the tracked row and mode, then returns to the grid view.
            last_row = null;
            is_new = false;
            is_edit = false;

            FDUSWPCustomWorkSpaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// обработчик входа в закладку FDUSWPNavigatorEntryControl
        /// </summary>
        private void tabPageFDUSWPNavigatorEntry_Enter(object sender, EventArgs e)
        {
            // Full setup runs on the first entry or when the child reports that it is not
            // Initialized; otherwise only the collection is swapped to the entries of last_row.
            if (FDUSWPNavigatorEntryTabInited && FDUSWPNavigatorEntryControl_onTab.Initialized)
                ChangeFDUSWPNavigatorEntryTab(last_row);
            else
                InitFDUSWPNavigatorEntryTab(last_row);

            // The entries are reloaded synchronously every time the page is entered.
            FDUSWPNavigatorEntryControl_onTab.ShowData(true);
            FDUSWPNavigatorEntryControl_onTab.Focus();
        }

        /// <summary>
        /// Обработчик выхода из закладки записи справочника
        /// </summary>
        private void tabPageFDUSWPCustomWorkSpaceControl_Validating(object sender, CancelEventArgs e)
        {
            // Until loading has completed, leaving the editor page is never blocked.
            if (!loaded_)
                return;

            // Cancelling when CanChangeRow returns false keeps focus on the editor page.
            if (!(FDUSWPCustomWorkSpaceRowControl_onTab.CanChangeRow()))
            {                
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Обработчик щелчка на закладку записи справочника
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // A click on the tab strip while the navigator page is selected runs the same setup
            // and reload as entering that page.
            if (tabControlMain.SelectedTab.Equals(tabPageFDUSWPNavigatorEntry))
            {
                tabPageFDUSWPNavigatorEntry_Enter(sender, e);
            }
        }

        /// <summary>
        /// Смена коллекции строковой коллекции
        /// </summary>
        /// <param name="rowCollection">Коллекция строк</param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The grid is rebound to the new collection and the view is reset to the grid;
            // last_row and the mode flags are left as they were.
            base.ChangeRowCollection(rowCollection);

            FDUSWPCustomWorkSpaceControl.ChangeRowCollection(rowCollection);
            FDUSWPCustomWorkSpaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Смена буфера строк
        /// </summary>
        /// <param name="row">буфер строк</param>
        public override void ChangeRow(IRow row)
        {
            // Restores the grid view after the base change; the row editor is not rebound here.
            base.ChangeRow(row);

            FDUSWPCustomWorkSpaceControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Обработчик события об изменении языкового состояния полей строки
        /// </summary>
        /// <param name="sender">Контрол строк, вызвавший событие</param>
        /// <param name="e">Аргументы языкового события</param>
        private void FDUSWPCustomWorkSpaceRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            // Re-raises the editor's language change with its original sender.
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
