using System;
using System.Diagnostics;
using System.Windows.Forms;

using System.Resources;
using System.Threading;
using System.ComponentModel;

using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

using static BELLERIA.GUI.Win.RowCollectionControlBase;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	public class RALDEVIK_COMMENTSControlTab_ADMIN : RowCollectionControlBase
	{
		private RALDEVIK_COMMENTSControlOnTab RALDEVIK_COMMENTSControl;
		private TabControl tabControlMain;
		private TabPage tabPageRALDEVIK_COMMENTSControl;
		private RALDEVIK_COMMENTSRowControl_ADMIN RALDEVIK_COMMENTSRowControl_onTab;

		public RALDEVIK_COMMENTSControlTab_ADMIN() : this(null, null)
		{
		}

		private BackgroundWorker init_worker = null;
		private bool tabControlsInited_ = false;
		
		private IRow last_row = null;

		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;
		private bool loaded_ = false;
	
		private GUIRowCollectionAccess currentAllows = null;

		private bool is_new = false;
		private bool is_edit = false;

		private System.ComponentModel.IContainer components = null;

		// Второй инициализирующий конструктор.
		public RALDEVIK_COMMENTSControlTab_ADMIN(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			
			documentControl_ = documentControl;

			// In the designer or without a GUI object manager only the designer layout is built,
			// with no localization or language-change forwarding.
			if (!this.DesignMode && GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{
				// Если в дизайнере, вызываем стандартный метод инииализации компонентов.
				InitializeComponent();
			}
		}

		// Инициализация с учетом пользовательских компонент.
		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				// Debug
				System.Diagnostics.Debug.WriteLine("RALDEVIK_COMMENTSControlTab_ADMIN - controls created");
			
				InitializeComponent();
				// Пользовательские компоненты.

				// Вызываем метод пользовательского интерфейса для локализации.
				if (localizeParameters_in!=null)
					laterDoLocalize();

				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

				RALDEVIK_COMMENTSControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

				// Set last, because the constructor, InitFDControls and InitTabControls all call
				// this method and the controls must be created only once.
				components_created = true;
			}
		}

		// Делегат события OnLanguageChanged
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public bool Loaded
		{
			get { return loaded_;}
		}

		/// <summary>
		/// Without an argument, loading runs synchronously on the calling thread.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			// Once loaded, showing data always returns to the list and hides the editor page.
			if (loaded_)
			{
				RALDEVIK_COMMENTSControl.Visible = true;
				this.tabControlMain.Visible = false;
			}
			else
			{
				if (synchronized)
				{
					InitFDControls();
				}
				else
				{
					// The worker is created and started once per loading attempt, so repeated
					// asynchronous requests while loading do nothing more.
					if (init_worker == null)
					{
						init_worker = new BackgroundWorker();
						init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
						init_worker.RunWorkerAsync();
					}
				}
			}
		}


		private void init_worker_DoWork(object sender,DoWorkEventArgs e)
		{
			// The worker thread is given the interface culture so that localization and resource
			// lookups made while loading use the same language as the UI thread.
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed load is reported and the worker released so that loading can be requested again.
			if (e.Error != null)
			{
				Debug.WriteLine("RALDEVIK_COMMENTSControlTab_ADMIN - loading failed: " + e.Error);
				init_worker = null;
			}
		}

		//Делегат для OnEnd_Loading.
		public delegate void OnEndHandler();

		//Вспомогательный метод для InitTabControls(), InitFDControls() и для делегата OnEndHandler.
		private void OnEnd_Loading()
		{
			//Если данные не успели загрузить в другом (основном) потоке, то выполняем через делегат:
			if (InvokeRequired == true)
			{
				OnEndHandler h = new OnEndHandler(OnEnd_Loading);

				Invoke(h, new object[]{});

			}
			//Если данные загружены в другом (основном) потоке, то используем их:
			else 
			{
				RALDEVIK_COMMENTSRowControl_onTab.Visible = true;

				loaded_ = true;

				Refresh();
				//После того как данные будут загружены, если фокус сейчас у данной формы (this.Focused == true), вызываем событие для его перехода.
				if (this.Focused == true)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();

			checkAllows();

			// One layout file per document mode, with a separator added only when missing. With
			// PathLayouts "Layouts" and Mode "Edit" it gives
			// "Layouts\RALDEVIK.RALDEVIK_COMMENTSTabControl_Edit_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\")?
				manager_.SessionInfo.PathLayouts+"RALDEVIK.RALDEVIK_COMMENTSTabControl_" + DocumentControl.Mode + "_.xml":
				manager_.SessionInfo.PathLayouts+@"\RALDEVIK.RALDEVIK_COMMENTSTabControl_" + DocumentControl.Mode + "_.xml";
			
			// Interface strings are read from the resources of RALDEVIK_COMMENTSControlTab, not of
			// this class.
			RALDEVIK_COMMENTSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));

			RALDEVIK_COMMENTSControl.Init(guiManager_, rowCollection_, DocumentControl, readOnly_, true);
      
			RALDEVIK_COMMENTSControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_COMMENTSControl.OnExternalStartAdd +=new RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartAdd);
			RALDEVIK_COMMENTSControl.OnExternalStartEdit +=new RowEventHandler(RALDEVIK_COMMENTSControl_OnExternalStartEdit);
			RALDEVIK_COMMENTSControl.OnExternalStartView +=new RowEventHandler(this.RALDEVIK_COMMENTSControl_OnExternalStartView);

			(this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			RALDEVIK_COMMENTSControl.ShowData();

			//После окончания установки всех необходимых свойств и загрузки данных в основном потоке, выполняем метод OnEnd_Loading().
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		// Инициализация объекта.
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			
			checkAllows();
			
			RALDEVIK_COMMENTSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
			RALDEVIK_COMMENTSRowControl_onTab.ParentRowCollectionControl = this;
			RALDEVIK_COMMENTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			
			RALDEVIK_COMMENTSRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			
			RALDEVIK_COMMENTSRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged);
			//Задание методу-обработчыку для события OnClose для таблиц. 
			RALDEVIK_COMMENTSRowControl_onTab.OnClose +=new EventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnClose);
			//Задание методу-обработчыку для события OnAfterSave для таблиц.
			RALDEVIK_COMMENTSRowControl_onTab.OnAfterSave +=new RowEventHandler(RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave);

			(this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;

			//После окончания установки всех необходимых свойств и загрузки данных в основном потоке, выполняем метод OnEnd_Loading().
			OnEnd_Loading();
		}

		// Метод изменения внутренних ссылок на строку
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			RALDEVIK_COMMENTSRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageRALDEVIK_COMMENTSControl;
		}

		private bool checkAllows()
		{
			// The first access found is cached for later calls. If there is no document control or
			// the collection is not listed, null stays and the lookup is repeated on each call.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						// Проверяем доступ.
						currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[rowCollection_.TypeName];

						// Access can only tighten read-only mode: a panel already read-only stays
						// so even when the collection allows editing.
						if (readOnly_==false)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}

			if (currentAllows!=null)
				return true;

			return false;
		}

		// Делегат для события изменения активного объекта.
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		// Локализация текущего объекта.
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Parameters are kept so that, if the child controls do not exist yet,
			// FDInitializeComponents can apply them once it has created them.
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab));
			
			RALDEVIK_COMMENTSControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageRALDEVIK_COMMENTSControl, "tabPageRALDEVIK_COMMENTSControl");
			RALDEVIK_COMMENTSRowControl_onTab.Localize(localizeParameters_in);
		}

		//Метод-обработчик для OnExternalStartAdd.
		private void RALDEVIK_COMMENTSControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;

			// The editor page is initialized, and its events subscribed, only on the first add,
			// edit or view; later ones just switch it to the new row.
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			RALDEVIK_COMMENTSControl.Visible = false;
			this.tabControlMain.Visible = true;

			RALDEVIK_COMMENTSRowControl_onTab.Focus();
		}
		
		//Метод-обработчик для OnExternalStartEdit.
		private void RALDEVIK_COMMENTSControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			RALDEVIK_COMMENTSControl.Visible = false;
			this.tabControlMain.Visible = true;

			RALDEVIK_COMMENTSRowControl_onTab.Focus();
		}
		//Метод-обработчик для OnExternalStartView.
		private void RALDEVIK_COMMENTSControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			RALDEVIK_COMMENTSControl.Visible = false;
			this.tabControlMain.Visible = true;

			RALDEVIK_COMMENTSRowControl_onTab.Focus();
		}

		//Метод обработчик для таблиц по OnAfterSave. Ссылается на метод в контроле-заголовке.
		private void RALDEVIK_COMMENTSRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// is_new is cleared after the first save, so later saves of the same row finish as an
			// edit instead of adding it again.
			if (is_new)
			{
				RALDEVIK_COMMENTSControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				RALDEVIK_COMMENTSControl.FinishEdit(e.Row, DialogResult.OK);
		}

		//Метод-обработчик для таблиц по OnClose.
		private void RALDEVIK_COMMENTSRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing the editor clears the current row and mode and returns to the list.
			last_row = null;
			is_new = false;
			is_edit = false;

			RALDEVIK_COMMENTSControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		//Делегат события Validating.
		private void tabPageRALDEVIK_COMMENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Before loading ends there is no row to check. Afterwards, leaving the page is
			// cancelled while the row control refuses to change its row.
			if (loaded_==false) return;
			if (RALDEVIK_COMMENTSRowControl_onTab.CanChangeRow() == false)
			{
				e.Cancel = true;
			}
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
		}

		#region Вторичные методы
		//Method ChangeRowCollection.
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// A new collection always brings back the list view, whatever row was open in the
			// editor.
			base.ChangeRowCollection(rowCollection);
			RALDEVIK_COMMENTSControl.ChangeRowCollection(rowCollection);

			this.RALDEVIK_COMMENTSControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		//Method ChangeRow.
		public override void ChangeRow(IRow row)
		{
			// Changing the row likewise brings back the list view.
			base.ChangeRow(row);
			
			this.RALDEVIK_COMMENTSControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		// Делегат события OnLanguageChanged
		private void RALDEVIK_COMMENTSRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion Method

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// Метод, необходимый для поддержки Дизайнера - не изменяйте
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			//Генерируем ресурсы для локализации.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSControlTab_ADMIN));

			//Инициализируем свои контролы.
			this.RALDEVIK_COMMENTSControl = new RALDEVIK_COMMENTSControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageRALDEVIK_COMMENTSControl = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_COMMENTSControl.SuspendLayout();
			this.RALDEVIK_COMMENTSRowControl_onTab = new RALDEVIK_COMMENTSRowControl_ADMIN(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();

			//Задание визуальных настроек для главного контрола-заголовка RALDEVIK_COMMENTSControl.
			this.RALDEVIK_COMMENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_COMMENTSControl.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIK_COMMENTSControl.Name = "RALDEVIK_COMMENTSControl";
			this.RALDEVIK_COMMENTSControl.Visible = true;
			this.RALDEVIK_COMMENTSControl.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_COMMENTSControl.TabIndex = 0;
			this.RALDEVIK_COMMENTSControl.ExternalRowEditor = true;
			
			//Задание визуальных настроек для главного контрола для закладок tabControlMain.
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_COMMENTSControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);

			//Задание визуальных настроек для страници таблиц tabPageRALDEVIK_COMMENTSControl.
			this.tabPageRALDEVIK_COMMENTSControl.Controls.Add(this.RALDEVIK_COMMENTSRowControl_onTab);
			this.tabPageRALDEVIK_COMMENTSControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_COMMENTSControl.Name = "tabPageRALDEVIK_COMMENTSControl";
			this.tabPageRALDEVIK_COMMENTSControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_COMMENTSControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_COMMENTSControl.TabIndex = 0;
			this.tabPageRALDEVIK_COMMENTSControl.Text = "tabPageRALDEVIK_COMMENTSControl";
			this.tabPageRALDEVIK_COMMENTSControl.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_COMMENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_COMMENTSControl_Validating);
			
			//Задание визуальных настроек для контрола строки RALDEVIK_COMMENTSRowControl_onTab.
			this.RALDEVIK_COMMENTSRowControl_onTab.Dock = DockStyle.Fill;
			this.RALDEVIK_COMMENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_COMMENTSRowControl_onTab.Name = "RALDEVIK_COMMENTSRowControl_onTab";
			this.RALDEVIK_COMMENTSRowControl_onTab.ShowClose = true;
			this.RALDEVIK_COMMENTSRowControl_onTab.ShowSave = true;
			this.RALDEVIK_COMMENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_COMMENTSRowControl_onTab.TabIndex = 0;
			

			//Задание визуальных настроек для составного контрола RALDEVIK_COMMENTSControlTab.
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(RALDEVIK_COMMENTSControl);
			this.Controls.Add(tabControlMain);
			this.Name = "RALDEVIK_COMMENTSControlTab_ADMIN";
			this.Size = new System.Drawing.Size(518, 258);
			
			this.RALDEVIK_COMMENTSControl.ResumeLayout(false);

			this.tabControlMain.ResumeLayout(false);
			this.tabPageRALDEVIK_COMMENTSControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Designer generated code
		#endregion Designer generated code
	}
}
