using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.GALNEVO {
	/// <summary>
	/// Контроль для редактирования строки коллекции на вкладке.
	/// </summary>
	public partial class IXRIFEN_EXPORT_SET_REPORTSControlTab_RO : RowCollectionControlBase {
		public delegate void OnEndHandler();

		//privates

		//ссылка на контрол коллекции
		private IXRIFEN_EXPORT_SET_REPORTSControlOnTab IXRIFEN_EXPORT_SET_REPORTSControl;
		//Вторая вкладка создается отложенно
		private BackgroundWorker init_worker = null;
		//вторая вкладка имеется
		private bool tabControlsInited_ = false;
		// Хранение строки для отложенной инициализации
		private BELLERIA.BLL.Document.IRow last_row = null;
		//Признак того, что компоненты созданы
		private bool components_created = false;

		//Параметры Локализации, приходящие ДО создания компонентов
		private LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Признак того, что форма загружена
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Возможности текущего пользователя по объекту документа
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;

		//новая строка
		private bool is_new = false;

		//редактирование строки
		private bool is_edit = false;

		/// <summary>
		/// НУ конструктор
		/// </summary>
		public IXRIFEN_EXPORT_SET_REPORTSControlTab_RO()
			: this(null, null) {
		}

		/// <summary>
		/// Конструктор контрола, хранящего и редактирующего состояние в обертке IRowCollection
		/// </summary>
		/// <param name="guiObjectManager">Менеджер объектов интерфейса</param>
		/// <param name="documentControl">Контрол документа</param>
		public IXRIFEN_EXPORT_SET_REPORTSControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) {
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// Design mode or a missing object manager gets only the designer layout. At run time
			// the guarded path also applies any localization that arrived before the controls
			// existed.
			if (!DesignMode && GUIObjectManager_ != null) {
				FDInitializeComponents();
			} else {
				InitializeComponent();
			}
		}

		/// <summary>
		/// Инициализация компонентов
		/// </summary>
		private void FDInitializeComponents() {
			// This is reached from the constructor, InitFDControls and InitTabControls, so the
			// flag makes every call after the first do nothing.
			if (!components_created) {
				Debug.WriteLine( "IXRIFEN_EXPORT_SET_REPORTSControlTab_RO - controls created" );
				InitializeComponent();
				// Parameters stored by doLocalize before the controls existed are applied here,
				// once the controls are built.
				if (localizeParameters_in != null) this.laterDoLocalize();
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				IXRIFEN_EXPORT_SET_REPORTSControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		/// <summary>
		/// Событие контрола, возникающее при замене языка
		/// </summary>
		/// <param name="sender">Инициатор события</param>
		/// <param name="e">Аргументы события: Информация для смены языка</param>
		private void Control_OnLanguageChanged(Object sender, LanguageChangedArgument e) {
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Открытие формы
		/// </summary>
		public Boolean Loaded { get { return loaded_; } }

		/// <summary>
		/// Отображение данных
		/// </summary>
		public void ShowData() {
			ShowData(true);
		}

		/// <summary>
		/// Отображение данных
		/// </summary>
		/// <param name="synchronized">Синхронизированное отображение, при true - второй срез создается без доп. потока</param>
		public void ShowData(Boolean synchronized) {
			// Once loaded, showing data only switches back to the list view. Nothing is rebuilt.
			if (loaded_) {
				IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
				tabControlMain.Visible = false;
			} else if (synchronized) {
				InitFDControls();
			} else {
				// Only one worker is created, unless a load fails. A second asynchronous call while
				// it exists starts nothing.
				if (init_worker == null) {
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Отложенная инициализация срезов контрола
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e) {
			// Set the interface culture on the worker thread before building controls, so
			// resources loaded here use the interface language.
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (e.Error != null) {
				init_worker = null;
				Application.OnThreadException(e.Error);
			}
		}

		private void OnEnd_Loading() {
			// Loading can finish on the worker thread, so the completion step is sent back to the
			// UI thread before it touches controls.
			if (InvokeRequired) {
				OnEndHandler del = new OnEndHandler(OnEnd_Loading);
				Invoke(del);
			} else {
				IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();
				// The selection event is raised only if this control already has focus.
				if (Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

			}
		}

		/// <summary>
		/// Инициализация контрола
		/// </summary>
		private void InitFDControls() {
			FDInitializeComponents();
			// Rights are read before Init so that readOnly_ is already narrowed when it is passed
			// to the list control.
			checkAllows();
			// Layout file path with a backslash added only when missing. For example, PathLayouts
			// "C:\L" and mode text "Edit" give
			// "C:\L\GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_Edit_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_" + documentControl_.Mode.ToString() + "_.xml" : manager_.SessionInfo.PathLayouts + "\\GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_" + documentControl_.Mode.ToString() + "_.xml";
			IXRIFEN_EXPORT_SET_REPORTSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));
			IXRIFEN_EXPORT_SET_REPORTSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)IXRIFEN_EXPORT_SET_REPORTSControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartAdd);
			IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartEdit += new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartEdit);
			IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartView += new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartView);
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
			IXRIFEN_EXPORT_SET_REPORTSControl.ShowData();
			lock (this) {
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Инициализация срезов для вкладок
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row) {
			// The single-entry editor is built lazily on the first add, edit or view. Its handlers
			// are attached only here, and the flag set below sends later requests to
			// ChangeTabControls, so they are not attached twice.
			FDInitializeComponents();
			checkAllows();
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ParentRowCollectionControl = this;
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnLanguageChanged += new LanguageChanged(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnLanguageChanged);
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnClose += new EventHandler(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnClose);
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnAfterSave += new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// Установка на вкладки новой строки
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row) {
			// The editor gets the current ReadOnly value, which checkAllows may have narrowed.
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl;
		}

		/// <summary>
		/// Проверка и получение прав текущего пользоватлея
		/// </summary>
		private Boolean checkAllows() {
			// Rights are cached once found. While none are found, every call looks them up again
			// and returns false.
			if (currentAllows == null) {
				if (documentControl_ != null) {
					if (documentControl_.AllowedCollections.ContainsKey(this.typeName_)) {
						currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
						// Rights can only turn a writable control read-only. They never lift an
						// existing read-only setting.
						if (!readOnly_) {
							this.readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			if (currentAllows == null)
				return false;
			else
				return true;
		}

		///<summary>
		/// Обработка события выбора элемента во вложенном контроле
		///</summary>
		private void Piece_OnItemSelect(System.Object sender, ActiveItemArgument e) {
			Rise_OnItemSelect(e);
		}


		/// <summary>
		/// Отложенная локализация контрола (необходимы для решения проблемы локализации компонентов на невидимых tab-ах)
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters) {
			// Parameters are always stored. They are applied now only if the controls exist;
			// otherwise FDInitializeComponents applies them.
			localizeParameters_in = localizeParameters;
			if (components_created) this.laterDoLocalize();
		}

		/// <summary>
		/// Непосрдественно локализация контрола
		/// </summary>
		private void laterDoLocalize() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));
			IXRIFEN_EXPORT_SET_REPORTSControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl, "tabPageIXRIFEN_EXPORT_SET_REPORTSControl");
			//Исключаем локализацию контрола формы чтобы не было рекурсии и тормозов.
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// Добавление данных
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartAdd(System.Object sender, RowEventArgument e) {
			// is_new tells the save handler whether to finish an add or an edit on the list
			// control.
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (tabControlsInited_) {
				ChangeTabControls(e.Row);
			}
			else {
				InitTabControls(e.Row);
			}
			// The list and the editor tab are never shown together. Each switch hides one and
			// shows the other.
			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
		}

		/// <summary>
		/// Редактирование данных
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartEdit(System.Object sender, RowEventArgument e) {
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) {
				ChangeTabControls(e.Row);
			} else {
				InitTabControls(e.Row);
			}
			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
		}

		private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartView(System.Object sender, RowEventArgument e) {
			last_row = e.Row;
			is_new = false;
			// Viewing sets the same flags as editing, so a save after viewing finishes as an edit.
			is_edit = true;
			if (tabControlsInited_) {
				ChangeTabControls(e.Row);
			} else {
				InitTabControls(e.Row);
			}
			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
			tabControlMain.Visible = true;
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
		}



		/// <summary>
		/// Выполняется после сохранения данных в строке коллекции
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnAfterSave(System.Object sender, RowEventArgument e) {
			// is_new is cleared after the first finished add. A later save of the same row then
			// goes through FinishEdit instead of adding it again.
			if (is_new) {
				IXRIFEN_EXPORT_SET_REPORTSControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			} else
				IXRIFEN_EXPORT_SET_REPORTSControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}

		/// <summary>
		/// Выполняется при закрытии страницы строки колекции
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnClose(System.Object sender, System.EventArgs e) {
			// Closing drops the remembered row and mode and returns to the list. No finish call is
			// made here.
			last_row = null;
			is_new = false;
			is_edit = false;
			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Проверка на валидацию данных
		/// </summary>
		private void tabPageIXRIFEN_EXPORT_SET_REPORTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Before loading completes the editor is not initialized, so the check is skipped.
			// Cancelling keeps focus on the tab while the row cannot be left.
			if (!loaded_) return;
			if (!IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		/// <summary>
		/// Событие клика по закладке
		/// </summary>
		private void tabControlMain_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Изменение коллекции строк
		/// </summary>
		/// <param name="rowCollection">Интерфейс строки документа</param>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) {
			base.ChangeRowCollection(rowCollection);
			IXRIFEN_EXPORT_SET_REPORTSControl.ChangeRowCollection(rowCollection);
			// A new collection always returns to the list view and leaves any open editor hidden
			// without a finish call.
			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Изменение строки документа
		/// </summary>
		/// <param name="row">Интерфейс строки документа</param>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row) {
			base.ChangeRow(row);
			// Changing the document row also returns to the list view.
			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Обработка события изменения языка в RowControl срезе для закладки
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnLanguageChanged(Object sender, LanguageChangedArgument e) {
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
