/*
 * Shows a collection of FIELDTYPEKEY rows as a list and, in the same area, an editor tab for a
 * single row, making only one of the two visible at a time. ShowData either loads on the calling
 * thread or starts a BackgroundWorker; InitFDControls creates nested controls once, applies
 * document permissions, sets the layout settings path and starts the list, and OnEnd_Loading
 * marshals to the UI thread to set loaded_. The list's external add, edit and view events each
 * open the row in the editor, creating it on first use. After a save, the result is reported back
 * to the list, and closing the editor or changing the row or the collection brings the list back.
 * Localization parameters that arrive before the nested controls exist are stored and applied once
 * they are created.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	/// <summary>
	/// Управляющий элемент для отображения контрола работы с объектов FIELDTYPE
	/// </summary>
	public class FIELDTYPEKEYControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		/// <summary>
		/// List control for the collection; ExternalRowEditor is set on it in InitializeComponent,
		/// so add, edit and view come back here as events.
		/// </summary>
		private FIELDTYPEKEYControlOnTab FIELDTYPEKEYControl;

		/// <summary>
		/// Passes nulls, so the main constructor only builds the layout and components_created
		/// stays false.
		/// </summary>
		public FIELDTYPEKEYControlTab() : this(null, null) {}

		// вспомогательные, чтобы закрузка контента рабочего пространства была асинхронной
		// (чтобы остальные не ждали закрузки тяжелого контрола)
		BackgroundWorker init_worker = null;
		/// <summary>
		/// True once InitTabControls has set up the editor; later opens only swap the row via
		/// ChangeTabControls.
		/// </summary>
		bool tabControlsInited_ = false;
		BLL.Document.IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents so nested controls and subscriptions are made once;
		/// doLocalize reads it to decide whether to localize immediately.
		/// </summary>
		bool components_created = false;
		/// <summary>
		/// Latest parameters given to doLocalize, kept so FDInitializeComponents can apply a
		/// request that came before the nested controls existed.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// Set only in OnEnd_Loading on the UI thread; also makes the tab page validation start
		/// checking the editor.
		/// </summary>
		bool loaded_ = false;
		/// <summary>
		/// Cached permission entry; once found, checkAllows no longer queries the document.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// At run time with a manager, construction goes through the one-time
		/// FDInitializeComponents; in the designer or without a manager only the layout is built.
		/// </summary>
		public FIELDTYPEKEYControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			if(!DesignMode && GUIObjectManager_ != null)
				FDInitializeComponents();
			else
				InitializeComponent();
		}

		/// <summary>
		/// Однократное создание вложенных контролов
		/// </summary>
		private void FDInitializeComponents()
		{
			if(components_created == false)
			{
				System.Diagnostics.Debug.WriteLine("FIELDTYPEKEYControlTab - controls created");

				// Must come before laterDoLocalize, which uses both nested controls and the tab
				// page.
				InitializeComponent();
				if(localizeParameters_in != null)
					laterDoLocalize();
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

				// слушаем события
				FIELDTYPEKEYControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				// Language changes from the editor are forwarded from this point on, even before
				// any row is opened.
				FIELDTYPEKEYRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

				// Set only after setup, so until now doLocalize just stores its parameters.
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// свойство - завершена ли загрузка контрола
		/// </summary>
		public bool Loaded
		{
			get 
			{
				return loaded_;
			}
		}
		public void ShowData() 
		{
			ShowData(true);
		}

		/// <summary>
		/// Already loaded shows the list again; synchronized loads on the calling thread; otherwise
		/// one BackgroundWorker is started and later asynchronous calls do nothing, since
		/// init_worker is kept.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if(loaded_)
			{
				// если загрузка была уже завершена, нужно только показать список
				FIELDTYPEKEYControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if(synchronized)
			{
				// синхронное выполенение
				InitFDControls();
			}
			else
			{
				// асинхронное выполнение
				if(init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync(); 
				} 
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread gets the interface culture before loading, so anything loaded
			// there matches the UI culture.
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}
		/// <summary>
		/// вызывается после окончания загрузки
		/// асинхронная операция! не порти интерфейс!
		/// </summary>
		private void OnEnd_Loading()
		{
			// синхронизируем выполнения на случай визуальной закрузки вбывающей намного быстрее чем фоновая
			if(this.InvokeRequired)
			{
				// Invoke runs this method again on the UI thread and waits, so visibility and
				// loaded_ are always changed there.
				OnEndHandler notifyMeD = new OnEndHandler(OnEnd_Loading);
				this.Invoke(notifyMeD, new object[]{});
			}
			else
			{
				// Makes the row editor visible inside tabControlMain; the tab control stays hidden
				// until a row is opened.
				this.FIELDTYPEKEYRowControl_onTab.Visible = true;
				this.loaded_ = true;
				// Refresh - обязательно!
				Refresh();
				// если закрузка прошла при открытом окне, то нужно присвоить принудительно выбранность
				if(this.Focused)
					this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		public delegate void OnEndHandler();

		/// <summary>
		/// Асинхронная по необзодимости закрузка
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();
			// checkAllows may switch readOnly_ on, so it runs before Init receives readOnly_. The
			// settings path gets one backslash: PathLayouts "L" or "L\" with Mode M both give
			// "L\FIELDTYPE.FIELDTYPEKEYTabControl_M_.xml".
			checkAllows();

			// инициализация файла настроек по умолчанию
			if(manager_.SessionInfo.PathLayouts.EndsWith("\\"))
				SettingsFile = manager_.SessionInfo.PathLayouts + "FIELDTYPE.FIELDTYPEKEYTabControl_" + documentControl_.Mode + "_.xml";
			else
				SettingsFile = manager_.SessionInfo.PathLayouts + "\\FIELDTYPE.FIELDTYPEKEYTabControl_" + documentControl_.Mode + "_.xml";

			FIELDTYPEKEYControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEKEYControlTab));
			// Starts the list with the collection and the readOnly_ value as adjusted by
			// checkAllows.
			FIELDTYPEKEYControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

			// слушаем события
			((IActiveItem)(FIELDTYPEKEYControl)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			FIELDTYPEKEYControl.OnExternalStartAdd  += new RowEventHandler(FIELDTYPEKEYControl_OnExternalStartAdd);
			FIELDTYPEKEYControl.OnExternalStartEdit += new RowEventHandler(FIELDTYPEKEYControl_OnExternalStartEdit);
			FIELDTYPEKEYControl.OnExternalStartView += new RowEventHandler(FIELDTYPEKEYControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			FIELDTYPEKEYControl.ShowData();
			// Serializes the end of loading when the synchronous and background paths overlap;
			// the background path is serialized by marshalling to the UI thread.
			if(this.InvokeRequired)
				OnEnd_Loading();
			else
				lock(this)
				{
					OnEnd_Loading();
				}
		}

		/// <summary>
		/// Прогружает табы - визуализует компоненты для редактирования
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Runs for the first opened row only; FDInitializeComponents and checkAllows do
			// nothing if they already ran.
			FDInitializeComponents();
			checkAllows();

			FIELDTYPEKEYRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEKEYControlTab));
			FIELDTYPEKEYRowControl_onTab.ParentRowCollectionControl = this;
			// Sets up the editor with the opened row, the whole collection and the current
			// readOnly_.
			FIELDTYPEKEYRowControl_onTab.Init(guiManager_, row, rowCollection_,documentControl_, readOnly_);

			// слушаем события
			((IActiveItem)(FIELDTYPEKEYRowControl_onTab)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			// Subscriptions made once, since tabControlsInited_ keeps InitTabControls from running
			// again.
			FIELDTYPEKEYRowControl_onTab.OnLanguageChanged += new LanguageChanged(FIELDTYPEKEYRowControl_onTab_OnLanguageChanged);

			FIELDTYPEKEYRowControl_onTab.OnClose += new EventHandler(FIELDTYPEKEYRowControl_onTab_OnClose);
			FIELDTYPEKEYRowControl_onTab.OnAfterSave += new RowEventHandler(FIELDTYPEKEYRowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// смена строки, если вкладки уже были инициированы
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Reuses the existing editor; the handlers that call this have already stored the row
			// in last_row.
			FIELDTYPEKEYRowControl_onTab.ChangeRow(row, ReadOnly);
			// The tab control has one page, so this only makes sure it is in front.
			tabControlMain.SelectedTab = tabPageFIELDTYPEKEYControl;
		}

		/// <summary>
		/// Проверка разрешений документа на коллекцию
		/// </summary>
		private bool checkAllows()
		{
			// With no document or no entry for the type, this returns false, leaves readOnly_ as
			// it is and retries on the next call.
			if(currentAllows == null)
			{
				if(documentControl_ != null)
				{
					if(documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Can only tighten: false with AllowEdit false becomes true, while true is
						// never cleared here.
						if(!readOnly_)
							readOnly_ = !currentAllows.AllowEdit;
					}
				}
			}
			return currentAllows != null;
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		/// <summary>
		/// Локализация 
		/// </summary>
		/// <param name="localizeParameters"></param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// пробуем с запозданием
			localizeParameters_in = localizeParameters;
			// Without nested controls the parameters wait for FDInitializeComponents.
			if(components_created)
				laterDoLocalize();
		}
		/// <summary>
		/// Pushes the stored parameters to the list and editor and reloads the tab page text from
		/// this class's resources.
		/// </summary>
		private void laterDoLocalize()
		{
			// локализация
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEKEYControlTab));
			FIELDTYPEKEYControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageFIELDTYPEKEYControl, "tabPageFIELDTYPEKEYControl");
			FIELDTYPEKEYRowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// внешний вызов для отображения полноценного редактора для объекта - добавление
		/// </summary>
		private void FIELDTYPEKEYControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// is_new makes the next save report FinishAdd; the first add creates the editor, later
			// ones only swap its row.
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			// показали редактор
			FIELDTYPEKEYControl.Visible = false;
			tabControlMain.Visible = true;
			FIELDTYPEKEYRowControl_onTab.Focus();
		}
		/// <summary>
		/// внешний вызов для отображения полноценного редактора для объекта - редактирование
		/// </summary>
		private void FIELDTYPEKEYControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			// Edit clears is_new, so a save reports FinishEdit; then the list is hidden and the
			// editor focused.
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			// показали редактор
			FIELDTYPEKEYControl.Visible = false;
			tabControlMain.Visible = true;
			FIELDTYPEKEYRowControl_onTab.Focus();
		}
		/// <summary>
		/// внешний вызов для отображения полноценного редактора для объекта - просмотр
		/// </summary>
		private void FIELDTYPEKEYControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			// View opens the editor the same way as edit, so a save from here also reports
			// FinishEdit.
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			// показали редактор
			FIELDTYPEKEYControl.Visible = false;
			tabControlMain.Visible = true;
			FIELDTYPEKEYRowControl_onTab.Focus();
		}

		/// <summary>
		/// True from an external add until its first save or until close; OnAfterSave uses it to
		/// choose FinishAdd or FinishEdit.
		/// </summary>
		bool is_new = false;
		bool is_edit = false;

		/// <summary>
		/// Clearing is_new after the first save makes later saves of that row report edits: add,
		/// save, save gives FinishAdd then FinishEdit.
		/// </summary>
		private void FIELDTYPEKEYRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if(is_new)
			{
				FIELDTYPEKEYControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				FIELDTYPEKEYControl.FinishEdit(e.Row, DialogResult.OK);
		}
		/// <summary>
		/// Resets editor state and shows the list; the editor stays set up for the next open.
		/// </summary>
		private void FIELDTYPEKEYRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			// показали список
			FIELDTYPEKEYControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Before loading ends, validation always passes; after that, leaving the page is cancelled
		/// when the editor says its row cannot change.
		/// </summary>
		private void tabPageFIELDTYPEKEYControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!loaded_)
				return;
			if(!this.FIELDTYPEKEYRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Passes the new collection to the list too and returns from the editor to the list.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection (rowCollection);
			this.FIELDTYPEKEYControl.ChangeRowCollection(rowCollection);
			FIELDTYPEKEYControl.Visible = true;
			tabControlMain.Visible = false;
		}
		/// <summary>
		/// Only switches back to the list; unlike ChangeRowCollection, the list is not told about
		/// the row.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow (row);
			this.FIELDTYPEKEYControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		private void FIELDTYPEKEYRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// именно так передаем из RowControl этот event в CollectionControl
			Rise_OnLanguageChanged(sender, e);
		}


#region Component Designer созданная переменная

		private System.ComponentModel.IContainer components = null;

#endregion

		/// <summary>
		/// Очистить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only for an explicit dispose; the base class handles
			// the rest.
			if( disposing )
			{
				if (components!=null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEKEYControlTab));
			this.FIELDTYPEKEYControl = new FIELDTYPEKEYControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageFIELDTYPEKEYControl = new System.Windows.Forms.TabPage();
			this.tabPageFIELDTYPEKEYControl.SuspendLayout();
			this.FIELDTYPEKEYRowControl_onTab = new FIELDTYPEKEYRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FIELDTYPEKEYControl
			// 
			this.FIELDTYPEKEYControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FIELDTYPEKEYControl.Location = new System.Drawing.Point(0, 0);
			this.FIELDTYPEKEYControl.Name = "FIELDTYPEKEYControl";
			this.FIELDTYPEKEYControl.Visible = true;
			this.FIELDTYPEKEYControl.Size = new System.Drawing.Size(518, 258);
			this.FIELDTYPEKEYControl.TabIndex = 0;
			// Show always editor
			this.FIELDTYPEKEYControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageFIELDTYPEKEYControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageFIELDTYPEKEYControl
			// 
			this.tabPageFIELDTYPEKEYControl.Controls.Add(this.FIELDTYPEKEYRowControl_onTab);
			this.tabPageFIELDTYPEKEYControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageFIELDTYPEKEYControl.Name = "tabPageFIELDTYPEKEYControl";
			this.tabPageFIELDTYPEKEYControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFIELDTYPEKEYControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageFIELDTYPEKEYControl.TabIndex = 0;
			this.tabPageFIELDTYPEKEYControl.Text = "tabPageFIELDTYPEKEYControl";
			this.tabPageFIELDTYPEKEYControl.UseVisualStyleBackColor = true;
			this.tabPageFIELDTYPEKEYControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFIELDTYPEKEYControl_Validating);
			// 
			// FIELDTYPEKEYRowControl_onTab
			// 
			this.FIELDTYPEKEYRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FIELDTYPEKEYRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FIELDTYPEKEYRowControl_onTab.Name = "FIELDTYPEKEYRowControl_onTab";
			this.FIELDTYPEKEYRowControl_onTab.ShowClose = true;
			this.FIELDTYPEKEYRowControl_onTab.ShowSave = true;
			this.FIELDTYPEKEYRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FIELDTYPEKEYRowControl_onTab.TabIndex = 0;
			// 
			// FIELDTYPEKEYControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FIELDTYPEKEYControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "FIELDTYPEKEYControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.FIELDTYPEKEYControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageFIELDTYPEKEYControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Holds the single editor page; hidden whenever the list is shown.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageFIELDTYPEKEYControl;
		private FIELDTYPEKEYRowControl FIELDTYPEKEYRowControl_onTab;

		#endregion
	}
}
