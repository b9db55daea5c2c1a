using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	#region QUAVEVIAControlTab

	/// <summary>
	/// Объект управления формой сведения о лотах в составе исполнительного документа
	/// </summary>
	public class QUAVEVIAControlTab : RowCollectionControlBase
	{
		#region Конструкторы

		/// <summary>
		/// Объект управления "QUAVEVIAControl"
		/// </summary>
        public QUAVEVIAControlTab() : this(null, null) { }

		/// <summary>
		/// Объект управления "QUAVEVIAControl"
		/// </summary>
		/// <param name="guiObjectManager">Менеджер графических объектов</param>
		/// <param name="documentControl">Документ</param>
		public QUAVEVIAControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// Both fields are set before either component path runs, because InitializeComponent
			// builds the inner QUAVEVIAControlOnTab from GUIObjectManager and DocumentControl.
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// Child controls are created here only at run time with a manager. The designer and
			// the parameterless constructor go straight to InitializeComponent and leave
			// components_created false.
			if (!DesignMode && guiObjectManager != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}
		#endregion

		#region Инициализация управления компонентами

		#region Переменные
		private System.ComponentModel.BackgroundWorker init_worker = null;
		private bool tabControlsInited_ = false;
		private IRow last_row = null;
		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;
		#endregion

		#region Создание компонентов
		/// <summary>
		/// Создание и размещение компонентов управления
		/// </summary>
		void FDInitializeComponents()
		{
			// Runs at most once per instance, even though the constructor, InitFDControls and
			// InitTabControls all call it. components_created is set only after the child exists
			// and its language handler is attached.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("QUAVEVIAControlTab - controls created");
				InitializeComponent();
				// Localization requested before the child existed was only stored by doLocalize.
				// The last stored parameters are replayed here, now that QUAVEVIAControl can
				// receive them.
				if (localizeParameters_in != null)
					laterDoLocalize();
				Localize(new LocalizeParameters(
					Application.CurrentCulture, false, true, false));
				// Language changes raised by the child are passed on as this panel's own event.
				QUAVEVIAControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		#endregion

		#region Переменные
		private bool loaded_ = false;
		#endregion

		#region Акцессоры
		/// <summary>
		/// Компонент загружен
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}
		#endregion

		#region Загрузка данных

		/// <summary>
		/// Загрузка данных
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Загрузка данных
		/// </summary>
		/// <param name="synchronized">Признак загрузки в синхронном режиме</param>
		public void ShowData(bool synchronized)
		{
			// Once loading has finished, further calls do nothing. While a worker is loading,
			// a synchronous call leaves the loading to it.
			if (loaded_)
				return;
			if (synchronized && (init_worker == null || !init_worker.IsBusy))
				InitFDControls();
			else
			{
				// Only one worker is ever created. init_worker is never cleared, so later
				// asynchronous calls neither restart nor repeat loading.
				if (init_worker == null)
				{
					init_worker = new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}
				
		/// <summary>
		/// Load data worker
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The worker runs on a thread-pool thread that does not carry the interface culture.
			// The culture is set before InitFDControls builds and localizes the controls.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// End of data loading
		/// </summary>
		private void OnEnd_Loading()
		{
			// When called from the worker, the call is marshalled to the UI thread with Invoke.
			// Invoke waits until loaded_ is set and the panel is refreshed.
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[] { });
			}
			else
			{
				loaded_ = true;
				this.Refresh();
				// Selection is announced as the collection control, and only when the panel has focus.
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Parts of the layout file name of the tab: the object and the tab.
		/// </summary>
		private const string ObjectName = "QUAVEVIA";
		private const string TabName = "QUAVEVIATabControl";

		/// <summary>
		/// Texts of the tab: the resources of QUAVEVIAControlTab.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager GetResourceManager()
		{
			return new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIAControlTab));
		}

		/// <summary>
		/// Initializa FD controls
		/// </summary>
		private void InitFDControls()
		{
			// Order matters here. The child must exist before anything below touches
			// QUAVEVIAControl, and checkAllows must run before Init so that readOnly_ already
			// reflects the user's edit rights.
			FDInitializeComponents();
			checkAllows();

			# region Файл настроек для корневого набора
			
			// There is one layout file per object, tab and document mode, so a layout saved in one
			// mode never overwrites another. The separator is added only when PathLayouts lacks a
			// trailing backslash. For example, "D:\Layouts" with "Doc", "Lots" and mode "RO" gives
			// "D:\Layouts\QUAVEVIA.Doc_Lots_RO_.xml". A null Mode leaves an empty segment, as in
			// "..._Lots__.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
				? manager_.SessionInfo.PathLayouts + "QUAVEVIA." + ObjectName + "_" + TabName + "_" + documentControl_.Mode + "_.xml"
				: manager_.SessionInfo.PathLayouts + "\\QUAVEVIA." + ObjectName + "_" + TabName + "_" + documentControl_.Mode + "_.xml";
			#endregion

			#region Настройка элементов
			#region Настройка полей
			// last_row starts at the first row. With an empty collection it keeps its previous
			// value.
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];

			QUAVEVIAControl.InterfaceResourceSet = this.GetResourceManager();

			QUAVEVIAControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			// Selections in the child are re-raised as this panel's selection events.
			QUAVEVIAControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			this.Localize(new LocalizeParameters(
					Application.CurrentCulture,
					true, true, false, false));

			QUAVEVIAControl.ShowData();
			#endregion
			#endregion

			// OnEnd_Loading waits on the UI thread when called from the worker, so this lock stays
			// held until loaded_ is true.
			lock (this)
			{
				OnEnd_Loading();
			}
			
		}

		#endregion

		#region Обработки изменений в данных

		#region ObjectContainer_QUAVEVIA:CollectionInitialized
		/// <summary>
		/// Инициализация визуального интерфейса при обновлении поля
		/// </summary>
		/// <param name="row">Блок</param>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];
		}
		#endregion

		#region ObjectContainer_QUAVEVIA:RowActivated
		/// <summary>
		/// Обработка перехода на новый набор полей
		/// </summary>
		/// <param name="row">Активный блок полей</param>
		private void ChangeTabControls(IRow row)
		{
			last_row = row;
		}

		#endregion

		#endregion

		#region Описание компонентов формы
		QUAVEVIAControlOnTab QUAVEVIAControl;
		private GUIRowCollectionAccess currentAllows = null;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Проверка прав на действия над таблицей
		/// <summary>
		/// Проверка прав на действия над таблицей
		/// </summary>
		private bool checkAllows()
		{
			// Rights are looked up once and cached in currentAllows. Later calls only report
			// whether they were found.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Rights can only narrow the mode. An editable panel becomes read-only
						// when AllowEdit is false, but a read-only panel never becomes editable.
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			// Returns false when there is no document or the document holds no entry for this
			// collection. readOnly_ is then left as it was.
			if (currentAllows != null)
				return true;
			return false;
		}
		#endregion

		#region Обработка события - активность блока полей
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		#endregion

		#region Интервейсы

		#region Реализация LocalizableControlBase

		#region Локализация

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Only the latest parameters are kept. Before the child exists they are only stored,
			// and FDInitializeComponents forwards them later.
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			((LocalizableControlBase)QUAVEVIAControl).Localize(
				localizeParameters_in);
		}
		#endregion

		#endregion

		#region Смена коллекции и строки

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The first row is read from the collection in use before base.ChangeRowCollection
			// replaces it.
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];
			base.ChangeRowCollection(rowCollection);
		}

		public override void ChangeRow(IRow row)
		{
			// The inner control is switched only after the base has taken the row.
			base.ChangeRow(row);
			last_row = row;
			QUAVEVIAControl.ChangeRow(row);
		}

		#endregion

		#region Обработка события - смена языка
		private void QUAVEVIARowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#endregion

		#region dispose and Component Designer generated code

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.QUAVEVIAControl = new QUAVEVIAControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.SuspendLayout();
			// 
			// QUAVEVIAControl
			// 
			this.QUAVEVIAControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QUAVEVIAControl.Location = new System.Drawing.Point(0, 0);
			this.QUAVEVIAControl.Name = "QUAVEVIAControl";
			this.QUAVEVIAControl.Visible = true;
			this.QUAVEVIAControl.Size = new System.Drawing.Size(518, 258);
			this.QUAVEVIAControl.TabIndex = 0;
			this.QUAVEVIAControl.ExternalRowEditor = true;
			// 
			// QUAVEVIAControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.QUAVEVIAControl);
			this.Name = "QUAVEVIAControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.QUAVEVIAControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
	
	#endregion
	
	#region QUAVEVIAControlTab_EDIT

	/// <summary>
	/// Объект управления формой сведения о лотах в составе исполнительного документа
	/// </summary>
	public class QUAVEVIAControlTab_EDIT : RowCollectionControlBase
	{
		#region Конструкторы

		/// <summary>
		/// Объект управления "QUAVEVIAControl"
		/// </summary>
		public QUAVEVIAControlTab_EDIT() : this(null, null) { }

		/// <summary>
		/// Объект управления "QUAVEVIAControl"
		/// </summary>
		/// <param name="guiObjectManager">Менеджер графических объектов</param>
		/// <param name="documentControl">Документ</param>
		public QUAVEVIAControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// This class behaves the same as QUAVEVIAControlTab apart from its debug text and
			// control name. Both fields are set first because InitializeComponent builds the inner
			// control from them.
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			if (!DesignMode && guiObjectManager != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}
		#endregion

		#region Инициализация управления компонентами

		#region Переменные
		private System.ComponentModel.BackgroundWorker init_worker = null;
		private bool tabControlsInited_ = false;
		private IRow last_row = null;
		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;
		#endregion

		#region Создание компонентов
		/// <summary>
		/// Создание и размещение компонентов управления
		/// </summary>
		void FDInitializeComponents()
		{
			// Runs at most once per instance. Localization stored before the child existed is
			// replayed right after it is created.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("QUAVEVIAControlTab_EDIT - controls created");
				InitializeComponent();
				if (localizeParameters_in != null)
					laterDoLocalize();
				Localize(new LocalizeParameters(
					Application.CurrentCulture, false, true, false));
				QUAVEVIAControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		#endregion

		#region Переменные
		private bool loaded_ = false;
		#endregion

		#region Акцессоры
		/// <summary>
		/// Компонент загружен
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}
		#endregion

		#region Загрузка данных

		/// <summary>
		/// Загрузка данных
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Загрузка данных
		/// </summary>
		/// <param name="synchronized">Признак загрузки в синхронном режиме</param>
		public void ShowData(bool synchronized)
		{
			// Does nothing once loaded, and the asynchronous path starts at most one worker.
			// While that worker is loading, a synchronous call leaves the loading to it.
			if (loaded_)
				return;
			if (synchronized && (init_worker == null || !init_worker.IsBusy))
				InitFDControls();
			else
			{
				if (init_worker == null)
				{
					init_worker = new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}
				
		/// <summary>
		/// Load data worker
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The thread-pool worker gets the interface culture before any control is built or
			// localized.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// End of data loading
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[] { });
			}
			else
			{
				loaded_ = true;
				this.Refresh();
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Parts of the layout file name of the tab: the object and the tab.
		/// </summary>
		private const string ObjectName = "QUAVEVIA";
		private const string TabName = "QUAVEVIATabControl";

		/// <summary>
		/// Texts of the tab: the resources of QUAVEVIAControlTab.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager GetResourceManager()
		{
			return new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIAControlTab));
		}

		/// <summary>
		/// Initializa FD controls
		/// </summary>
		private void InitFDControls()
		{
			// The child is created first, and rights are checked before Init so that readOnly_
			// already reflects AllowEdit.
			FDInitializeComponents();
			checkAllows();

			# region Файл настроек для корневого набора
			
			// There is one layout file per object, tab and mode. For example, mode "EDIT" ends the
			// name with "_EDIT_.xml", and a backslash is inserted only when PathLayouts lacks one.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
				? manager_.SessionInfo.PathLayouts + "QUAVEVIA." + ObjectName + "_" + TabName + "_" + documentControl_.Mode + "_.xml"
				: manager_.SessionInfo.PathLayouts + "\\QUAVEVIA." + ObjectName + "_" + TabName + "_" + documentControl_.Mode + "_.xml";
			#endregion

			#region Настройка элементов
			#region Настройка полей
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];

			QUAVEVIAControl.InterfaceResourceSet = this.GetResourceManager();

			QUAVEVIAControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			QUAVEVIAControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			this.Localize(new LocalizeParameters(
					Application.CurrentCulture,
					true, true, false, false));

			QUAVEVIAControl.ShowData();
			#endregion
			#endregion

			// Invoke waits on the UI thread, so the lock is held until loaded_ is true.
			lock (this)
			{
				OnEnd_Loading();
			}
			
		}

		#endregion

		#region Обработки изменений в данных

		#region ObjectContainer_QUAVEVIA:CollectionInitialized
		/// <summary>
		/// Инициализация визуального интерфейса при обновлении поля
		/// </summary>
		/// <param name="row">Блок</param>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];
		}
		#endregion

		#region ObjectContainer_QUAVEVIA:RowActivated
		/// <summary>
		/// Обработка перехода на новый набор полей
		/// </summary>
		/// <param name="row">Активный блок полей</param>
		private void ChangeTabControls(IRow row)
		{
			last_row = row;
		}

		#endregion

		#endregion

		#region Описание компонентов формы
		QUAVEVIAControlOnTab QUAVEVIAControl;
		private GUIRowCollectionAccess currentAllows = null;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Проверка прав на действия над таблицей
		/// <summary>
		/// Проверка прав на действия над таблицей
		/// </summary>
		private bool checkAllows()
		{
			// Rights are found once and cached. They can turn an editable panel read-only but
			// never the reverse.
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
			return false;
		}
		#endregion

		#region Обработка события - активность блока полей
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		#endregion

		#region Интервейсы

		#region Реализация LocalizableControlBase

		#region Локализация

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Only the latest parameters are kept, and they are forwarded once the child exists.
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			((LocalizableControlBase)QUAVEVIAControl).Localize(
				localizeParameters_in);
		}
		#endregion

		#endregion

		#region Смена коллекции и строки

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The first row is taken from the current collection before the base swaps it.
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];
			base.ChangeRowCollection(rowCollection);
		}

		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			last_row = row;
			QUAVEVIAControl.ChangeRow(row);
		}

		#endregion

		#region Обработка события - смена языка
		private void QUAVEVIARowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#endregion

		#region dispose and Component Designer generated code

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.QUAVEVIAControl = new QUAVEVIAControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.SuspendLayout();
			// 
			// QUAVEVIAControl
			// 
			this.QUAVEVIAControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QUAVEVIAControl.Location = new System.Drawing.Point(0, 0);
			this.QUAVEVIAControl.Name = "QUAVEVIAControl";
			this.QUAVEVIAControl.Visible = true;
			this.QUAVEVIAControl.Size = new System.Drawing.Size(518, 258);
			this.QUAVEVIAControl.TabIndex = 0;
			this.QUAVEVIAControl.ExternalRowEditor = true;
			// 
			// QUAVEVIAControlTab_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.QUAVEVIAControl);
			this.Name = "QUAVEVIAControlTab_EDIT";
			this.Size = new System.Drawing.Size(518, 258);
			this.QUAVEVIAControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
	
	#endregion
	
	#region QUAVEVIAControlTab_RO

	/// <summary>
	/// Объект управления формой сведения о лотах в составе исполнительного документа
	/// </summary>
	public class QUAVEVIAControlTab_RO : RowCollectionControlBase
	{
		#region Конструкторы

		/// <summary>
		/// Объект управления "QUAVEVIAControl"
		/// </summary>
		public QUAVEVIAControlTab_RO() : this(null, null) { }

		/// <summary>
		/// Объект управления "QUAVEVIAControl"
		/// </summary>
		/// <param name="guiObjectManager">Менеджер графических объектов</param>
		/// <param name="documentControl">Документ</param>
		public QUAVEVIAControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// This class behaves the same as QUAVEVIAControlTab apart from its debug text and
			// control name. Both fields are set first because InitializeComponent builds the inner
			// control from them.
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			if (!DesignMode && guiObjectManager != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}
		#endregion

		#region Инициализация управления компонентами

		#region Переменные
		private System.ComponentModel.BackgroundWorker init_worker = null;
		private bool tabControlsInited_ = false;
		private IRow last_row = null;
		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;
		#endregion

		#region Создание компонентов
		/// <summary>
		/// Создание и размещение компонентов управления
		/// </summary>
		void FDInitializeComponents()
		{
			// Runs at most once per instance. Localization stored before the child existed is
			// replayed right after it is created.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("QUAVEVIAControlTab_RO - controls created");
				InitializeComponent();
				if (localizeParameters_in != null)
					laterDoLocalize();
				Localize(new LocalizeParameters(
					Application.CurrentCulture, false, true, false));
				QUAVEVIAControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		#endregion

		#region Переменные
		private bool loaded_ = false;
		#endregion

		#region Акцессоры
		/// <summary>
		/// Компонент загружен
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}
		#endregion

		#region Загрузка данных

		/// <summary>
		/// Загрузка данных
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Загрузка данных
		/// </summary>
		/// <param name="synchronized">Признак загрузки в синхронном режиме</param>
		public void ShowData(bool synchronized)
		{
			// Does nothing once loaded, and the asynchronous path starts at most one worker.
			// While that worker is loading, a synchronous call leaves the loading to it.
			if (loaded_)
				return;
			if (synchronized && (init_worker == null || !init_worker.IsBusy))
				InitFDControls();
			else
			{
				if (init_worker == null)
				{
					init_worker = new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}
				
		/// <summary>
		/// Load data worker
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The thread-pool worker gets the interface culture before any control is built or
			// localized.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// End of data loading
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[] { });
			}
			else
			{
				loaded_ = true;
				this.Refresh();
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Parts of the layout file name of the tab: the object and the tab.
		/// </summary>
		private const string ObjectName = "QUAVEVIA";
		private const string TabName = "QUAVEVIATabControl";

		/// <summary>
		/// Texts of the tab: the resources of QUAVEVIAControlTab.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager GetResourceManager()
		{
			return new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIAControlTab));
		}

		/// <summary>
		/// Initializa FD controls
		/// </summary>
		private void InitFDControls()
		{
			// The child is created first, and rights are checked before Init so that readOnly_
			// already reflects AllowEdit.
			FDInitializeComponents();
			checkAllows();

			# region Файл настроек для корневого набора
			
			// There is one layout file per object, tab and mode. For example, mode "RO" ends the
			// name with "_RO_.xml", and a backslash is inserted only when PathLayouts lacks one.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
				? manager_.SessionInfo.PathLayouts + "QUAVEVIA." + ObjectName + "_" + TabName + "_" + documentControl_.Mode + "_.xml"
				: manager_.SessionInfo.PathLayouts + "\\QUAVEVIA." + ObjectName + "_" + TabName + "_" + documentControl_.Mode + "_.xml";
			#endregion

			#region Настройка элементов
			#region Настройка полей
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];

			QUAVEVIAControl.InterfaceResourceSet = this.GetResourceManager();

			QUAVEVIAControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			QUAVEVIAControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			this.Localize(new LocalizeParameters(
					Application.CurrentCulture,
					true, true, false, false));

			QUAVEVIAControl.ShowData();
			#endregion
			#endregion

			// Invoke waits on the UI thread, so the lock is held until loaded_ is true.
			lock (this)
			{
				OnEnd_Loading();
			}
			
		}

		#endregion

		#region Обработки изменений в данных

		#region ObjectContainer_QUAVEVIA:CollectionInitialized
		/// <summary>
		/// Инициализация визуального интерфейса при обновлении поля
		/// </summary>
		/// <param name="row">Блок</param>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];
		}
		#endregion

		#region ObjectContainer_QUAVEVIA:RowActivated
		/// <summary>
		/// Обработка перехода на новый набор полей
		/// </summary>
		/// <param name="row">Активный блок полей</param>
		private void ChangeTabControls(IRow row)
		{
			last_row = row;
		}

		#endregion

		#endregion

		#region Описание компонентов формы
		QUAVEVIAControlOnTab QUAVEVIAControl;
		private GUIRowCollectionAccess currentAllows = null;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Проверка прав на действия над таблицей
		/// <summary>
		/// Проверка прав на действия над таблицей
		/// </summary>
		private bool checkAllows()
		{
			// Rights are found once and cached. They can turn an editable panel read-only but
			// never the reverse.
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
			return false;
		}
		#endregion

		#region Обработка события - активность блока полей
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		#endregion

		#region Интервейсы

		#region Реализация LocalizableControlBase

		#region Локализация

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Only the latest parameters are kept, and they are forwarded once the child exists.
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			((LocalizableControlBase)QUAVEVIAControl).Localize(
				localizeParameters_in);
		}
		#endregion

		#endregion

		#region Смена коллекции и строки

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The first row is taken from the current collection before the base swaps it.
			if (rowCollection_.Count > 0)
				last_row = rowCollection_[0];
			base.ChangeRowCollection(rowCollection);
		}

		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			last_row = row;
			QUAVEVIAControl.ChangeRow(row);
		}

		#endregion

		#region Обработка события - смена языка
		private void QUAVEVIARowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#endregion

		#region dispose and Component Designer generated code

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.QUAVEVIAControl = new QUAVEVIAControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.SuspendLayout();
			// 
			// QUAVEVIAControl
			// 
			this.QUAVEVIAControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QUAVEVIAControl.Location = new System.Drawing.Point(0, 0);
			this.QUAVEVIAControl.Name = "QUAVEVIAControl";
			this.QUAVEVIAControl.Visible = true;
			this.QUAVEVIAControl.Size = new System.Drawing.Size(518, 258);
			this.QUAVEVIAControl.TabIndex = 0;
			this.QUAVEVIAControl.ExternalRowEditor = true;
			// 
			// QUAVEVIAControlTab_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.QUAVEVIAControl);
			this.Name = "QUAVEVIAControlTab_RO";
			this.Size = new System.Drawing.Size(518, 258);
			this.QUAVEVIAControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
	
	#endregion
	
}
