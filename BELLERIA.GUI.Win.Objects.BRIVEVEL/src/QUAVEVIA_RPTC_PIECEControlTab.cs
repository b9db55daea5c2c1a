/*
 * Shows a list control for QUAVEVIA_RPTC_PIECE rows and, whenever that list asks for an external
 * add, edit or view, swaps it for a two-page tab control: the first page edits the chosen row and
 * the second shows that row's QUAVEVIA_RPTC_TABLE collection. ShowData builds and fills the list
 * either on the calling thread or on a BackgroundWorker, and OnEnd_Loading brings the end of
 * loading back to the UI thread and sets Loaded. Child controls are set up on first use, guarded
 * by components_created, tabControlsInited_ and QUAVEVIA_RPTC_TABLETabInited, so the first use
 * calls Init and subscribes handlers while later uses only swap the row or collection. Saves in
 * the row editor are passed back to the list through FinishAdd or FinishEdit, and closing the
 * editor or changing the row or collection returns to the list. Selection and language-change
 * events from all three child controls are re-raised by this control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Objects.BRIVEVEL;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    /// <summary>
    /// Объект интерфейса типа RowControlClT
    /// для типа строк "QUAVEVIA_RPTC_PIECE", предназначенный:
    ///  - отображение в виде текста и визуального интерфейса
    ///    для просмотра и редактирования атрибутов строки
    ///    с таблицами строк производных типов.
    /// </summary>
    public partial class QUAVEVIA_RPTC_PIECEControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// The list control and tabControlMain fill the same area; the handlers below toggle their
        /// Visible flags so that only one of them shows at a time.
        /// </summary>
        private QUAVEVIA_RPTC_PIECEControlOnTab QUAVEVIA_RPTC_PIECEControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageQUAVEVIA_RPTC_PIECEControl;
        private QUAVEVIA_RPTC_PIECERowControl QUAVEVIA_RPTC_PIECERowControl_onTab;
        private System.Windows.Forms.TabPage tabPageQUAVEVIA_RPTC_TABLE;
        private QUAVEVIA_RPTC_TABLEControlTab QUAVEVIA_RPTC_TABLEControl_onTab;

        /// <summary>
        /// Конструктор установки связей объекта интерфейса
        /// с программной оболочкой GUI и документом,
        /// для осуществления интерфейсных функций.
        /// </summary>
        public QUAVEVIA_RPTC_PIECEControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Конструктор установки связей объекта интерфейса
        /// с программной оболочкой GUI и документом,
        /// для осуществления интерфейсных функций.
        /// </summary>
        /// <param name="guiObjectManager">Объект управления интерфейсом системы.</param>
        /// <param name="documentControl">Окно отображения документа.</param>
        public QUAVEVIA_RPTC_PIECEControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Stored before either initialization path runs, because InitializeComponent passes
            // GUIObjectManager and DocumentControl into the child controls' constructors.
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

            // At run time with a manager, construction goes through FDInitializeComponents, which
            // also localizes and wires language events; the parameterless constructor passes null
            // and so gets only the plain InitializeComponent.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                this.InitializeComponent();
            }
        }

        /// <summary>
        /// Инициализация компонент объекта 
        /// с программной оболочкой GUI и документом,
        /// для осуществления интерфейсных функций.
        /// </summary>
        private void FDInitializeComponents()
        {
            // Calls made through this method build the child controls once; later calls from
            // ShowData or InitTabControls do nothing.
            if (components_created == false)
            {
                Debug.WriteLine("QUAVEVIA_RPTC_PIECEControlTab - controls created");
                InitializeComponent();

                // A localization requested through doLocalize before the controls existed was only
                // stored in localizeParameters_in; it is applied here now that the child controls
                // exist.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes from each child are forwarded so that listeners of this control
                // learn of them.
                QUAVEVIA_RPTC_PIECEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                QUAVEVIA_RPTC_PIECERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                QUAVEVIA_RPTC_TABLEControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                // Set last, after the controls are built and wired, so a repeated call neither
                // rebuilds them nor subscribes the handlers again.
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Признак того, что данные отображаемые в объекте интерфейса отображены или нет.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Отображение данных в созданном объекте.
        /// </summary>
        public void ShowData()
        {
            // The parameterless form loads on the calling thread.
            ShowData(true);
        }

        /// <summary>
        /// Отображение данных в созданном объекте.
        /// </summary>
        /// <param name="synchronized">Признак того, что данные загружаются синхронно.</param>
        public void ShowData(bool synchronized)
        {
            // Once loading has finished, a repeated call only returns to the list view and hides
            // any open tab editor.
            if (loaded_)
            {
                // Дочерние кнотролы уже инициализированы!
                QUAVEVIA_RPTC_PIECEControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                // Инициализация в текущем потоке!
                InitFDControls();
            }
            else
            {
                // Инициализация в фоновом потоке!
                if (init_worker == null)
                {
                    // The worker is created once; a second asynchronous call made while it is
                    // still loading finds init_worker set and starts nothing.
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture so that resources and texts loaded in
            // InitFDControls use it and not the thread's default culture.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// Delegate type used to pass OnEnd_Loading to Invoke.
        /// </summary>
        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            // Invoke runs the method again on the UI thread and blocks the caller until it
            // returns.
            if (this.InvokeRequired)
            {
                OnEndHandler SD = new OnEndHandler(OnEnd_Loading);
                this.Invoke(SD, new object[] { });
            }
            else
            {
                // В главном потоке - подгружаем интерфейс!
                // Данные подгружены!
                QUAVEVIA_RPTC_PIECERowControl_onTab.Visible = true;
                
                // From here on ShowData takes its first branch and the Validating handler starts
                // checking the row editor.
                loaded_ = true;
                this.Refresh();
                // This control is reported as the active item only when it has focus.
                if (this.Focused)
                    Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Инициализация. Отображение данных в дочерних элементах
        /// </summary>
        private void InitFDControls()
        {
            // Makes sure the child controls exist before they are configured.
            FDInitializeComponents();
            
            // Runs before Init so that the readOnly_ passed at the next Init call already includes
            // any permission restriction.
            checkAllows();
            // Layout file per document mode, with a separator added only when the path lacks a
            // trailing backslash: for PathLayouts "C:\L" and Mode printing as M, the result is
            // "C:\L\BRIVEVEL.QUAVEVIA_RPTC_PIECETabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
               manager_.SessionInfo.PathLayouts + "BRIVEVEL.QUAVEVIA_RPTC_PIECETabControl_" + documentControl_.Mode + "_.xml" :
               manager_.SessionInfo.PathLayouts + "\\" + "BRIVEVEL.QUAVEVIA_RPTC_PIECETabControl_" + documentControl_.Mode + "_.xml";
            QUAVEVIA_RPTC_PIECEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_PIECEControlTab));
            QUAVEVIA_RPTC_PIECEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            // With ExternalRowEditor set in the designer, the list raises these start events and
            // the handlers below open the tab pages instead.
            QUAVEVIA_RPTC_PIECEControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            QUAVEVIA_RPTC_PIECEControl.OnExternalStartAdd += new RowEventHandler(QUAVEVIA_RPTC_PIECEControl_OnExternalStartAdd);
            QUAVEVIA_RPTC_PIECEControl.OnExternalStartEdit += new RowEventHandler(QUAVEVIA_RPTC_PIECEControl_OnExternalStartEdit);
            QUAVEVIA_RPTC_PIECEControl.OnExternalStartView += new RowEventHandler(QUAVEVIA_RPTC_PIECEControl_OnExternalStartView);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            // The list is filled before OnEnd_Loading marks the control as loaded.
            QUAVEVIA_RPTC_PIECEControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Отображение вкладок с объектом редактирования данных в виде закладки
        /// </summary>
        /// <param name="row">Строка для отображения</param>
        private void InitTabControls(IRow row)
        {
            // Первая закладка
            FDInitializeComponents();
            checkAllows();

            QUAVEVIA_RPTC_PIECERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_PIECEControlTab));
            QUAVEVIA_RPTC_PIECERowControl_onTab.ParentRowCollectionControl = this;
            QUAVEVIA_RPTC_PIECERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            
            // Subscribed only on the first opened row; tabControlsInited_ sends later rows through
            // ChangeTabControls, so each handler is attached once.
            QUAVEVIA_RPTC_PIECERowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            QUAVEVIA_RPTC_PIECERowControl_onTab.OnLanguageChanged += new LanguageChanged(QUAVEVIA_RPTC_PIECERowControl_onTab_OnLanguageChanged);
            QUAVEVIA_RPTC_PIECERowControl_onTab.OnClose += new EventHandler(QUAVEVIA_RPTC_PIECERowControl_onTab_OnClose);
            QUAVEVIA_RPTC_PIECERowControl_onTab.OnAfterSave += new RowEventHandler(QUAVEVIA_RPTC_PIECERowControl_onTab_OnAfterSave);
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            // Also shows the row editor and sets loaded_, as after the list's own loading.
            OnEnd_Loading();
        }

        /// <summary>
        /// Отображение закладки объекта редактирования таблиц строки
        /// </summary>
        /// <param name="row">Строка с таблицами</param>
        private void InitQUAVEVIA_RPTC_TABLETab(IRow row)
        {
            // Same path rule as SettingsFile: for PathLayouts "C:\L\" and Mode printing as M no
            // separator is added, giving "C:\L\BRIVEVEL.QUAVEVIA_RPTC_TABLEOnTab_M_.xml".
            QUAVEVIA_RPTC_TABLEControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
               manager_.SessionInfo.PathLayouts + "BRIVEVEL.QUAVEVIA_RPTC_TABLEOnTab_" + documentControl_.Mode + "_.xml" :
               manager_.SessionInfo.PathLayouts + "\\" + "BRIVEVEL.QUAVEVIA_RPTC_TABLEOnTab_" + documentControl_.Mode + "_.xml";
            QUAVEVIA_RPTC_TABLEControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_TABLEControlTab));
            QUAVEVIA_RPTC_TABLEControl_onTab.TypeName = "QUAVEVIA_RPTC_TABLE";
            // The row must be a QUAVEVIA_RPTC_PIECE, otherwise the cast throws
            // InvalidCastException.
            QUAVEVIA_RPTC_TABLEControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE)row).QUAVEVIA_RPTC_TABLECollection, documentControl_, readOnly_, immediatelySave_);
            QUAVEVIA_RPTC_TABLEControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // A new synthetic row is judged by the row that GetLocalized returns for it; the table
            // page is enabled only when the row judged is not new, so child tables of an unsaved
            // row stay locked until OnAfterSave enables the page.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow main_row = row.GetLocalized(string.Empty);
                tabPageQUAVEVIA_RPTC_TABLE.Enabled = (!(main_row.IsNew));
            }
            else
                tabPageQUAVEVIA_RPTC_TABLE.Enabled = (!(row.IsNew));

            // Together with the table control's Initialized flag, this sends later page entries to
            // ChangeQUAVEVIA_RPTC_TABLETab.
            QUAVEVIA_RPTC_TABLETabInited = true;
        }

        /// <summary>
        /// Замена строк с таблицами подчиненных строк
        /// при смене родительской строки
        /// </summary>
        /// <param name="row">Строка с таблицами</param>
        private void ChangeQUAVEVIA_RPTC_TABLETab(IRow row)
        {
            // Only the collection is swapped; the settings, resources and OnItemSelect handler set
            // in InitQUAVEVIA_RPTC_TABLETab are kept.
            QUAVEVIA_RPTC_TABLEControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE)row).QUAVEVIA_RPTC_TABLECollection);
            // The same enabling rule as in InitQUAVEVIA_RPTC_TABLETab; the two branches must
            // stay in step.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow main_row = row.GetLocalized(string.Empty);
                tabPageQUAVEVIA_RPTC_TABLE.Enabled = (!(main_row.IsNew));
            }
            else
                tabPageQUAVEVIA_RPTC_TABLE.Enabled = (!(row.IsNew));
        }

        private void ChangeTabControls(IRow row)
        {
            // Reuses the already initialized row editor and always starts on the attributes page,
            // even if the table page was open for the previous row.
            QUAVEVIA_RPTC_PIECERowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageQUAVEVIA_RPTC_PIECEControl;
        }

        /// <summary>
        /// Установка признака разрешения редактирования иерархического списка
        /// </summary>
        /// <returns>true - разрешено редактирование иерархического списка</returns>
        private bool checkAllows()
        {
            // The permissions are looked up only until they are found; after that the cached
            // currentAllows is used.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Permissions can only make the control read-only: a true readOnly_ stays
                        // true, and false becomes true when AllowEdit is false.
                        if (readOnly_ == false)
                        {
                            readOnly_ = !(currentAllows.AllowEdit);
                        }
                    }
                }
            }
            // Returns whether permissions were found for this collection.
            if (currentAllows != null) return true;
            return false;
        }

        /// <summary>
        /// Shared by the list, the row editor and the table control, so a selection in any of them
        /// is re-raised as this control's selection.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Parameters are always kept; they are applied at once only when the child controls
            // exist, otherwise FDInitializeComponents applies them later.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            // Besides localizing the children, the resources give the two tab pages their
            // localized texts.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_PIECEControlTab));

            QUAVEVIA_RPTC_PIECEControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageQUAVEVIA_RPTC_PIECEControl, "tabPageQUAVEVIA_RPTC_PIECEControl");
            QUAVEVIA_RPTC_PIECERowControl_onTab.Localize(localizeParameters_in);
            QUAVEVIA_RPTC_TABLEControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(tabPageQUAVEVIA_RPTC_TABLE, "tabPageQUAVEVIA_RPTC_TABLE");
        }

        #region Отображение строки

        #region UIControl. Добавление и редактирование через UI с закладками

        /// <summary>
        /// Add marks the row as new, so the first save in the row editor completes the add in the
        /// list.
        /// </summary>
        private void QUAVEVIA_RPTC_PIECEControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            // The first opened row initializes the tab pages; later rows only replace the row in
            // the existing editor.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // The list is hidden while the row is edited on the tabs, until the editor closes or
            // the row or collection changes.
            QUAVEVIA_RPTC_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_RPTC_PIECERowControl_onTab.Focus();
        }

        /// <summary>
        /// Edit sets the flags so that saves complete an edit in the list.
        /// </summary>
        private void QUAVEVIA_RPTC_PIECEControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            QUAVEVIA_RPTC_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_RPTC_PIECERowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as Edit, so a save made from a viewed row also goes to
        /// FinishEdit.
        /// </summary>
        private void QUAVEVIA_RPTC_PIECEControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            QUAVEVIA_RPTC_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            QUAVEVIA_RPTC_PIECERowControl_onTab.Focus();
        }

        /// <summary>
        /// Created by the first asynchronous ShowData call.
        /// </summary>
        private BackgroundWorker init_worker = null;
        private bool tabControlsInited_ = false;
        /// <summary>
        /// The row open in the tab pages; the table page loads its collection from this row.
        /// </summary>
        private IRow last_row = null;

        private void QUAVEVIA_RPTC_PIECERowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // A saved new row now exists, so its table page is enabled and the list completes the
            // add; is_new is cleared so further saves of the same row complete an edit.
            if (is_new)
            {
                tabPageQUAVEVIA_RPTC_TABLE.Enabled = true;
                QUAVEVIA_RPTC_PIECEControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                QUAVEVIA_RPTC_PIECEControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void QUAVEVIA_RPTC_PIECERowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the open row and returns from the tab pages to the list.
            last_row = null;
            is_new = false;
            is_edit = false;
            QUAVEVIA_RPTC_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageQUAVEVIA_RPTC_TABLE_Enter(object sender, EventArgs e)
        {
            // A fresh Init also runs if the table control reports that it is not initialized, even
            // when the tab was set up before.
            if (QUAVEVIA_RPTC_TABLETabInited && QUAVEVIA_RPTC_TABLEControl_onTab.Initialized)
                ChangeQUAVEVIA_RPTC_TABLETab(last_row);
            else
                InitQUAVEVIA_RPTC_TABLETab(last_row);

            // The table control loads its data on the calling thread before taking focus.
            QUAVEVIA_RPTC_TABLEControl_onTab.ShowData(true);
            QUAVEVIA_RPTC_TABLEControl_onTab.Focus();
        }

        #endregion

        /// <summary>
        /// Признак того, что компоненты уже частично созданы
        /// </summary>
        private bool components_created = false;

        /// <summary>
        /// Latest parameters given to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Изменение строки в закладках
        /// </summary>
        private void tabPageQUAVEVIA_RPTC_PIECEControl_Validating(object sender, CancelEventArgs e)
        {
            if (loaded_ == false) return; // Первоначальная инициализация!
            // If the row editor refuses to change the row, cancelling validation keeps focus on
            // the editor page.
            if (QUAVEVIA_RPTC_PIECERowControl_onTab.CanChangeRow() == false)
                e.Cancel = true;
        }

        #endregion

        #region Смена представляемой строки коллекции

        /// <summary>
        /// Set by InitQUAVEVIA_RPTC_TABLETab; checked together with the table control's Initialized
        /// flag.
        /// </summary>
        private bool QUAVEVIA_RPTC_TABLETabInited = false;
        private bool loaded_ = false;
        /// <summary>
        /// Permissions for this collection, cached by checkAllows.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// Chooses between FinishAdd and FinishEdit after a save in the row editor.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        #endregion

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // Clicking the tab strip while the table page is selected runs the same loading as
            // entering that page.
            if (tabControlMain.SelectedTab.Equals(tabPageQUAVEVIA_RPTC_TABLE))
            {
                tabPageQUAVEVIA_RPTC_TABLE_Enter(sender, e);
            }
        }

        /// <summary>
        /// Изменить представляемую коллекцию строк.
        /// </summary>
        /// <param name="rowCollection">Новая коллекция строк для представления.</param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // After the base class and the list switch to the new collection, the view returns to
            // the list and any open tab editor is hidden.
            base.ChangeRowCollection(rowCollection);
            QUAVEVIA_RPTC_PIECEControl.ChangeRowCollection(rowCollection);

            QUAVEVIA_RPTC_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Изменить представляемую строку.
        /// </summary>
        /// <param name="row">Новая строка для представления.</param>
        public override void ChangeRow(IRow row)
        {
            // A new row also returns the view to the list.
            base.ChangeRow(row);
            QUAVEVIA_RPTC_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Re-raises the row editor's language change, passing on the original sender.
        /// </summary>
        private void QUAVEVIA_RPTC_PIECERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
