/*
 * Shows a collection of FIELDTYPE rows as a list and, in the same area, an editor tab for a single
 * row, making only one of the two visible at a time. Loading runs on the calling thread or on a
 * BackgroundWorker: InitFDControls creates the nested controls once, applies document permissions,
 * sets the layout settings path and starts the list, and OnEnd_Loading then marshals to the UI
 * thread to mark the control loaded. When the list raises its external add, edit or view events,
 * ShowRowEditor opens the row in the editor, creating the editor on first use. After a save, the
 * result goes back to the list as a finished add or edit, depending on is_new. Localization
 * parameters that arrive before the nested controls exist are stored and applied once they are
 * created.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

using BELLERIA.BLL.Objects.FIELDTYPE;
using System.ComponentModel.Design;

namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	/// <summary>
	/// Класс GUI компонента отображения коллекции объектов FIELDTYPE
	/// </summary>
	public class FIELDTYPEControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// List control for the collection; InitializeComponent sets ExternalRowEditor on it, so
		/// add, edit and view requests come back to this control as events.
		/// </summary>
		private FIELDTYPEControlOnTab FIELDTYPEControl;

		/// <summary>
		/// Passes nulls, so GUIObjectManager_ is null and the main constructor only builds the
		/// layout; components_created stays false.
		/// </summary>
		public FIELDTYPEControlTab() : this(null, null) {}

		// вспомогательные, чтобы закрузка контента рабочего пространства была асинхронной
		// (чтобы остальные не ждали закрузки тяжелого контрола)
		BackgroundWorker init_worker = null;
		/// <summary>
		/// Becomes true after InitTabControls has set up the editor once; from then on
		/// ShowRowEditor only swaps the row through ChangeTabControls.
		/// </summary>
		bool tabControlsInited_ = false;
		/// <summary>
		/// The row last handed to the editor, or the first row of the collection; OnClose clears
		/// it.
		/// </summary>
		BLL.Document.IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents so nested controls and their event subscriptions are made
		/// once; doLocalize also reads it to decide whether it can localize at once.
		/// </summary>
		bool components_created = false;
		/// <summary>
		/// Latest parameters passed to doLocalize, kept so a request made before the nested
		/// controls exist can be applied by FDInitializeComponents.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// Set only in OnEnd_Loading on the UI thread; once true, ShowData only switches back to
		/// the list.
		/// </summary>
		bool loaded_ = false;
		/// <summary>
		/// Cached permission entry for this collection; once it is found, checkAllows stops
		/// querying the document.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// At run time with a manager, construction goes through the one-time
		/// FDInitializeComponents; in the designer or without a manager it only builds the layout.
		/// </summary>
		public FIELDTYPEControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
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
				System.Diagnostics.Debug.WriteLine("FIELDTYPEControlTab - controls created");

				// Must come before laterDoLocalize, which dereferences both nested controls.
				InitializeComponent();
				if(localizeParameters_in != null)
					laterDoLocalize();
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				
				// слушаем события
				FIELDTYPEControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

				// Set only after setup, so until this point doLocalize only stores its parameters.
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
		/// Three cases: already loaded shows the list again; synchronized loads on the calling
		/// thread; otherwise one BackgroundWorker is started, and further asynchronous calls do
		/// nothing because init_worker is kept.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if(loaded_)
			{
				// если загрузка была уже завершена, нужно только показать список
				FIELDTYPEControl.Visible = true;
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
			// Gives the worker thread the interface culture before loading, so resources and
			// formatting loaded there match the UI.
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
				// Invoke runs this same method on the UI thread and waits for it, so the
				// visibility change and loaded_ are always set there.
				OnEndHandler notifyMeD = new OnEndHandler(OnEnd_Loading);
				this.Invoke(notifyMeD, new object[]{});
			}
			else
			{
				// Makes the row editor visible inside tabControlMain; the tab control itself stays
				// hidden until a row is opened.
				this.FIELDTYPERowControl_onTab.Visible = true;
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
			// checkAllows may switch readOnly_ on, so it must run before the Init call that
			// receives readOnly_. The settings path below gets exactly one backslash: PathLayouts
			// "L" or "L\" with Mode M both give "L\FIELDTYPE.FIELDTYPETabControl_M_.xml".
			checkAllows();

			// инициализация файла настроек по умолчанию
			if(manager_.SessionInfo.PathLayouts.EndsWith("\\"))
				SettingsFile = manager_.SessionInfo.PathLayouts + "FIELDTYPE.FIELDTYPETabControl_" + documentControl_.Mode + "_.xml";
			else
				SettingsFile = manager_.SessionInfo.PathLayouts + "\\FIELDTYPE.FIELDTYPETabControl_" + documentControl_.Mode + "_.xml";

			// For an empty collection last_row keeps its previous value.
			if(rowCollection_.Count > 0)
				last_row = rowCollection_[0];

			FIELDTYPEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEControlTab));
			// Starts the list with the collection and the readOnly_ value as adjusted by
			// checkAllows.
			FIELDTYPEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

			// устанавливаем активным контрол даже если в данный момент фокус другой
			((IActiveItem)(FIELDTYPEControl)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			// With ExternalRowEditor set, add, edit and view are handed here and shown in the
			// inline editor tab.
			FIELDTYPEControl.OnExternalStartAdd  += new RowEventHandler(FIELDTYPEControl_OnExternalStartAdd);
			FIELDTYPEControl.OnExternalStartEdit += new RowEventHandler(FIELDTYPEControl_OnExternalStartEdit);
			FIELDTYPEControl.OnExternalStartView += new RowEventHandler(FIELDTYPEControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			FIELDTYPEControl.ShowData();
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
			// Called on the first opened row only; FDInitializeComponents and checkAllows do
			// nothing if they already ran.
			FDInitializeComponents();
			checkAllows();

			if(rowCollection_.Count > 0)
				last_row = rowCollection_[0];

			FIELDTYPERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEControlTab));
			FIELDTYPERowControl_onTab.ParentRowCollectionControl = this;
			FIELDTYPERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

			// слушаем события
			((IActiveItem)(FIELDTYPERowControl_onTab)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			// These subscriptions are made once, because tabControlsInited_ stops InitTabControls
			// from running again.
			FIELDTYPERowControl_onTab.OnLanguageChanged += new LanguageChanged(FIELDTYPERowControl_onTab_OnLanguageChanged);
			FIELDTYPERowControl_onTab.OnClose += new EventHandler(FIELDTYPERowControl_onTab_OnClose);
			FIELDTYPERowControl_onTab.OnAfterSave += new RowEventHandler(FIELDTYPERowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// смена строки, если вкладки уже были инициированы
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			{
				last_row = row;
			}
			// Reuses the existing editor with the new row and brings its only tab page to the
			// front.
			FIELDTYPERowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageFIELDTYPEControl;
		}

		/// <summary>
		/// внешний вызов для отображения полноценного редактора для объекта - добавление, редактирование, просмотр
		/// </summary>
		private void FIELDTYPEControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// is_new makes the next save report FinishAdd instead of FinishEdit.
			is_new = true;
			ShowRowEditor(e.Row);
		}
		private void FIELDTYPEControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			is_new = false;
			ShowRowEditor(e.Row);
		}
		/// <summary>
		/// View is handled like edit; a save made from here reports FinishEdit.
		/// </summary>
		private void FIELDTYPEControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			is_new = false;
			ShowRowEditor(e.Row);
		}
		/// <summary>
		/// The first opened row creates the editor, later rows only swap it; then the list is
		/// hidden and the editor takes its place and the focus.
		/// </summary>
		private void ShowRowEditor(BELLERIA.BLL.Document.IRow row)
		{
			last_row = row;
			if(tabControlsInited_)
				ChangeTabControls(row);
			else
				InitTabControls(row);
			// показали редактор
			FIELDTYPEControl.Visible = false;
			tabControlMain.Visible = true;
			FIELDTYPERowControl_onTab.Focus();
		}

		/// <summary>
		/// True from an external add until its first save or until close; selects FinishAdd or
		/// FinishEdit in OnAfterSave.
		/// </summary>
		bool is_new = false;

		/// <summary>
		/// Clearing is_new after the first save makes later saves of that row report edits: add,
		/// save, save gives FinishAdd then FinishEdit.
		/// </summary>
		private void FIELDTYPERowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if(is_new)
			{
				FIELDTYPEControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				FIELDTYPEControl.FinishEdit(e.Row, DialogResult.OK);
		}
		/// <summary>
		/// Resets editor state and shows the list; the editor stays set up, so the next open goes
		/// through ChangeTabControls.
		/// </summary>
		private void FIELDTYPERowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			// показали список
			FIELDTYPEControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Проверка разрешений документа на коллекцию
		/// </summary>
		private bool checkAllows()
		{
			// If there is no document or no entry for the type, this returns false, leaves
			// readOnly_ unchanged and tries again on the next call.
			if(currentAllows == null)
			{
				if(documentControl_ != null)
				{
					if(documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Can only tighten: readOnly_ false with AllowEdit false becomes true, but
						// readOnly_ true is never cleared here.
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
			// Without nested controls the parameters wait in localizeParameters_in for
			// FDInitializeComponents.
			if(components_created)
				laterDoLocalize();
		}
		/// <summary>
		/// Pushes the stored parameters to the list and the editor; both must already exist.
		/// </summary>
		private void laterDoLocalize()
		{
			// локализация
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEControlTab));
			FIELDTYPEControl.Localize(localizeParameters_in);
			FIELDTYPERowControl_onTab.Localize(localizeParameters_in);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// Reads the first row of the collection held before the base call replaces it.
			if(rowCollection_.Count > 0)
				last_row = rowCollection_[0];

			base.ChangeRowCollection (rowCollection);
		}
		/// <summary>
		/// Moves the list to the given row as well; the editor is not changed.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow (row);
			last_row = row;
			FIELDTYPEControl.ChangeRow(row);
		}

		private void FIELDTYPERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// именно так передаем из RowControl этот event в CollectionControl
			Rise_OnLanguageChanged(sender, e);
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components!=null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The list and the editor tab control both fill the same area; the list starts visible and
		/// the editor hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEControlTab));
			this.FIELDTYPEControl = new FIELDTYPEControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageFIELDTYPEControl = new System.Windows.Forms.TabPage();
			this.FIELDTYPERowControl_onTab = new FIELDTYPERowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPageFIELDTYPEControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// FIELDTYPEControl
			// 
			this.FIELDTYPEControl.Dock = DockStyle.Fill;
			this.FIELDTYPEControl.Location = new System.Drawing.Point(0, 0);
			this.FIELDTYPEControl.Name = "FIELDTYPEControl";
			this.FIELDTYPEControl.Visible = true;
			this.FIELDTYPEControl.Size = new System.Drawing.Size(518, 258);
			this.FIELDTYPEControl.TabIndex = 0;
			// Show always editor
			this.FIELDTYPEControl.ExternalRowEditor = true;
			// 
			// tabControlMain: the row editor, shown instead of the list while a row is open
			// 
			this.tabControlMain.Controls.Add(this.tabPageFIELDTYPEControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.Visible = false;
			this.tabPageFIELDTYPEControl.Controls.Add(this.FIELDTYPERowControl_onTab);
			this.tabPageFIELDTYPEControl.Name = "tabPageFIELDTYPEControl";
			this.tabPageFIELDTYPEControl.Padding = new System.Windows.Forms.Padding(3);
			this.FIELDTYPERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FIELDTYPERowControl_onTab.Name = "FIELDTYPERowControl_onTab";
			this.FIELDTYPERowControl_onTab.ShowClose = true;
			this.FIELDTYPERowControl_onTab.ShowSave = true;
			// 
			// FIELDTYPEControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FIELDTYPEControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "FIELDTYPEControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.FIELDTYPEControl.ResumeLayout(false);
			this.tabPageFIELDTYPEControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageFIELDTYPEControl;
		private FIELDTYPERowControl FIELDTYPERowControl_onTab;
	}
}
