/*
 * Shows a list grid of rows and, when the grid starts an add, edit or view, hides the grid and
 * shows a tab page with a row editor for that row. Controls are created once by
 * FDInitializeComponents. InitFDControls then wires up the list, either on the calling thread or
 * on a BackgroundWorker, and OnEnd_Loading finishes the load on the UI thread by setting loaded_.
 * The editor is set up on the first start event through InitTabControls and reused afterwards
 * through ChangeTabControls. The is_new flag decides whether a save finishes an add or an edit on
 * the list, and closing the editor shows the list again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using System.Threading;
using BELLERIA.BLL.Document;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
// The tab of the RegisteredProceduresList part, which FDTypeListObjectControlTab hosts; written in the shape of JournalListControlTab.
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Контрол отображения списка со встроенным на вкладке контролом изменения данных
    /// </summary>
	public partial class RegisteredProceduresListControlTab : RowCollectionControlBase
	{
		#region Private members
		/// <summary>
		/// The list grid. It is visible exactly when tabControlMain is hidden, and every method
		/// here that toggles one sets the other to the opposite value.
		/// </summary>
		private RegisteredProceduresListControlOnTab			RegisteredProceduresListControl;

		/// <summary>
		/// Holds the editor page and is shown only while a row is being added, edited or viewed.
		/// </summary>
		private TabControl tabControlMain;
        private TabPage tabPageRegisteredProceduresListControl;

        public delegate void OnEndHandler();
        /// <summary>
        /// Created at most once by ShowData(false). While it is non-null, further asynchronous
        /// ShowData calls start no second load.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set by InitTabControls so that later start events reuse the editor through
        /// ChangeTabControls instead of subscribing its handlers again.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;

		/// <summary>
		/// Guards FDInitializeComponents so that InitializeComponent and the language subscriptions
		/// run only once.
		/// </summary>
		bool components_created = false;
		/// <summary>
		/// Holds the last parameters given to doLocalize. laterDoLocalize reads them, so they must
		/// be set before it runs.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;
		bool loaded_ = false;

        /// <summary>
        /// Cached by checkAllows on its first successful lookup. It stays null when
        /// documentControl_ is null or has no entry for the type.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

		#endregion
        /// <summary>
        /// True from a start-add until the first save or a close. OnAfterSave reads it to choose
        /// FinishAdd over FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Внутренняя редакция карточки на вкладке
        /// </summary>
        private RegisteredProceduresListRowControl RegisteredProceduresListRowControl_onTab;
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public RegisteredProceduresListControlTab() : this(null, null) { }
        /// <summary>
        /// Конструктор с явным заполнением параметров
        /// </summary>
        /// <param name="guiObjectManager">Доступ к глобальному менеджеру для дополнительных функций системы</param>
        /// <param name="documentControl">Вызывающий контрол</param>
        public RegisteredProceduresListControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Stored before the check below, because that condition reads GUIObjectManager_.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // In design mode or without a manager, only the designer layout is built, no language
            // handlers are attached, and components_created stays false.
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
				Debug.WriteLine("RegisteredProceduresListControlTab - controls created");
				InitializeComponent();
				// Applies parameters from a doLocalize call that arrived before the child controls
				// existed and therefore could not be applied then.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Language changes from the list and the editor are both passed on to this
				// control's own subscribers.
				RegisteredProceduresListControl.OnLanguageChanged += Control_OnLanguageChanged;
				RegisteredProceduresListRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public bool Loaded {
			get { return loaded_; }
		}

        /// <summary>
        /// Показать данные
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// Показать данные
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loading has finished, ShowData only resets the view to the list, which hides
            // any open editor.
            if (loaded_)
            {
                RegisteredProceduresListControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A second asynchronous request made while the worker already exists is ignored.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }


        /// <summary>
        /// The worker thread sets its cultures to the interface culture, so that resources loaded
        /// by InitFDControls on this thread use the interface language.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // в новом потоке инициализируем языковое окружение
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // When called from the worker thread, this method re-enters itself on the UI thread
            // through Invoke, which blocks the worker until the UI-side part completes.
            if (InvokeRequired)
            {
                Invoke(new OnEndHandler(OnEnd_Loading));
            }
            else
            {
                // догружаем вторую вкладку
                RegisteredProceduresListRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // восстановление выделения в гриде на первой вкладке
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        /// <summary>
        /// Непосредственная инициализация контролов
        /// </summary>
        private void InitFDControls()
        {
			// Calling this again after components_created is set does nothing, so the synchronous
			// and asynchronous paths can share it.
			FDInitializeComponents();
            // Must run before readOnly_ is passed to Init below, because checkAllows may switch
            // readOnly_ to true.
            checkAllows();
			// Adds a backslash only when PathLayouts lacks one, so for PathLayouts "L" and Mode
			// "M" both "L" and "L\" give "L\FDTypeList.RegisteredProceduresListTabControl_M_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.RegisteredProceduresListTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "FDTypeList.RegisteredProceduresListTabControl_" + documentControl_.Mode + "_.xml";
			RegisteredProceduresListControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RegisteredProceduresListControlTab));
			RegisteredProceduresListControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_ , true);
			RegisteredProceduresListControl.OnItemSelect += Piece_OnItemSelect;
            RegisteredProceduresListControl.OnExternalStartAdd += RegisteredProceduresListControl_OnExternalStartAdd;
            RegisteredProceduresListControl.OnExternalStartEdit += RegisteredProceduresListControl_OnExternalStartEdit;
            RegisteredProceduresListControl.OnExternalStartView += RegisteredProceduresListControl_OnExternalStartView;
			this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			RegisteredProceduresListControl.ShowData();
			// Only one thread at a time can be inside OnEnd_Loading through this method.
			lock (this)
			{
				OnEnd_Loading();
			}
        }

        /// <summary>
        /// Runs on the first add, edit or view. Subscribing the editor's handlers here instead of
        /// in ChangeTabControls keeps them from being attached twice.
        /// </summary>
        private void InitTabControls(IRow row)
        {
			FDInitializeComponents();
            checkAllows();
			RegisteredProceduresListRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RegisteredProceduresListControlTab));
            RegisteredProceduresListRowControl_onTab.ParentRowCollectionControl = this;
			RegisteredProceduresListRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			RegisteredProceduresListRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
			RegisteredProceduresListRowControl_onTab.OnLanguageChanged += RegisteredProceduresListRowControl_onTab_OnLanguageChanged;
            RegisteredProceduresListRowControl_onTab.OnClose += RegisteredProceduresListRowControl_onTab_OnClose;
            RegisteredProceduresListRowControl_onTab.OnAfterSave += RegisteredProceduresListRowControl_onTab_OnAfterSave;
			this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            // The editor takes the read-only state from the ReadOnly property. Selecting the page
            // then brings the editor to the front.
            RegisteredProceduresListRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageRegisteredProceduresListControl;
        }
        /// <summary>
		/// Проверка прав всей TypeList
		/// </summary>
		bool checkAllows()
		{
			// Looks up the rights once and caches the result. readOnly_ can only move from false
			// to true here. For example, readOnly_ false with AllowEdit false gives true, while
			// readOnly_ true stays true whatever AllowEdit is.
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
			// Reports whether rights were found. The callers in this class ignore the result.
			if (currentAllows != null) return true; else return false;
		}
	  
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
			Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
			// The parameters are always stored, but they are applied only once the controls exist.
			// Otherwise FDInitializeComponents applies them after creation.
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
        }

		void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisteredProceduresListControlTab));
			RegisteredProceduresListControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRegisteredProceduresListControl, "tabPageRegisteredProceduresListControl");
            RegisteredProceduresListRowControl_onTab.Localize(localizeParameters_in);
		}

        private void RegisteredProceduresListControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // The add, edit and view handlers differ only in the flags they set, and view sets
            // is_edit just as edit does.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // The grid is hidden only after the editor has been given the row, so the editor page
            // never appears with a stale row.
            RegisteredProceduresListControl.Visible = false;
            tabControlMain.Visible = true;
            RegisteredProceduresListRowControl_onTab.Focus();
            
        }

        private void RegisteredProceduresListControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RegisteredProceduresListControl.Visible = false;
            tabControlMain.Visible = true;
            RegisteredProceduresListRowControl_onTab.Focus();

        }

        private void RegisteredProceduresListControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RegisteredProceduresListControl.Visible = false;
            tabControlMain.Visible = true;
            RegisteredProceduresListRowControl_onTab.Focus();

        }

        private void RegisteredProceduresListRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // is_new is cleared after the first save, so further saves in the same open editor
            // finish as edits. For example, an add followed by a save calls FinishAdd, and a
            // second save calls FinishEdit.
            if (is_new)
            {
                RegisteredProceduresListControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RegisteredProceduresListControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void RegisteredProceduresListRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing resets the flags and returns to the list. The editor stays initialized so
            // the next start event can reuse it.
            last_row = null;
            is_new = false;
            is_edit = false;
            RegisteredProceduresListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageRegisteredProceduresListControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes, leaving the page is never blocked. Afterwards, the editor's
            // CanChangeRow decides, and a false result cancels the change.
            if (!loaded_) return;
            if (!RegisteredProceduresListRowControl_onTab.CanChangeRow()) 
                e.Cancel = true;

        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            // Only the list receives the new collection here, and any open editor is hidden.
            RegisteredProceduresListControl.ChangeRowCollection(rowCollection);
            RegisteredProceduresListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // After the base change, the view always returns to the list.
            base.ChangeRow(row);
            RegisteredProceduresListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void RegisteredProceduresListRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

	}
}
