/*
 * Hosts a list control for schedule repeat-period rows and a tab page holding a row editor, and
 * shows only one of them at a time. When the list raises an external add, edit or view request,
 * the list is hidden and the editor opens on that row. Loading goes through ShowData, either
 * directly or on a BackgroundWorker: FDInitializeComponents, then checkAllows, then list Init and
 * ShowData, and finally OnEnd_Loading, which marshals back to the UI thread and marks the control
 * loaded. The editor is set up on the first request and reused after that. is_new tells the save
 * handler whether to finish an add or an edit on the list, and closing the editor, changing the
 * row or changing the collection all bring back the list.
 */
using System;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Document;

using System.Threading;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;


namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
	public partial class STDScheduleRepeatPeriodMainControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		/// <summary>
		/// List control that fills this control whenever no row is being edited; it is built with
		/// ExternalRowEditor set, so it hands add, edit and view requests to the handlers below.
		/// </summary>
		private Objects.STDScheduleRepeatPeriod.STDScheduleRepeatPeriodMainControlOnTab STDScheduleRepeatPeriodMainControl;
		/// <summary>
		/// Hidden at start; it is made visible only while the row editor on its single page is
		/// open.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageSTDScheduleRepeatPeriodMainControl;
        /// <summary>
        /// Row editor shown inside the tab page; Init is called on it only once, by
        /// InitTabControls, and later rows are passed through ChangeRow.
        /// </summary>
        private STDScheduleRepeatPeriodMainRowControl STDScheduleRepeatPeriodMainRowControl_onTab;

        /// <summary>
        /// Used only for asynchronous loading; reset only when a load fails.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Becomes true after InitTabControls and chooses between InitTabControls and
        /// ChangeTabControls in the external request handlers.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Row most recently opened in the editor, cleared when the editor closes.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        ///  Одноразовый конструктор. При нем не идет загрузка GUI объекта до вызова метода ShowData.
        /// </summary>
        public STDScheduleRepeatPeriodMainControlTab() : this(null, null)
        {
        }

        /// <summary>
        /// Guards FDInitializeComponents so that InitializeComponent and the event subscriptions
        /// run at most once through that path.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Latest localization request; it is kept so that a request made before the child controls
        /// exist can be replayed once they are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Конструктор.
        /// </summary>
        public STDScheduleRepeatPeriodMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
            // Both values are stored before any child control is built, because
            // InitializeComponent passes GUIObjectManager and DocumentControl to the child
            // controls' constructors.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            if (!this.DesignMode)
            {
                if (GUIObjectManager_ != null)
                {
                    // With a manager present, creation goes through the guarded path, which also
                    // localizes the controls and forwards their language-change events; without
                    // one, only the bare designer layout is built.
                    FDInitializeComponents();
                }
                else InitializeComponent();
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
                System.Diagnostics.Debug.WriteLine("STDScheduleRepeatPeriodMainControlTab - controls created");
                InitializeComponent();
                // Replays a doLocalize call that arrived while the controls did not exist yet.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                STDScheduleRepeatPeriodMainControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                STDScheduleRepeatPeriodMainRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only by OnEnd_Loading, so it means the list, or the editor, has finished its first
        /// load.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Access rights for this collection, looked up once and cached by checkAllows; null means
        /// none were found.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// True only between an external add request and its first save or close; it makes the save
        /// handler call FinishAdd instead of FinishEdit.
        /// </summary>
        private bool is_new = false;

        private bool is_edit = false;

        /// <summary>
        /// Флаг, показывающий, загружен ли объект (GUI и данные). 
        /// </summary>
        public bool Loaded { get { return loaded_; } }

        /// <summary>
        /// Синхронный метод загрузки GUI объекта с данными.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        ///  Метод загрузки GUI объекта с данными.
        /// </summary>
        /// <param name="synchronized">если false, то создает объект BackgroundWorker, который будет загружать GUI асинхронно</param>
        public void ShowData(bool synchronized)
        {
            // A second call after a load only switches back to the list view and does not load
            // again.
            if (loaded_)
            {
                this.STDScheduleRepeatPeriodMainControl.Visible = true;
                this.tabControlMain.Visible = false;
                return;
            }

            if (synchronized)
            {
                InitFDControls();
                return;
            }

            // Only one worker runs at a time. Further calls while it runs start nothing; a failed
            // load clears it, so that a later call loads again.
            if (init_worker == null)
            {
                // On success the worker is left in place and loaded_ becomes true, so later calls
                // return at the loaded check above.
                init_worker = new System.ComponentModel.BackgroundWorker();
                init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                init_worker.RunWorkerAsync();
            }
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread does not take the UI thread's culture, so it is set to the
            // interface culture here before any resources are loaded for the controls.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Clearing the worker lets a later asynchronous ShowData start a new load; the
                // error is passed to the application's thread-exception handling.
                init_worker = null;
                System.Windows.Forms.Application.OnThreadException(e.Error);
            }
        }

        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            // InitFDControls can run on the worker thread, so this re-enters itself through Invoke
            // and does the visibility and flag changes on the UI thread.
            if (this.InvokeRequired)
            {
                OnEndHandler handler = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(handler);
                return;
            }

            STDScheduleRepeatPeriodMainRowControl_onTab.Visible = true;
            loaded_ = true;

            this.Refresh();

            // The item-select event is raised only if the control already has focus, so the owner
            // learns about the newly loaded collection without stealing focus.
            if (this.Focused) Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        private void InitFDControls()
        {
            FDInitializeComponents();

            // Must run before the list is initialised, because it can switch readOnly_ to true and
            // that value is passed to Init.
            checkAllows();

            // Puts exactly one backslash between the layouts folder and the file name. For
            // example, "Layouts" and "Layouts\" with Mode M both give
            // "Layouts\STDScheduleRepeatPeriod.STDScheduleRepeatPeriodMainTabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDScheduleRepeatPeriod.STDScheduleRepeatPeriodMainTabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\" + "STDScheduleRepeatPeriod.STDScheduleRepeatPeriodMainTabControl_" + documentControl_.Mode + "_.xml";
                        
            this.STDScheduleRepeatPeriodMainControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainControlTab));
            this.STDScheduleRepeatPeriodMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            this.STDScheduleRepeatPeriodMainControl.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            this.STDScheduleRepeatPeriodMainControl.OnExternalStartAdd += new GUIEvents.RowEventHandler(STDScheduleRepeatPeriodMainControl_OnExternalStartAdd);
            this.STDScheduleRepeatPeriodMainControl.OnExternalStartEdit += new GUIEvents.RowEventHandler(STDScheduleRepeatPeriodMainControl_OnExternalStartEdit);
            this.STDScheduleRepeatPeriodMainControl.OnExternalStartView += new GUIEvents.RowEventHandler(STDScheduleRepeatPeriodMainControl_OnExternalStartView);

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            STDScheduleRepeatPeriodMainControl.ShowData();
            // OnEnd_Loading is called while holding a lock on this control instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first external add, edit or view request: it binds the editor to the row and
        /// the collection, makes this control its parent, subscribes to its select, language, close
        /// and after-save events, and marks the editor as initialised.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            this.STDScheduleRepeatPeriodMainRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainControlTab));
            this.STDScheduleRepeatPeriodMainRowControl_onTab.ParentRowCollectionControl = this;
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            this.STDScheduleRepeatPeriodMainRowControl_onTab.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            this.STDScheduleRepeatPeriodMainRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(STDScheduleRepeatPeriodMainRowControl_onTab_OnLanguageChanged);
            this.STDScheduleRepeatPeriodMainRowControl_onTab.OnClose += new EventHandler(STDScheduleRepeatPeriodMainRowControl_onTab_OnClose);
            this.STDScheduleRepeatPeriodMainRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDScheduleRepeatPeriodMainRowControl_onTab_OnAfterSave);
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            this.OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the editor that is already initialised and brings its tab page forward.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            STDScheduleRepeatPeriodMainRowControl_onTab.ChangeRow(row, this.ReadOnly);
            this.tabControlMain.SelectedTab = this.tabPageSTDScheduleRepeatPeriodMainControl;
        }

        /// <summary>
        /// Looks up the rights under typeName_ only while nothing is cached yet. The rights can
        /// only make the control more restrictive: if the control is already read-only it stays so,
        /// and otherwise readOnly_ becomes the inverse of AllowEdit. The return value tells whether
        /// any rights were found.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true; else return false;
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Only stores the parameters until the child controls exist; FDInitializeComponents
            // applies them later.
            localizeParameters_in = localizeParameters;
            if(components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            LocalizeParameters localizeParameters = localizeParameters_in;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatPeriodMainControlTab));
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.STDScheduleRepeatPeriodMainControl).Localize(localizeParameters);
            // Applies the resource values for the tab page, such as its caption, for the culture
            // in the parameters.
            resources.ApplyResources(this.tabPageSTDScheduleRepeatPeriodMainControl, "tabPageSTDScheduleRepeatPeriodMainControl");
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Localize(localizeParameters);
         }

        private void STDScheduleRepeatPeriodMainControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
        {
            // Records the row and marks an add, so that the first save finishes the add on the
            // list.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (this.tabControlsInited_ == true) this.ChangeTabControls(e.Row);
            else this.InitTabControls(e.Row);
            this.STDScheduleRepeatPeriodMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Focus();
        }

        private void STDScheduleRepeatPeriodMainControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
        {
            // Same flow as an add request, but marked as an edit, so a save calls FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (this.tabControlsInited_ == true) this.ChangeTabControls(e.Row);
            else this.InitTabControls(e.Row);
            this.STDScheduleRepeatPeriodMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Focus();
         }

        private void STDScheduleRepeatPeriodMainControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
        {
            // A view request sets the same flags as an edit request, so a save from this view also
            // goes through FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (this.tabControlsInited_ == true) this.ChangeTabControls(e.Row);
            else this.InitTabControls(e.Row);
            this.STDScheduleRepeatPeriodMainControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Focus();
         }

        private void STDScheduleRepeatPeriodMainRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // After FinishAdd, is_new is cleared, so any further save of the same row while the
            // editor stays open is reported as an edit.
            if (is_new)
            {
                STDScheduleRepeatPeriodMainControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
            }
            else STDScheduleRepeatPeriodMainControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        private void STDScheduleRepeatPeriodMainRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Resets the request state and swaps back from the editor to the list.
            last_row = null;
            is_new = false;
            is_edit = false;
            this.STDScheduleRepeatPeriodMainControl.Visible = true;
            this.tabControlMain.Visible = false;
           }

        private void tabPageSTDScheduleRepeatPeriodMainControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before the first load ends the editor has no row, so focus may leave freely.
            if (!loaded_) return;
            // Keeps focus on the page while the editor refuses to give up its current row.
            if (!STDScheduleRepeatPeriodMainRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the base class switches collections, the list is rebound to the new collection and
        /// brought back into view, hiding any open editor.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            STDScheduleRepeatPeriodMainControl.ChangeRowCollection(rowCollection);
            this.STDScheduleRepeatPeriodMainControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // Leaves any open editor and shows the list again after the base class has changed the
            // row.
            base.ChangeRow(row);
            this.STDScheduleRepeatPeriodMainControl.Visible = true;
            this.tabControlMain.Visible = false;
        }
        private void STDScheduleRepeatPeriodMainRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
       
    }
}
