using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using BELLERIA.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common.FormLayout;





namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
	/// <summary>
	/// Summary description for STDLegalEntityMainControlTab_WORK.
	/// </summary>
	public class STDLegalEntityMainControlTab_WORK : RowCollectionControlBase
	{
		/// <summary>
		/// Inner editor. Only InitializeComponent creates it, so it is null until the constructor
		/// has run.
		/// </summary>
		private STDLegalEntityMainControlOnTab STDLegalEntityMainControl;

		public STDLegalEntityMainControlTab_WORK()
			: this(null, null)
		{ }

		/// <summary>
		/// Created on the first background ShowData call and cleared only when that load fails,
		/// so each instance runs at most one background load at a time.
		/// </summary>
		System.ComponentModel.BackgroundWorker init_worker = null;

		/// <summary>
		/// Обозначение готовности контролов вкладки
		/// </summary>
		bool tabControlsInited_ = false;
		/// <summary>
		/// Строка, по которой был произведен последний выбор
		/// </summary>
		IRow last_row = null;

		/// <summary>
		/// Guards FDInitializeComponents so the inner control is built and subscribed once,
		/// whichever path calls it.
		/// </summary>
		bool components_created = false;
		/// <summary>
		/// Last parameters given to doLocalize, kept so they can be replayed once the inner control
		/// exists.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// In the designer, or without a manager, only the layout is built. The runtime path also
		/// localizes and wires the language event.
		/// </summary>
		public STDLegalEntityMainControlTab_WORK(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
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
			// InitFDControls and InitTabControls call this again, so the guard keeps one inner
			// control and one subscription.
			if (!components_created)
			{
				Debug.WriteLine("STDLegalEntityMainControlTab_WORK - controls created");

				InitializeComponent();

				// Replays localization requested before the inner control existed. It must follow
				// InitializeComponent, which creates the control that laterDoLocalize uses.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				
				// 
				// STDLegalEntityMainControl
				// 
				STDLegalEntityMainControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				// Set only after both localize calls, so a doLocalize reached from here only
				// stores its parameters.
				components_created = true;
			}

		}
		
        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

		bool loaded_ = false;
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		/// <summary>
		/// Метод загрузки таблиц
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Метод загрузки списка вкладок
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// Если загрузка контрола уже была произведена, то выходим
			if (loaded_) return;

			// Если необходимо, чтобы загрузилось только это дерево, то просто вызываем метод InitFDControls
			if (synchronized)
			{
				// Runs the whole load on the caller's thread.
				InitFDControls();
			}
			// Иначе создаем процесс, который загрузит все таблицы
			else
			{
				// Для загрузки дерева мы создаем отдельный процесс
				if (init_worker == null)
				{
					// The worker marshals the load back to the UI thread, which owns the controls, once it has a handle.
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// эта процедура выполняется на отдельном потоке фоном и запускает инициализации 
		/// отображения дерева
		/// </summary>
		void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread gets the interface culture; InitFDControls itself runs on the
			// UI thread, which owns the controls, when the control has a handle.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			// Первоначальная инициализация дерева
			if (InvokeRequired)
				Invoke(new OnEndHandler(InitFDControls));
			else
				InitFDControls();

		}

		void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				Debug.WriteLine("STDLegalEntityMainControlTab_WORK - loading failed: " + e.Error.Message);
				init_worker = null;
			}
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// Invoke is synchronous, so the loading thread waits until the flag is set and the panel
		/// is redrawn.
		/// </summary>
		void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d, new object[] { });
			}
			else
			{
                // Set before the select event, so its handlers already see Loaded as true.
                loaded_ = true;
                Refresh();
                // если получили фокус, то оповещаем, что об этом панель
                if (Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
		}

		/// <summary>
		/// внутренняя инизилизация полей
		/// </summary>
		private void InitFDControls()
		{
			// Order matters: components must exist, and checkAllows must set readOnly_ before Init
			// receives it.
			FDInitializeComponents();

			// контрл заполняется
			checkAllows();

			// Получим имя layout
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "STDLegalEntity.STDLegalEntityMainTabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\STDLegalEntity.STDLegalEntityMainTabControl_" + documentControl_.Mode + "_.xml";

			// Задание начального значения для последней выбранной строки
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];

			// В самом конце инициализации задаем обязательное поле ResourceManager используемое для локализации
			STDLegalEntityMainControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDLegalEntityMainControlTab));

			// вызов внутренней инициализации - перебор всех компонент
			// эта процедура должна вызываться в любом случае, т.к. заполняется контрол
			STDLegalEntityMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			// передача события активации в центральную панель
			STDLegalEntityMainControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// локализация
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			STDLegalEntityMainControl.ShowData();

			// Serializes the end step if loads from several threads reach it.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Метод получения данных для инициализации объектов вкладок
		/// </summary>
		void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			// прорисовка кнопочек по объекту
			checkAllows();
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];
		}

		/// <summary>
		/// Метод получения данных для инициализации объектов вкладок
		/// </summary>
		void ChangeTabControls(IRow row)
		{
			// обновление созданных объектов
			last_row = row;
		}

		/// <summary>
		/// Cached once found. While null, it is looked up again on each checkAllows call.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Returns false with no document control or no entry for this type. It can only turn
		/// readOnly_ on, never clear it.
		/// </summary>
		bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

						// Установка флага "Только для чтения"
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}

			if (currentAllows != null) return true;
			else return false;
		}

		/// <summary>
		/// Переход к панели
		/// </summary>
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Этот метод производит локализацию контрола
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Запомним переданные параметры, для последующего использования
			localizeParameters_in = localizeParameters;

			// Отложенная локализация - сохраненные параметры будут использованы в FDInitializeComponents
			if (components_created) laterDoLocalize();

		}
		private void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDLegalEntityMainControlTab));


			STDLegalEntityMainControl.Localize(localizeParameters_in);

		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// last_row comes from the collection held before the base call replaces it. An empty
			// collection leaves it unchanged.
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];
			base.ChangeRowCollection(rowCollection);
		}

		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			// Base state is updated before the inner editor gets the row.
			base.ChangeRow(row);

			last_row = row;

			STDLegalEntityMainControl.ChangeRow(row);

		}

		/// <summary>
		/// реализация интерфейса IOnLanguageChanged
		/// </summary>
		private void STDLegalEntityMainRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityMainControlTab_WORK));
			this.STDLegalEntityMainControl = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDLegalEntityMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.SuspendLayout();
			// 
			// STDLegalEntityMainControl
			// 
			this.STDLegalEntityMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDLegalEntityMainControl.Location = new System.Drawing.Point(0, 0);
			this.STDLegalEntityMainControl.Name = "STDLegalEntityMainControl";
			this.STDLegalEntityMainControl.Visible = true;
			this.STDLegalEntityMainControl.Size = new System.Drawing.Size(518, 258);
			this.STDLegalEntityMainControl.TabIndex = 0;
			this.STDLegalEntityMainControl.ExternalRowEditor = true;
			// 
			// STDLegalEntityMainControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDLegalEntityMainControl);
			this.Name = "STDLegalEntityMainControlTab_WORK";
			this.Size = new System.Drawing.Size(518, 258);
			this.STDLegalEntityMainControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
