using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BLL_LIB = BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using static BELLERIA.Common.IconManager;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Контрол управления модификацией коллекции коллекции документов, которые отображаются в первой закладке формы
    /// </summary>
	public class LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT	: RowCollectionControlBase
	{
        /// <summary>
        /// Delegate used to marshal OnEnd_Loading onto the UI thread.
        /// </summary>
        public delegate void OnEndHandler();		// обработчки события, вызываемого по оконачнии загрузки объектов


        /// <summary>
        /// Created at most once, by ShowData(false).
        /// </summary>
        private BackgroundWorker init_worker = null;
		/// <summary>
		/// Tells add, edit and view whether to initialize the editor tab or only swap its row.
		/// </summary>
		private bool tabControlsInited_ = false;				// признак того, что вторая закладка загружена
		/// <summary>
		/// Row currently opened in the editor, or null after closing.
		/// </summary>
		private  IRow last_row = null;							// текущий редактриуемый документ
		private bool components_created = false;				// признак того, что объекты созданы

		private LocalizeParameters localizeParameters_in = null;

		private bool loaded_ = false;

		private System.ComponentModel.IContainer components = null;


		public LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT() : this(null, null)
		{			
		}


	

		/// <summary>
		/// контсруктор, создающий пустой контрол
		/// </summary>
		/// <param name="guiObjectManager">менеджер</param>
		/// <param name="documentControl">контрол документа</param>
		public LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{			
			GUIObjectManager_ = guiObjectManager;
			
			this.documentControl_ = documentControl;


			// DesignMode is still false inside a constructor, so in practice the branch depends
			// only on whether a manager was passed. The parameterless constructor passes null.
			if (!DesignMode && GUIObjectManager_ != null)
			{
				// создаем объекты программно
				FDInitializeComponents();
			}
			else
			{
				//DesignMode работает
				InitializeComponent();
			}

		}


		/// <summary>
		/// Создание дочерних объектов
		/// </summary>
		/// <remarks> выполняется только 1 раз</remarks>
		private void FDInitializeComponents()
		{
			// Guards against building the child controls twice, because both InitFDControls and
			// InitTabControls call this.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT - controls created");
				InitializeComponent();

				// Applies localization that doLocalize received before the children existed.
				if (localizeParameters_in != null) laterDoLocalize();

				this.Localize( new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				// управление изменением языка
				LORRANIA_REPORT_TABLE_HEADERControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				
				LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);



				components_created = true;
			}
		}

		/// <summary>
		/// Обработка события изменения языка
		/// </summary>
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Были ли полностью загружены закладки
		/// </summary>
		public bool Loaded
		{
			// True only after OnEnd_Loading has run on the UI thread.
			get { return loaded_; }
		}

		/// <summary>
		/// Метод обновления компонета
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Метод обновления компонета
		/// </summary>
        public void ShowData(bool synchronized)
		{
			// Once loaded, ShowData only switches back to the list view and does not reload.
			if (loaded_)
			{
                this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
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
                    // Only one worker runs at a time. Later unsynchronized calls do nothing until
                    // OnEnd_Loading sets loaded_, unless the load failed and cleared the worker.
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

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				Debug.WriteLine("LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT - loading failed: " + e.Error);
				init_worker = null;
			}
		}

		/// <summary>
		/// Инициализация полей
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// These lines run on the worker thread, which would otherwise not use the interface
			// language, so they set its culture. The controls are then loaded on the UI thread
			// once the control has a window handle.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		/// <summary>
		/// Завершение загрузки закладок
		/// </summary>
		private void OnEnd_Loading()
		{
			// OnEnd_Loading can be reached from the worker thread, so it re-enters itself on the
			// UI thread before touching controls or loaded_.
			if (this.InvokeRequired)
			{
				OnEndHandler d1 = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d1);
			}
			else
			{
				this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Reports this control as the active item only if it has focus when loading ends.
				if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Инициализация полей
		/// </summary>
        private void InitFDControls()
		{
			// создаем объекты программно
			FDInitializeComponents();
            // проверка документа на возможность работать
            checkAllows();


			#region Загрузка разметки

            // Builds the layout file path and adds a separator only when PathLayouts lacks one.
            // For example, PathLayouts "L" and Mode M give
            // "L\PRIVONEX.LORRANIA_REPORT_TABLE_HEADERTabControl_M_.xml", and "L\" gives the
            // same path.
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? 
                manager_.SessionInfo.PathLayouts + 
                "PRIVONEX.LORRANIA_REPORT_TABLE_HEADER" + "Tab" + "Control" + "_" + this.documentControl_.Mode + "_" + ".xml" :
                manager_.SessionInfo.PathLayouts + "\\" + 
                "PRIVONEX.LORRANIA_REPORT_TABLE_HEADER" + "Tab" + "Control" + "_" + this.documentControl_.Mode + "_" + ".xml";

			#endregion

		    // Interface strings come from the LORRANIA_REPORT_TABLE_HEADERControlTab resources, not
		    // from this type's own resources.
		    var resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));
			this.LORRANIA_REPORT_TABLE_HEADERControl.InterfaceResourceSet = resources;

		

			// Init must follow checkAllows so that readOnly_ already reflects the rights.
			LORRANIA_REPORT_TABLE_HEADERControl.Init(guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);
			//подключение управлением порядком перехода активных элементов
			LORRANIA_REPORT_TABLE_HEADERControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			

			// обработчик события "дабавить"
			LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartAdd += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartAdd);
			// обработчик события "изменить"
			LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartEdit += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartEdit);
			// обработчик события "просмотреть"
			LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartView += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartView);

			
			this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));


			
			
			LORRANIA_REPORT_TABLE_HEADERControl.ShowData();

			// Locks this instance while the end of loading is reported.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		// Инициализация второй вкладки
		private void InitTabControls(IRow row)
		{
			// создаем объекты программно
			FDInitializeComponents();
			// проверка документа на возможность работать
			checkAllows();

			var resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));

			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.InterfaceResourceSet = resources;
			//передача информации родителя
			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ParentRowCollectionControl = this;

			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Init(guiManager_, row, this.rowCollection_, this.documentControl_, readOnly_);

			//подключение управлением порядком перехода активных элементов
			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);				
			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnLanguageChanged += new LanguageChanged(LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnLanguageChanged);
			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnClose += new EventHandler(LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnClose);
			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnAfterSave += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnAfterSave);
			

			this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
		
			// Set only after the first Init. Later add, edit and view calls reuse the editor
			// through ChangeTabControls, so the handlers above are attached only once.
			tabControlsInited_ = true;  // задает признак того, что на вкладках загрузились все компоненты
			OnEnd_Loading();
		}

		/// <summary>
		///  замена данных во второй закладке
		/// </summary>
        /// <param name="row">данные</param>
		private void ChangeTabControls(IRow row)
		{
			// Uses this.ReadOnly, so the editor's read-only state does not depend on is_new or
			// is_edit.
			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ChangeRow(row, this.ReadOnly);
		    this.tabControlMain.SelectedTab = this.tabPageLORRANIA_REPORT_TABLE_HEADERControl;
		}

		/// <summary>
		/// Проверка прав на работу
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					// Rights are read only once, while currentAllows is null, so later changes to
					// AllowedCollections are not picked up by this control.
					if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Если не указан целенаправленно, то запрет на изменения для группы:
						if (readOnly_ == false)
						{
							// Rights can only make the control read-only. An explicit readOnly_ of
							// true is never cleared here.
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			// Returns true only when rights were found for this collection.
			if (currentAllows != null) return true;  else return false;
		}

		/// <summary>
		/// Передача сообщения о переходе текущего элемента управления
		/// </summary>
        /// <param name="sender">объект, выбрасовающий сообщение</param>
        /// <param name="e">аргумент</param>
		private void Piece_OnItemSelect(Object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <remarks>  всегда выполняется из-за usecontrolForm из-за главного документа </remarks>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Parameters are always stored. They are applied now only if the children exist,
			// otherwise FDInitializeComponents applies them later.
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		/// <summary>
		/// Локализация формы
		/// </summary>
		/// <remarks> если компоненты созданы</remarks>
		private void laterDoLocalize()
		{
			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));

			// Основные ярлыки закладки
			(LORRANIA_REPORT_TABLE_HEADERControl as LocalizableControlBase).Localize(localizeParameters_in);

			// Tab caption is taken from the resources, not from the designer text.
			resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE_HEADERControl, "tabPageLORRANIA_REPORT_TABLE_HEADERControl");
			
			
			LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Localize(localizeParameters_in);			
		}


		/// <param name="sender">элемент управления, выбросивший команду</param>
        /// <param name="e">поле</param>
		private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
            this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();
		}

		/// <param name="sender">элемент управления, выбросивший команду</param>
		/// <param name="e">поле</param>
		private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
		    this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;
		    this.tabControlMain.Visible = true;
		    this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();
		}

		/// <param name="sender">элемент управления, выбросивший команду</param>
		/// <param name="e">поле</param>
		private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			// View sets the same flags as edit. After a save it therefore finishes as an edit.
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);
		    this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;
		    this.tabControlMain.Visible = true;
		    this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();
		}


		/// <param name="sender">элемент управления, выбросивший команду</param>
		/// <param name="e">поле</param>
        private void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
		    // is_new is cleared after the first save, so saving again in the same editor finishes
		    // as an edit and does not add the row twice.
		    if (is_new)
		    {
                this.LORRANIA_REPORT_TABLE_HEADERControl.FinishAdd (e.Row, System.Windows.Forms.DialogResult.OK);
                is_new = false;
		    }
		    else
                this.LORRANIA_REPORT_TABLE_HEADERControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);			
		}

		/// <summary>
		/// Обработка нажатия кнопки "Закрыть" первой закладки (сворачивание).
		/// </summary>
		/// <param name="sender">Объект вызвавший событие</param>
		/// <param name="e">Аргументы события</param>
		void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing reports nothing to the list. Only OnAfterSave calls FinishAdd or FinishEdit.
			last_row = null;
			is_new = false;
			is_edit = false;
			this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		/// <summary>
		/// Проверка перед закрытием второй закладки (сворачивание).
		/// </summary>
		/// <param name="sender">Объект вызвавший событие</param>
		/// <param name="e">Аргументы события</param>
		private void tabPageLORRANIA_REPORT_TABLE_HEADERControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading completes the editor is not asked. After that, leaving the tab is
			// cancelled when CanChangeRow returns false.
			if (!loaded_) return;
			// Проверка перед уходом со второй закладки
			if (!this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		/// <summary>
        /// Переход на закладку
		/// </summary>
		/// <param name="sender">Объект</param>
		/// <param name="e">Аргумент</param>
		private void tabControlMain_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
        /// Обработка смены коллекции
		/// </summary>
        /// <param name="rowCollection">коллекция</param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
		{
            // Changing the collection always returns to the list view and drops any open editor
            // from view.
            base.ChangeRowCollection(rowCollection);
			// покажем первую вкладку
			this.LORRANIA_REPORT_TABLE_HEADERControl.ChangeRowCollection(rowCollection);
             this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
             this.tabControlMain.Visible = false;
		}

		/// <summary>
        /// Изменить выбранную запись
		/// </summary>
		/// <param name="row">запись, которую надо сделать выбранной</param>
		public override void ChangeRow(IRow row)
		{
			// Changing the row also returns to the list view.
			base.ChangeRow(row);
			// покажем первую вкладку
			this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
            this.tabControlMain.Visible = false;
		}

		/// <summary>
		/// Обработка изменения языка
		/// </summary>
		/// <param name="sender">Объект, вызвавший событие</param>
		/// <param name="e">Аргументы события</param>
		private void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT));
			this.LORRANIA_REPORT_TABLE_HEADERControl = new LORRANIA_REPORT_TABLE_HEADERControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl = new System.Windows.Forms.TabPage();
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.SuspendLayout();
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab = new LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// LORRANIA_REPORT_TABLE_HEADERControl
			//
			this.LORRANIA_REPORT_TABLE_HEADERControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LORRANIA_REPORT_TABLE_HEADERControl.Location = new System.Drawing.Point(0, 0);
			this.LORRANIA_REPORT_TABLE_HEADERControl.Name = "LORRANIA_REPORT_TABLE_HEADERControl";
			this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
			this.LORRANIA_REPORT_TABLE_HEADERControl.Size = new System.Drawing.Size(518, 258);
			this.LORRANIA_REPORT_TABLE_HEADERControl.TabIndex = 0;
			this.LORRANIA_REPORT_TABLE_HEADERControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			//
			this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_HEADERControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.Click += this.tabControlMain_Click;
			this.tabControlMain.TabIndex = 0;
			// 
			// tabPageLORRANIA_REPORT_TABLE_HEADERControl
			//
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab);
		
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Name = "tabPageLORRANIA_REPORT_TABLE_HEADERControl";
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.TabIndex = 0;
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Text = "tabPageLORRANIA_REPORT_TABLE_HEADERControl";
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.UseVisualStyleBackColor = true;
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Validating += this.tabPageLORRANIA_REPORT_TABLE_HEADERControl_Validating;
			// 
			// LORRANIA_REPORT_TABLE_HEADERRowControl_onTab
			//
			this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Name = "LORRANIA_REPORT_TABLE_HEADERRowControl_onTab";
			this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ShowClose = true;
			this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ShowSave = true;
			this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.TabIndex = 0;

			// LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "LORRANIA_REPORT_TABLE_HEADERControlTab_EDIT";
			this.Size = new System.Drawing.Size(518, 258);
			this.LORRANIA_REPORT_TABLE_HEADERControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		// Первая вкладка
		private LORRANIA_REPORT_TABLE_HEADERControlOnTab LORRANIA_REPORT_TABLE_HEADERControl;
		// Вторая вкладка
		private TabControl tabControlMain;
		private TabPage tabPageLORRANIA_REPORT_TABLE_HEADERControl;
		private LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT LORRANIA_REPORT_TABLE_HEADERRowControl_onTab;

        // Список полномочий на элементы контроля
		GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// True between starting an add and its first save or close.
		/// </summary>
		bool is_new = false;
		bool is_edit = false;
	}
}
