/*
 * Hosts a list control for one row type together with a hidden tab page that holds a single-row
 * editor, and switches the view between the two. Loading is deferred: ShowData fills the list
 * once, either on the calling thread or in a BackgroundWorker, after access rights and the layout
 * settings file are set up, and OnEnd_Loading then marks the control loaded on the UI thread. The
 * list is set to use an external row editor, so its add, edit and view requests arrive as events;
 * the handlers fill the row editor, initializing it on first use, and swap visibility to show the
 * tab. Saving in the editor reports the row back to the list as a finished add or edit, and
 * closing the editor shows the list again. Language changes raised by either child are re-raised
 * by this control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Контрол, одна закладка на один тип - "RALDEVIK_MLOG"
    /// </summary>
    public partial class RALDEVIK_MLOGControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Lets OnEnd_Loading re-invoke itself through Control.Invoke when it is reached from a
        /// worker thread.
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Set when an asynchronous load starts and cleared only when that load fails, so after a
        /// successful load it stays set and blocks any new worker.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Becomes true after the row editor is first initialized; later add, edit or view requests
        /// only change the editor's row instead of initializing it again.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row most recently handed to the editor by an add, edit or view request; cleared when the
        /// editor is closed.
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents so that the designer controls are created and subscribed
        /// only once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept so they can be applied once the child
        /// controls exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Set by OnEnd_Loading; once true, ShowData only switches back to the list instead of
        /// loading again.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Access rights for this collection, looked up once by checkAllows and then reused.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True while the editor holds a row opened by an add request, so that the first save is
        /// reported to the list as a finished add.
        /// </summary>
        private bool is_new = false;
        /// <summary>
        /// True while the editor holds a row opened for edit or view.
        /// </summary>
        private bool is_edit = false;

        /// <summary>
        /// Требуется для конструктора по умолчанию в Design
        /// </summary>
        public RALDEVIK_MLOGControlTab()
            :this(null, null)
        {
        }

        /// <summary>
        /// Базовый конструктор
        /// </summary>
        public RALDEVIK_MLOGControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // In design mode, or when no object manager is given, only the designer controls are
            // built, with no localization or event subscriptions.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("RALDEVIK_MLOGControlTab - controls created");
                InitializeComponent();

                // Localization requested before the controls existed is applied here, now that
                // they have been created.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                RALDEVIK_MLOGControl.OnLanguageChanged += Control_OnLanguageChanged;
                RALDEVIK_MLOGRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Свойство указывает, выполнялось ли заполнение контрола. Для всех контролов используется ShowData() 
        /// и ShowData(bool synchronized) для того, чтобы выполнить разовое заполнение контрола
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// Если контрол не загружен, заполняет содержимое синхронно (замораживает интерфейс)
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// When synchronized is false, the load runs in a BackgroundWorker and this call returns at
        /// once; the control becomes loaded later, when OnEnd_Loading runs.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_MLOGControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Only one worker runs at a time. A repeated call while it runs does nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Gives the worker thread the interface culture, so that any culture-dependent work
            // done during the load uses the interface language and not the worker's default
            // culture.
            Application.CurrentCulture = manager_.InterfaceCultureInfo;

            Thread.CurrentThread.CurrentCulture = manager_.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = manager_.InterfaceCultureInfo;

            InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load releases the worker so that a later call can start loading again.
            if (e.Error != null)
            {
                // Clearing the worker on failure is what lets a later ShowData(false) start a new
                // load.
                Debug.WriteLine("RALDEVIK_MLOGControlTab - loading failed: " + e.Error);
                init_worker = null;
            }
        }

        private void OnEnd_Loading()
        {
            // When called from the background load, the rest of the method runs on the UI thread
            // through a synchronous Invoke.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                RALDEVIK_MLOGRowControl_onTab.Visible = true;

                loaded_ = true;
                Refresh();

                // An item-select event is raised only if this control already has focus, so that
                // its parent learns that the newly loaded control is the active one.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Runs on whichever thread ShowData chose. Access rights are checked before the list is
        /// initialized, because checkAllows may switch readOnly_ to true, and that value is passed
        /// to Init.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();

            // The layout file name depends on the document mode. A trailing backslash is not
            // doubled: "C:\L" and "C:\L\" both give "C:\L\RALDEVIK.RALDEVIK_MLOGTabControl_" +
            // Mode + "_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts +
                "RALDEVIK.RALDEVIK_MLOGTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\" +
                "RALDEVIK.RALDEVIK_MLOGTabControl_" + documentControl_.Mode + "_.xml";

            RALDEVIK_MLOGControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            // The last argument is always true here.
            RALDEVIK_MLOGControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            ((IActiveItem)RALDEVIK_MLOGControl).OnItemSelect += Piece_OnItemSelect;

            RALDEVIK_MLOGControl.OnExternalStartAdd += RALDEVIK_MLOGControl_OnExternalStartAdd;
            RALDEVIK_MLOGControl.OnExternalStartEdit += RALDEVIK_MLOGControl_OnExternalStartEdit;
            RALDEVIK_MLOGControl.OnExternalStartView += RALDEVIK_MLOGControl_OnExternalStartView;

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            // The list fills its data before OnEnd_Loading marks this control as loaded.
            RALDEVIK_MLOGControl.ShowData();
            
            // Completion runs while holding the lock on this instance, so it cannot overlap other
            // code that locks the same instance.
            lock (this)
            {
                OnEnd_Loading();
            } 
        }

        /// <summary>
        /// Called only while tabControlsInited_ is false, so the editor's Init and its event
        /// subscriptions happen once; afterwards ChangeTabControls only changes the row.
        /// </summary>
        void InitTabControls(IRow row)
        {
            // убеждаемся, что контролы созданы
            FDInitializeComponents();
            checkAllows();

            RALDEVIK_MLOGRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            RALDEVIK_MLOGRowControl_onTab.ParentRowCollectionControl=this;
            RALDEVIK_MLOGRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)RALDEVIK_MLOGRowControl_onTab).OnItemSelect += Piece_OnItemSelect;
            RALDEVIK_MLOGRowControl_onTab.OnLanguageChanged += RALDEVIK_MLOGRowControl_onTab_OnLanguageChanged;

            RALDEVIK_MLOGRowControl_onTab.OnClose += new EventHandler(RALDEVIK_MLOGRowControl_onTab_OnClose);
            RALDEVIK_MLOGRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_MLOGRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the already initialized editor for another row, passing the current ReadOnly
        /// state, and brings its page to the front.
        /// </summary>
        void ChangeTabControls(IRow row)
        {
            RALDEVIK_MLOGRowControl_onTab.ChangeRow(row,ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_MLOGControl;
        }

        /// <summary>
        /// Returns true once access rights are cached. The lookup runs only while nothing is cached
        /// and a document control is present. It can make the control read-only when editing is not
        /// allowed, but it never clears a read-only flag that is already set.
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

            if (currentAllows != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// При активации под-контрола генерируется событие активации для родительского контрола, при этом в параметрах 
        /// возвращается ссылка на под-контрол
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Only records the parameters while the child controls do not yet exist;
        /// FDInitializeComponents applies them after creating the controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            // если контролы созданы - требуется локализация
            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Uses the most recently stored parameters for both child controls and reloads the tab
        /// page's resources from this control's resource set.
        /// </summary>
        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            RALDEVIK_MLOGControl.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageRALDEVIK_MLOGControl, "tabPageRALDEVIK_MLOGControl");
            RALDEVIK_MLOGRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Обработчик вызывается при необходимости создания новой записи внешним редактором записей
        /// </summary>
        void RALDEVIK_MLOGControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Each request first records the row and its mode, then prepares the editor, and only
            // then hides the list and shows the editor tab.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            
            RALDEVIK_MLOGControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        /// <summary>
        /// Обработчик вызывается при необходимости редактирования внешним редактором записей
        /// </summary>
        void RALDEVIK_MLOGControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            
            RALDEVIK_MLOGControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        /// <summary>
        /// Обработчик вызывается при необходимости просмотра внешним редактором записей
        /// </summary>
        void RALDEVIK_MLOGControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            // View sets the same flags as edit, so a save made from a view request is reported to
            // the list through FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_MLOGControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_MLOGRowControl_onTab.Focus();
        }

        void RALDEVIK_MLOGRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // is_new is cleared after the first save, so any further save of the same row in the
            // editor is reported as an edit.
            if (is_new)
            {
                RALDEVIK_MLOGControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_MLOGControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing resets the editing state and shows the list again; the list is not told that an
        /// add or edit has finished.
        /// </summary>
        void RALDEVIK_MLOGRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageRALDEVIK_MLOGControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading has finished, validation always passes, since the editor may not have
            // a row yet.
            if (!loaded_)
                return;
            // If the editor refuses to give up its current row, validation is cancelled and focus
            // stays on the editor page.
            if (!RALDEVIK_MLOGRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the new collection to the base and to the list, then shows the list, hiding the
        /// editor tab even if a row is open there.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_MLOGControl.ChangeRowCollection(rowCollection);

            RALDEVIK_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
        }
        /// <summary>
        /// A row change from outside also returns the view to the list.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_MLOGControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void RALDEVIK_MLOGRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
