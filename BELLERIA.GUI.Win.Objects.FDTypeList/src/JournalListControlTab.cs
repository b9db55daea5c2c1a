/*
 * Shows a journal row list and, when that list raises an external add, edit or view, hides the
 * list and shows a tab holding a row editor for the chosen row. Setup is deferred: the constructor
 * builds the child controls, and ShowData either loads the list at once or starts a
 * BackgroundWorker that hands the work back to the control's thread. The editor tab is set up on
 * the first external start, and later starts only swap its row. The is_new flag decides whether a
 * save finishes an add or an edit. loaded_ gates ShowData and tab validation, and localization
 * requests are stored until the child controls exist.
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
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Контрол отображения списка со встроенным на вкладке контролом изменения данных
    /// </summary>
	public partial class JournalListControlTab : RowCollectionControlBase
	{
		#region Private members
		/// <summary>
		/// Fills the control and is visible whenever no row is open on the tab; the handlers below
		/// always show either this list or tabControlMain, never both.
		/// </summary>
		private JournalListControlOnTab			JournalListControl;

		/// <summary>
		/// Starts hidden and is shown in place of the list only while a row is being added, edited
		/// or viewed.
		/// </summary>
		private TabControl tabControlMain;
        private TabPage tabPageJournalListControl;

        public delegate void OnEndHandler();
        /// <summary>
        /// Created at most once; while it is not null, further ShowData(false) calls start nothing.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// After the first InitTabControls, external starts only call ChangeTabControls, so the
        /// editor is initialized and its events are subscribed only once.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;

		/// <summary>
		/// Lets InitializeComponent run only once through FDInitializeComponents, even though
		/// InitFDControls and InitTabControls both call it again.
		/// </summary>
		bool components_created = false;
		/// <summary>
		/// Holds the last parameters passed to doLocalize so they can be replayed once the child
		/// controls exist.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// Set by OnEnd_Loading; once true, ShowData only switches back to the list, and tab
		/// validation starts asking the editor.
		/// </summary>
		bool loaded_ = false;

        /// <summary>
        /// Rights for this collection, looked up at most once by checkAllows and then kept.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

		#endregion
        /// <summary>
        /// Read on save to choose FinishAdd over FinishEdit; cleared after the first save, so later
        /// saves of the same new row finish as edits.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        /// <summary>
        /// Внутренняя редакция карточки на вкладке
        /// </summary>
        private JournalListRowControl JournalListRowControl_onTab;
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public JournalListControlTab() : this(null, null) { }
        /// <summary>
        /// Конструктор с явным заполнением параметров
        /// </summary>
        /// <param name="guiObjectManager">Доступ к глобальному менеджеру для дополнительных функций системы</param>
        /// <param name="documentControl">Вызывающий контрол</param>
        public JournalListControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // With a manager and outside design mode, controls are built through
            // FDInitializeComponents, which also applies stored localization and forwards language
            // changes; otherwise only the plain designer layout is built.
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
				Debug.WriteLine("JournalListControlTab - controls created");
				InitializeComponent();
				// Replays a doLocalize call that arrived before the controls existed.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				JournalListControl.OnLanguageChanged += Control_OnLanguageChanged;
				JournalListRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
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
            if (loaded_)
            {
                JournalListControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // A second ShowData(false) before loading ends finds the worker already set and
                // does nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread, which does not inherit the interface culture, so the
        /// culture is set first; the controls themselves are initialized on the UI thread once the
        /// control has a window.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // в новом потоке инициализируем языковое окружение
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // DoWork runs on a pool thread; Invoke runs InitFDControls on the control's thread and
            // blocks the worker until it returns.
            if (InvokeRequired)
                Invoke(new OnEndHandler(InitFDControls));
            else
                InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Re-invokes itself on the control's thread if called from elsewhere, so the
            // visibility and flag changes happen there.
            if (InvokeRequired)
            {
                OnEndHandler f = new OnEndHandler(OnEnd_Loading);
                Invoke(f);
            }
            else
            {
                // догружаем вторую вкладку
                JournalListRowControl_onTab.Visible = true;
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
			FDInitializeComponents();
            checkAllows();
			// One layout file per document mode: a PathLayouts of "Layouts" with mode M gives
			// "Layouts\FDTypeList.JournalListTabControl_M_.xml"; a trailing backslash is not
			// doubled.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDTypeList.JournalListTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "FDTypeList.JournalListTabControl_" + documentControl_.Mode + "_.xml";
			JournalListControl.InterfaceResourceSet = new ComponentResourceManager(typeof(JournalListControlTab));
			// Runs after checkAllows, so readOnly_ already reflects the collection's edit right
			// when the list is initialized.
			JournalListControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_ , true);
			JournalListControl.OnItemSelect += Piece_OnItemSelect;
            // These three events are how the list hands rows to the tab editor.
            JournalListControl.OnExternalStartAdd += JournalListControl_OnExternalStartAdd;
            JournalListControl.OnExternalStartEdit += JournalListControl_OnExternalStartEdit;
            JournalListControl.OnExternalStartView += JournalListControl_OnExternalStartView;
			this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			JournalListControl.ShowData();
			lock (this)
			{
				OnEnd_Loading();
			}
        }

        private void InitTabControls(IRow row)
        {
			FDInitializeComponents();
            checkAllows();
			// Runs only on the first external start; ParentRowCollectionControl must be set before
			// Init so the editor is bound to this control.
			JournalListRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(JournalListControlTab));
            JournalListRowControl_onTab.ParentRowCollectionControl = this;
			JournalListRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			JournalListRowControl_onTab.OnItemSelect += Piece_OnItemSelect;
			JournalListRowControl_onTab.OnLanguageChanged += JournalListRowControl_onTab_OnLanguageChanged;
            JournalListRowControl_onTab.OnClose += JournalListRowControl_onTab_OnClose;
            JournalListRowControl_onTab.OnAfterSave += JournalListRowControl_onTab_OnAfterSave;
			this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// Reuses the already initialized editor with the new row and the current ReadOnly, then
        /// selects the editor's tab page.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            JournalListRowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageJournalListControl;
        }
        /// <summary>
		/// Проверка прав всей TypeList
		/// </summary>
		bool checkAllows()
		{
			// Rights are looked up only while nothing is cached and a document control exists.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Rights can only tighten access: readOnly_ turns true when AllowEdit is
						// false, and a read-only control never becomes writable here.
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
			// Always stores the parameters, but applies them now only if the child controls exist;
			// otherwise FDInitializeComponents applies them later.
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
        }

		void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalListControlTab));
			JournalListControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageJournalListControl, "tabPageJournalListControl");
            JournalListRowControl_onTab.Localize(localizeParameters_in);
		}

        private void JournalListControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Marks the row as new, so the editor's first save calls FinishAdd on the list.
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // Swaps the list for the tab and moves focus into the editor.
            JournalListControl.Visible = false;
            tabControlMain.Visible = true;
            JournalListRowControl_onTab.Focus();
            
        }

        private void JournalListControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            JournalListControl.Visible = false;
            tabControlMain.Visible = true;
            JournalListRowControl_onTab.Focus();

        }

        private void JournalListControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            // Viewing sets the same flags as editing, so a save made from view finishes as an
            // edit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            JournalListControl.Visible = false;
            tabControlMain.Visible = true;
            JournalListRowControl_onTab.Focus();

        }

        private void JournalListRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // After a save the editor stays open; only closing it returns to the list.
            if (is_new)
            {
                JournalListControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                JournalListControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void JournalListRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the flags, so a later save cannot finish an add or edit that was closed.
            last_row = null;
            is_new = false;
            is_edit = false;
            JournalListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageJournalListControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading ends nothing is checked; after it, leaving the page is cancelled
            // while the editor refuses to change its row.
            if (!loaded_) return;
            if (!JournalListRowControl_onTab.CanChangeRow()) 
                e.Cancel = true;

        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Switching the collection always returns to the list, even when a row is open on the
            // tab.
            base.ChangeRowCollection(rowCollection);

            JournalListControl.ChangeRowCollection(rowCollection);
            JournalListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            // Also returns to the list view and hides the editor tab.
            base.ChangeRow(row);
            JournalListControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void JournalListRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

	}
}
