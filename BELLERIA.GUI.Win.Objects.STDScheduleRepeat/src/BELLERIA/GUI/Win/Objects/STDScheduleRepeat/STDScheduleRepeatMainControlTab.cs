/*
 * Hosts a schedule-repeat list control and, hidden behind it, a one-page tab control that holds a
 * row editor, and swaps between them so that an add, edit or view request from the list opens the
 * editor in place of the list. The constructor builds the designer components once; ShowData then
 * initialises the list either on the calling thread or on a one-off background worker, and
 * OnEnd_Loading marks the control loaded on the UI thread. The row editor is set up on the first
 * request and only rebound to a new row afterwards. Saves in the editor go back to the list as a
 * finished add or edit, and closing the editor or changing the collection or row shows the list
 * again. Localization asked for before the components exist is stored and replayed once they are
 * created.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeat
{
    /// <summary> 
    /// Веб-адаптированный интерфейс для класса "Схема повтора графика". 
    /// Клиентская часть (закладки). 
    /// </summary> 
    public partial class STDScheduleRepeatMainControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Decides whether an add, edit or view request calls InitTabControls, which does the full
        /// setup and event wiring once, or only ChangeTabControls, which rebinds the editor to
        /// another row.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Делегат, описывающий текст функции обработки завершения создания основных
        /// полей ввода. 
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Отображение, выбранной записи из коллекции докумнета.
        /// </summary>
        private STDScheduleRepeatMainRowControl STDScheduleRepeatMainRowControl_onTab;
        /// <summary>
        /// Row most recently opened in the editor; the close handler clears it.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Закладка - "Схема повтора графика".
        /// </summary>
        private STDScheduleRepeatMainControlOnTab STDScheduleRepeatMainControl;

        /// <summary>
        /// Конструктор. 
        /// </summary>
        public STDScheduleRepeatMainControlTab() : this(null, null)
        {

        }

        /// <summary> 
        /// Инициализация экземпляра класса "Веб-адаптированный интерфейс для класса "Схема повтора графика"".
        /// Клиентская часть (закладки). 
        /// </summary> 
        public STDScheduleRepeatMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager; documentControl_ = documentControl;

            // In the designer, or without a GUI object manager, only the plain designer layout is
            // built, with no localization or language-event wiring.
            if (!DesignMode && GUIObjectManager_ != null) FDInitializeComponents(); else InitializeComponent();
        }

        /// <summary>
        /// Вызов инициализации.
        /// </summary>
        bool components_created = false;
        private void FDInitializeComponents()
        {
            // Guards against building the child controls and subscribing their language events
            // more than once, since both InitFDControls and InitTabControls call this method.
            if (!components_created)
            {
                Debug.WriteLine("STDScheduleRepeatMainControlTab - controls created");
                InitializeComponent();
                // A doLocalize call that came before the components existed only stored its
                // parameters; they are applied here now that the controls can take them.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                STDScheduleRepeatMainControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDScheduleRepeatMainRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        bool loaded_ = false;
        /// <summary>
        /// загружен ли объект
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// Отображение полей ввода с предварительным их созданием или обновлением.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Отображение полей ввода с предварительным их созданием или обновлением.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loaded, showing data only brings the list back to the front; it does not
            // initialise anything again.
            if (loaded_)
            {
                STDScheduleRepeatMainControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    // The worker is created at most once and the field is never reset, so later
                    // unsynchronized calls made before loading finishes start nothing new.
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private BackgroundWorker init_worker = null;

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the UI thread's culture, so it is set to the interface
            // culture before InitFDControls reads resources and localizes.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // When called from the background worker, the call is passed to the UI thread through
            // Invoke, because it changes visibility and refreshes the control.
            if (InvokeRequired)
            {
                   OnEndHandler del = OnEnd_Loading;
                   Invoke(del);
            }
            else
            {
                STDScheduleRepeatMainRowControl_onTab.Visible = true;
                // After this flag is set, ShowData takes its short path and tab-page validation
                // starts checking the editor.
                loaded_ = true;

                Refresh();

                // The item-select event is raised only when this control has focus, so a load that
                // finishes in the background does not take the active item.
                if (Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }            
        }

        private void InitFDControls()
        {
            FDInitializeComponents();

            // Access rights must be read before readOnly_ is handed to the list control in Init
            // below.
            checkAllows();

            // A backslash is added only when PathLayouts does not already end with one, so both
            // forms give one separator before the file name, which ends in "_" +
            // documentControl_.Mode + "_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? (manager_.SessionInfo.PathLayouts + @"STDScheduleRepeat.STDScheduleRepeatMainTabControl_" + documentControl_.Mode + "_.xml") : (manager_.SessionInfo.PathLayouts + @"\STDScheduleRepeat.STDScheduleRepeatMainTabControl_" + documentControl_.Mode + "_.xml");

            STDScheduleRepeatMainControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDScheduleRepeatMainControlTab));
            STDScheduleRepeatMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)STDScheduleRepeatMainControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            // The list raises these events instead of editing rows itself, because the designer
            // sets ExternalRowEditor to true; the handlers open the tabbed editor.
            STDScheduleRepeatMainControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDScheduleRepeatMainControl_OnExternalStartAdd);
            STDScheduleRepeatMainControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDScheduleRepeatMainControl_OnExternalStartEdit);
            STDScheduleRepeatMainControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDScheduleRepeatMainControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(
                new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            STDScheduleRepeatMainControl.ShowData();

            // Holds this control's lock while loading is finished.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            STDScheduleRepeatMainRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDScheduleRepeatMainControlTab));
            STDScheduleRepeatMainRowControl_onTab.ParentRowCollectionControl = this;
            // The editor gets this control as its parent collection control and the readOnly_
            // value that checkAllows has just narrowed.
            STDScheduleRepeatMainRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)STDScheduleRepeatMainRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            STDScheduleRepeatMainRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDScheduleRepeatMainRowControl_onTab_OnLanguageChanged);
            STDScheduleRepeatMainRowControl_onTab.OnClose += new EventHandler(STDScheduleRepeatMainRowControl_onTab_OnClose);
            STDScheduleRepeatMainRowControl_onTab.OnAfterSave += new RowEventHandler(STDScheduleRepeatMainRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(
                new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

              // The flag is set before OnEnd_Loading, so a request that comes during the refresh
              // goes to ChangeTabControls and does not wire the events a second time.
              tabControlsInited_ = true;

              OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            STDScheduleRepeatMainRowControl_onTab.ChangeRow(row, ReadOnly);

            // The editor's page is selected again, so after the rebind it is the page on show.
            tabControlMain.SelectedTab = tabPageSTDScheduleRepeatMainControl;
        }

        private bool checkAllows()
        {
            // Access settings are read only while none have been found; after that the cached
            // currentAllows is reused.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // readOnly_ can only go from false to true here: a collection already set
                        // read-only stays so even if editing is allowed.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            // Returns whether access settings for this collection were found.
            if (currentAllows != null) return true; else return false;
        }

        private GUIRowCollectionAccess currentAllows = null;

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        LocalizeParameters localizeParameters_in = null;

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always kept, so FDInitializeComponents can replay them if the
            // components do not exist yet.
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(STDScheduleRepeatMainControlTab));
            STDScheduleRepeatMainControl.Localize(localizeParameters_in);
            // Only the tab page's text comes from this class's own resources; the list and the
            // editor localize themselves.
            resources.ApplyResources(this.tabPageSTDScheduleRepeatMainControl, "tabPageSTDScheduleRepeatMainControl");
            STDScheduleRepeatMainRowControl_onTab.Localize(localizeParameters_in);
        }

        bool is_new = false;
        bool is_edit = false;

        private void STDScheduleRepeatMainControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            // The first request sets up the editor; later ones only rebind it to the given row.
            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            // The list and the tab control fill the same area, so one is hidden whenever the other
            // is shown.
            STDScheduleRepeatMainControl.Visible = false;
            tabControlMain.Visible = true;

            STDScheduleRepeatMainRowControl_onTab.Focus();
        }

        private void STDScheduleRepeatMainControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            STDScheduleRepeatMainControl.Visible = false;
            tabControlMain.Visible = true;

            STDScheduleRepeatMainRowControl_onTab.Focus();
        }

        private void STDScheduleRepeatMainControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            STDScheduleRepeatMainControl.Visible = false;
            tabControlMain.Visible = true;

            STDScheduleRepeatMainRowControl_onTab.Focus();
        }

        private void STDScheduleRepeatMainRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                // is_new is cleared after the first save, so saving the same row again is reported
                // to the list as an edit, not as a second add.
                STDScheduleRepeatMainControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                STDScheduleRepeatMainControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void STDScheduleRepeatMainRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // All edit state is reset and the list is shown again; the editor's controls stay
            // built for the next request.
            last_row = null;
            is_new = false;
            is_edit = false;

            STDScheduleRepeatMainControl.Visible = true;
            tabControlMain.Visible = false;
        }

private void tabPageSTDScheduleRepeatMainControl_Validating(object sender, CancelEventArgs e)
{
    // Before loading ends the editor has no row yet, so the check is skipped.
    if (!loaded_) return;

    // Cancelling keeps focus on the page while the editor reports that its current row may not be
    // left.
    if (!STDScheduleRepeatMainRowControl_onTab.CanChangeRow()) e.Cancel = true;
}

private void tabControlMain_Click(object sender, EventArgs e)
{
}

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            // The new collection is handed on to the list, and the list is shown, since any row
            // open in the editor belonged to the old collection.
            STDScheduleRepeatMainControl.ChangeRowCollection(rowCollection);

            STDScheduleRepeatMainControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);

            // Only the list is shown again; the editor keeps its last row until the next add, edit
            // or view request rebinds it.
            STDScheduleRepeatMainControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDScheduleRepeatMainRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
