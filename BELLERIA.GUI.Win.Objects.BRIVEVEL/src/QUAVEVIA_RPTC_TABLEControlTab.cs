/*
 * Hosts a list of QUAVEVIA_RPTC_TABLE rows and an editor for a single row in the same area, and
 * shows only one of the two at a time. ShowData builds and loads the list either on the calling
 * thread or on a background worker, and loading ends on the UI thread. When the list raises an
 * external add, edit or view request, this control hides the list and shows a tab control. The
 * first tab edits the chosen row, and the second tab lists that row's QUAVEVIA_RPTC_CELL
 * collection. Saving reports the result back to the list, and closing returns to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
	public class QUAVEVIA_RPTC_TABLEControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Passes a null manager, so the main constructor builds only the designer layout.
		/// </summary>
		public QUAVEVIA_RPTC_TABLEControlTab()
			: this(null, null)
		{
		}

		/// <summary>
		/// Created at most once, by ShowData(false), and never reset, so repeated asynchronous
		/// calls do not start a second load.
		/// </summary>
		private BackgroundWorker init_worker = null;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="guiObjectManager">Менеджер GUI-объектов, обрабатывающий полученные события</param>
		/// <param name="documentControl">Экранная форма документа</param>
		public QUAVEVIA_RPTC_TABLEControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// At design time or with no GUI object manager, only the plain layout is built;
			// otherwise FDInitializeComponents also localizes it and hooks the language events.
			if (!DesignMode && GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}

		private QUAVEVIA_RPTC_TABLEControlOnTab QUAVEVIA_RPTC_TABLEControl;
		private TabControl tabControlMain;
		private TabPage tabPageQUAVEVIA_RPTC_TABLEControl;
		private QUAVEVIA_RPTC_TABLERowControl QUAVEVIA_RPTC_TABLERowControl_onTab;
		private TabPage tabPageQUAVEVIA_RPTC_CELL;
		private QUAVEVIA_RPTC_CELLControlTab QUAVEVIA_RPTC_CELLControl_onTab;

		/// <summary>
		/// Becomes true after InitTabControls has wired the row editor once; after that, the start
		/// handlers only switch the editor's row.
		/// </summary>
		private bool tabControlsInited_ = false;

		/// <summary>
		/// The row picked by the last add, edit or view request; the cell tab reads it, and closing
		/// the editor clears it.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;

		private bool components_created = false;

		/// <summary>
		/// The last parameters given to doLocalize, kept so they can be applied when the controls
		/// are created later.
		/// </summary>
		private BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;

		private bool QUAVEVIA_RPTC_CELLTabInited = false;

		private bool loaded_ = false;

		/// <summary>
		/// The cached permission entry for this collection; it stays null until a matching entry is
		/// found.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Decides whether a save finishes an add or an edit on the list.
		/// </summary>
		private bool is_new = false;

		private bool is_edit = false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Однократное создание элементов управления
		/// </summary>
		private void FDInitializeComponents()
		{
			// Guards against building the child controls twice, since both init paths call this
			// method.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("QUAVEVIA_RPTC_TABLEControlTab - controls created");
				InitializeComponent();
				// Applies any localization that was requested before the controls existed.
				if (localizeParameters_in != null)
					laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Language changes from the three child controls are passed on to this control's
				// subscribers.
				QUAVEVIA_RPTC_TABLEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				QUAVEVIA_RPTC_TABLERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				QUAVEVIA_RPTC_CELLControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Признак того, данные отображаемой коллекции уже загркузились
		/// </summary>
		public bool Loaded
		{
			get { return loaded_; }
		}

		/// <summary>
		/// Отображение данных коллекции в форме
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Отображение данных коллекции в форме
		/// </summary>
		/// <param name="synchronized">Признак синхронной работы функции</param>
		public void ShowData(bool synchronized)
		{
			// Once loading has finished, showing data only switches back to the list view.
			if (loaded_)
			{
				QUAVEVIA_RPTC_TABLEControl.Visible = true;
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
					if (init_worker == null)
					{
						init_worker = new BackgroundWorker();
						init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerAsync();
					}
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread is given the interface culture so that the localization done in
			// InitFDControls uses it.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		public delegate void OnEndHandler();

		private void OnEnd_Loading()
		{
			// When called from the background worker, this re-enters itself on the UI thread
			// through Invoke before it touches any controls.
			if (InvokeRequired)
			{
				OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
				Invoke(handler);
			}
			else
			{
				QUAVEVIA_RPTC_TABLERowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Item selection is reported only if this control has focus at the moment loading
				// ends.
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Инициализация элементов управления
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();
			// Runs before Init so that the readOnly_ value passed to the list already reflects the
			// edit permission.
			checkAllows();
			// The layout file is per document mode, and a separator is added only when missing,
			// e.g. "Layouts" and mode Edit give
			// "Layouts\BRIVEVEL.QUAVEVIA_RPTC_TABLETabControl_Edit_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
				manager_.SessionInfo.PathLayouts + "BRIVEVEL.QUAVEVIA_RPTC_TABLETabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\BRIVEVEL.QUAVEVIA_RPTC_TABLETabControl_" + documentControl_.Mode + "_.xml";
			QUAVEVIA_RPTC_TABLEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_TABLEControlTab));
			// The last argument is passed as true to the list, whereas the row editor's Init has
			// no such argument.
			QUAVEVIA_RPTC_TABLEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)QUAVEVIA_RPTC_TABLEControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			QUAVEVIA_RPTC_TABLEControl.OnExternalStartAdd += new RowEventHandler(QUAVEVIA_RPTC_TABLEControl_OnExternalStartAdd);
			QUAVEVIA_RPTC_TABLEControl.OnExternalStartEdit += new RowEventHandler(QUAVEVIA_RPTC_TABLEControl_OnExternalStartEdit);
			QUAVEVIA_RPTC_TABLEControl.OnExternalStartView += new RowEventHandler(QUAVEVIA_RPTC_TABLEControl_OnExternalStartView);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			QUAVEVIA_RPTC_TABLEControl.ShowData();
			// OnEnd_Loading is entered while holding a lock on this control.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Инициализация элементов управления тестов
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// The controls are created and permissions checked here too, because an add or edit
			// request can arrive through this path.
			FDInitializeComponents();
			checkAllows();

			QUAVEVIA_RPTC_TABLERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_TABLEControlTab));
			QUAVEVIA_RPTC_TABLERowControl_onTab.ParentRowCollectionControl = this;
			QUAVEVIA_RPTC_TABLERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)QUAVEVIA_RPTC_TABLERowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			QUAVEVIA_RPTC_TABLERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(QUAVEVIA_RPTC_TABLERowControl_onTab_OnLanguageChanged);
			QUAVEVIA_RPTC_TABLERowControl_onTab.OnClose += new EventHandler(QUAVEVIA_RPTC_TABLERowControl_onTab_OnClose);
			QUAVEVIA_RPTC_TABLERowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(QUAVEVIA_RPTC_TABLERowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture,
				false, true, false, true));
			// Set before OnEnd_Loading, so a second request goes through ChangeTabControls and
			// does not subscribe the handlers again.
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		private void InitQUAVEVIA_RPTC_CELLTab(IRow row)
		{
			// Builds the cell control's layout file path the same way as the list's path, under a
			// different file name.
			QUAVEVIA_RPTC_CELLControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
				manager_.SessionInfo.PathLayouts + "BRIVEVEL.QUAVEVIA_RPTC_CELLOnTab_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\BRIVEVEL.QUAVEVIA_RPTC_CELLOnTab_" + documentControl_.Mode + "_.xml";
			QUAVEVIA_RPTC_CELLControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_CELLControlTab));
			QUAVEVIA_RPTC_CELLControl_onTab.TypeName = "QUAVEVIA_RPTC_CELL";
			// The row must be a BLL QUAVEVIA_RPTC_TABLE, because its QUAVEVIA_RPTC_CELLCollection
			// is bound directly to the cell control.
			QUAVEVIA_RPTC_CELLControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE)row).QUAVEVIA_RPTC_CELLCollection, documentControl_, readOnly_, immediatelySave_);
			((IActiveItem)QUAVEVIA_RPTC_CELLControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// The cell tab is enabled only for a row that already exists; for a new synthetic row,
			// the row returned by GetLocalized decides instead.
			if (row.IsNew && row.IsSynthetic)
			{
				IRow row_on_master = row.GetLocalized(string.Empty);
				tabPageQUAVEVIA_RPTC_CELL.Enabled = !row_on_master.IsNew;
			}
			else
				tabPageQUAVEVIA_RPTC_CELL.Enabled = !row.IsNew;
			// Marks the cell tab as wired, so later entries only rebind the collection through
			// ChangeQUAVEVIA_RPTC_CELLTab.
			QUAVEVIA_RPTC_CELLTabInited = true;
		}

		private void ChangeQUAVEVIA_RPTC_CELLTab(IRow row)
		{
			// Rebinds the cell control to the current row's collection, then applies the same
			// enable rule as InitQUAVEVIA_RPTC_CELLTab.
			QUAVEVIA_RPTC_CELLControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE)row).QUAVEVIA_RPTC_CELLCollection);

			if (row.IsNew && row.IsSynthetic)
			{
				IRow row_on_master = row.GetLocalized(string.Empty);
				tabPageQUAVEVIA_RPTC_CELL.Enabled = !row_on_master.IsNew;
			}
			else
				tabPageQUAVEVIA_RPTC_CELL.Enabled = !row.IsNew;
		}

		/// <summary>
		/// Смена активной строки коллекции
		/// </summary>
		/// <param name="row">Новая активная строка</param>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			QUAVEVIA_RPTC_TABLERowControl_onTab.ChangeRow(row, ReadOnly);
			// Each new request opens on the row fields page, even if the cell page was selected
			// last time.
			tabControlMain.SelectedTab = tabPageQUAVEVIA_RPTC_TABLEControl;
		}

		/// <summary>
		/// Проверка наличия показаться коллекции из общих прав на все коллекции документа
		/// </summary>
		private bool checkAllows()
		{
			// The lookup runs only until an entry is found; if documentControl_ is null or has no
			// entry, this returns false, readOnly_ stays unchanged, and the next call tries again.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
						{
							// Permissions can only make the control read-only; a false AllowEdit
							// sets readOnly_, and nothing here clears it.
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			return currentAllows != null;
		}

		/// <summary>
		/// Выбор элемента активного контрола
		/// </summary>
		/// <param name="sender">Объект, инициирующий событие</param>
		/// <param name="e">Переменная события</param>
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Смена текущего языка
		/// </summary>
		/// <param name="localizeParameters">Переменная вызова</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the controls exist, the parameters are only stored; FDInitializeComponents
			// applies them after the controls are created.
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			// Localizes the three child controls and reloads the two tab captions from this
			// class's resources.
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_RPTC_TABLEControlTab));
			QUAVEVIA_RPTC_TABLEControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageQUAVEVIA_RPTC_TABLEControl, "tabPageQUAVEVIA_RPTC_TABLEControl");
			QUAVEVIA_RPTC_TABLERowControl_onTab.Localize(localizeParameters_in);
			QUAVEVIA_RPTC_CELLControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageQUAVEVIA_RPTC_CELL, "tabPageQUAVEVIA_RPTC_CELL");
		}

		/// <summary>
		/// Обработчик события добавления записи
		/// </summary>
		/// <param name="sender">Отправитель</param>
		/// <param name="e">Аргументы</param>
		private void QUAVEVIA_RPTC_TABLEControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			// The editor is wired the first time a row is requested; later requests reuse it with
			// the new row.
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			// Swaps the list view for the tab control that holds the editor.
			QUAVEVIA_RPTC_TABLEControl.Visible = false;
			tabControlMain.Visible = true;
			QUAVEVIA_RPTC_TABLERowControl_onTab.Focus();
		}

		/// <summary>
		/// Обработчик события редактирования записи
		/// </summary>
		/// <param name="sender">Отправитель</param>
		/// <param name="e">Аргументы</param>
		private void QUAVEVIA_RPTC_TABLEControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			QUAVEVIA_RPTC_TABLEControl.Visible = false;
			tabControlMain.Visible = true;
			QUAVEVIA_RPTC_TABLERowControl_onTab.Focus();
		}

		/// <summary>
		/// Обработчик события просмотра записи
		/// </summary>
		/// <param name="sender">Отправитель</param>
		/// <param name="e">Аргументы</param>
		private void QUAVEVIA_RPTC_TABLEControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			// Follows the same steps as the add and edit handlers; only the flags set differ.
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			QUAVEVIA_RPTC_TABLEControl.Visible = false;
			tabControlMain.Visible = true;
			QUAVEVIA_RPTC_TABLERowControl_onTab.Focus();
		}

		void QUAVEVIA_RPTC_TABLERowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// The first save of a new row enables the cell tab and calls FinishAdd, then clears
			// is_new; for example, saving twice calls FinishAdd and then FinishEdit.
			if (is_new)
			{
				tabPageQUAVEVIA_RPTC_CELL.Enabled = true;
				QUAVEVIA_RPTC_TABLEControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				QUAVEVIA_RPTC_TABLEControl.FinishEdit(e.Row, DialogResult.OK);
		}

		void QUAVEVIA_RPTC_TABLERowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Resets the request state and brings the list back into view.
			last_row = null;
			is_new = false;
			is_edit = false;
			QUAVEVIA_RPTC_TABLEControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageQUAVEVIA_RPTC_CELL_Enter(object sender, EventArgs e)
		{
			// The cell control is wired on the first entry, or again if it reports that it is not
			// initialized; otherwise it is only given the current row's collection.
			if (QUAVEVIA_RPTC_CELLTabInited && QUAVEVIA_RPTC_CELLControl_onTab.Initialized)
				ChangeQUAVEVIA_RPTC_CELLTab(last_row);
			else
				InitQUAVEVIA_RPTC_CELLTab(last_row);
			// Reloads the cell list on every entry into the page.
			QUAVEVIA_RPTC_CELLControl_onTab.ShowData(true);
			QUAVEVIA_RPTC_CELLControl_onTab.Focus();
		}

		private void tabPageQUAVEVIA_RPTC_TABLEControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading finishes, leaving the row page is never blocked.
			if (!loaded_)
				return;
			// Keeps focus on the row page while the row editor refuses to change its row.
			if (!QUAVEVIA_RPTC_TABLERowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
			// A click on the tab strip while the cell page is selected runs the same refresh as
			// entering that page.
			if (tabControlMain.SelectedTab.Equals(tabPageQUAVEVIA_RPTC_CELL))
			{
				tabPageQUAVEVIA_RPTC_CELL_Enter(sender, e);
			}
		}

		/// <summary>
		///  Замена текущей коллекции у элемента управления
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// Rebinds both this control and its list, and drops back to the list view, hiding any
			// open editor.
			base.ChangeRowCollection(rowCollection);
			QUAVEVIA_RPTC_TABLEControl.ChangeRowCollection(rowCollection);
			QUAVEVIA_RPTC_TABLEControl.Visible = true;
			tabControlMain.Visible = false;

		}
		/// <summary>
		/// Замена текущей активной строки - из-вне
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			// An outside row change also closes the editor view and shows the list.
			QUAVEVIA_RPTC_TABLEControl.Visible = true;
			tabControlMain.Visible = false;
		}

		void QUAVEVIA_RPTC_TABLERowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes of the designer container only when disposing is true, that is, on an
			// explicit dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the list and the tab control, both docked to fill the same area; the tab control
		/// starts hidden, so the list is shown first. Both tab pages get a cell or row child
		/// control, and the tab pages' Validating and Enter events and the tab control's Click
		/// event are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_RPTC_TABLEControlTab));
			QUAVEVIA_RPTC_TABLEControl = new QUAVEVIA_RPTC_TABLEControlOnTab(this.GUIObjectManager , this.DocumentControl);
			tabControlMain = new TabControl();
			tabPageQUAVEVIA_RPTC_TABLEControl = new TabPage();
			tabPageQUAVEVIA_RPTC_TABLEControl.SuspendLayout();
			tabPageQUAVEVIA_RPTC_CELL = new TabPage();
			tabPageQUAVEVIA_RPTC_CELL.SuspendLayout();
			QUAVEVIA_RPTC_CELLControl_onTab = new QUAVEVIA_RPTC_CELLControlTab(this.GUIObjectManager , this.DocumentControl);
			QUAVEVIA_RPTC_TABLERowControl_onTab = new BELLERIA.GUI.Win.Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLERowControl(this.GUIObjectManager);
			tabControlMain.SuspendLayout();
			SuspendLayout();
			// 
			// QUAVEVIA_RPTC_TABLEControl
			// 
			this.QUAVEVIA_RPTC_TABLEControl.Dock = DockStyle.Fill;
			this.QUAVEVIA_RPTC_TABLEControl.Location = new Point(0, 0);
			this.QUAVEVIA_RPTC_TABLEControl.Name = "QUAVEVIA_RPTC_TABLEControl";
			this.QUAVEVIA_RPTC_TABLEControl.Visible = true;
			this.QUAVEVIA_RPTC_TABLEControl.Size = new Size(518, 258);
			this.QUAVEVIA_RPTC_TABLEControl.TabIndex = 0;
			this.QUAVEVIA_RPTC_TABLEControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			tabControlMain.Controls.Add(tabPageQUAVEVIA_RPTC_TABLEControl);
			tabControlMain.Controls.Add(tabPageQUAVEVIA_RPTC_CELL);
			tabControlMain.Dock = DockStyle.Fill;
			tabControlMain.Location = new Point(0, 0);
			tabControlMain.Name = "tabControlMain";
			tabControlMain.SelectedIndex = 0;
			tabControlMain.Visible = false;
			tabControlMain.Size = new Size(518, 258);
			tabControlMain.TabIndex = 0;
			tabControlMain.Click += new EventHandler(tabControlMain_Click);
			// 
			// tabPageQUAVEVIA_RPTC_TABLEControl
			// 
			tabPageQUAVEVIA_RPTC_TABLEControl.Controls.Add(this.QUAVEVIA_RPTC_TABLERowControl_onTab);
			tabPageQUAVEVIA_RPTC_TABLEControl.Location = new Point(4, 22);
			tabPageQUAVEVIA_RPTC_TABLEControl.Name = "tabPageQUAVEVIA_RPTC_TABLEControl";
			tabPageQUAVEVIA_RPTC_TABLEControl.Padding = new Padding(3);
			tabPageQUAVEVIA_RPTC_TABLEControl.Size = new Size(510, 232);
			tabPageQUAVEVIA_RPTC_TABLEControl.TabIndex = 0;
			tabPageQUAVEVIA_RPTC_TABLEControl.Text = "tabPageQUAVEVIA_RPTC_TABLEControl";
			tabPageQUAVEVIA_RPTC_TABLEControl.UseVisualStyleBackColor = true;
			tabPageQUAVEVIA_RPTC_TABLEControl.Validating += new CancelEventHandler(tabPageQUAVEVIA_RPTC_TABLEControl_Validating);
			// 
			// tabPageQUAVEVIA_RPTC_CELL
			// 
			tabPageQUAVEVIA_RPTC_CELL.Controls.Add(this.QUAVEVIA_RPTC_CELLControl_onTab);
			tabPageQUAVEVIA_RPTC_CELL.Location = new Point(4, 22);
			tabPageQUAVEVIA_RPTC_CELL.Name = "tabPageQUAVEVIA_RPTC_CELL";
			tabPageQUAVEVIA_RPTC_CELL.Padding = new Padding(3);
			tabPageQUAVEVIA_RPTC_CELL.Size = new Size(510, 232);
			tabPageQUAVEVIA_RPTC_CELL.TabIndex = 1;
			tabPageQUAVEVIA_RPTC_CELL.Text = "tabPageQUAVEVIA_RPTC_CELL";
			tabPageQUAVEVIA_RPTC_CELL.UseVisualStyleBackColor = true;
			tabPageQUAVEVIA_RPTC_CELL.Enter += new EventHandler(tabPageQUAVEVIA_RPTC_CELL_Enter);
			// 
			// QUAVEVIA_RPTC_TABLERowControl_onTab
			// 
			this.QUAVEVIA_RPTC_TABLERowControl_onTab.Dock = DockStyle.Fill;
			this.QUAVEVIA_RPTC_TABLERowControl_onTab.Location = new Point(3, 3);
			this.QUAVEVIA_RPTC_TABLERowControl_onTab.Name = "QUAVEVIA_RPTC_TABLERowControl_onTab";
			this.QUAVEVIA_RPTC_TABLERowControl_onTab.ShowClose = true;
			this.QUAVEVIA_RPTC_TABLERowControl_onTab.ShowSave = true;
			this.QUAVEVIA_RPTC_TABLERowControl_onTab.Size = new Size(504, 226);
			this.QUAVEVIA_RPTC_TABLERowControl_onTab.TabIndex = 0;
			// 
			// QUAVEVIA_RPTC_CELLControl_onTab
			// 
			this.QUAVEVIA_RPTC_CELLControl_onTab.Dock = DockStyle.Fill;
			this.QUAVEVIA_RPTC_CELLControl_onTab.ExternalRowEditor = true;
			this.QUAVEVIA_RPTC_CELLControl_onTab.Location = new Point(3, 3);
			this.QUAVEVIA_RPTC_CELLControl_onTab.Name = "QUAVEVIA_RPTC_CELLControl_onTab";
			this.QUAVEVIA_RPTC_CELLControl_onTab.Size = new Size(504, 226);
			this.QUAVEVIA_RPTC_CELLControl_onTab.TabIndex = 0;
			// 
			// QUAVEVIA_RPTC_TABLEControlTab
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(this.QUAVEVIA_RPTC_TABLEControl);
			Controls.Add(tabControlMain);
			Name = "QUAVEVIA_RPTC_TABLEControlTab";
			Size = new Size(518, 258);
			this.QUAVEVIA_RPTC_TABLEControl.ResumeLayout(false);
			tabControlMain.ResumeLayout(false);
			tabPageQUAVEVIA_RPTC_TABLEControl.ResumeLayout(false);
			tabPageQUAVEVIA_RPTC_CELL.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
