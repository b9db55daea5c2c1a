/*
 * Hosts a list control and a single-row editor in the same area and shows one at a time. The list
 * is shown until it raises an add, edit or view request; then the list is hidden and a tab control
 * holding the row editor is shown until the editor's close event brings the list back. When a GUI
 * object manager is given, child controls are created lazily by FDInitializeComponents. List data
 * is loaded either on the calling thread or on a BackgroundWorker, and both paths end in
 * OnEnd_Loading, which runs on the UI thread and sets the loaded flag. Localization parameters are
 * stored and applied only once the child controls exist.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Xml.Serialization;
	using System.Diagnostics;

	using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.Common;
    using BELLERIA.GUI.Win.Common;
	using static BELLERIA.GUI.Win.Common.MessageBox;
    using BELLERIA.GUI.GUIEvents;


	/// <summary>
	/// Представление для типа объекта RALDEVIK_COLORSControlTab
	/// </summary>
	public class RALDEVIK_COLORSControlTab: RowCollectionControlBase
	{
		/// <summary>
		/// Created by the first asynchronous ShowData call. Once it is non-null, later asynchronous
		/// calls start no second load.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;

		private RALDEVIK_COLORSControlOnTab RALDEVIK_COLORSControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_COLORSControl;
		/// <summary>
		/// Row editor shown on the single tab page. It is set up with a row by InitTabControls on
		/// the first add, edit or view request.
		/// </summary>
		private RALDEVIK_COLORSRowControl RALDEVIK_COLORSRowControl_onTab;

		/// <summary>
		/// Set by InitTabControls so that later requests reuse the editor through ChangeTabControls
		/// instead of subscribing its events again.
		/// </summary>
		bool tabControlsInited_ = false;
		private BELLERIA.BLL.Document.IRow last_row = null;

		/// <summary>
		/// Cached by checkAllows. Once found, the permissions are not looked up again.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// is_new and is_edit record which request opened the editor, so the save handler knows
		/// whether to finish an add or an edit on the list.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;
		private System.ComponentModel.IContainer components = null;
	
		#region Делегат окончания

		public delegate void OnEndHandler();

		#endregion

		/// <summary>
		/// Конструктор по-умолчанию
		/// </summary>
		public RALDEVIK_COLORSControlTab()
			:this(null, null)
		{
		}

		/// <summary>
		/// Guards FDInitializeComponents so that control creation and event subscription run once.
		/// The plain InitializeComponent path in the constructor leaves it false.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Holds the last parameters passed to doLocalize, including ones that arrive before the
		/// child controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		private bool loaded_ = false;

		public RALDEVIK_COLORSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			this.GUIObjectManager_ = guiObjectManager;

			this.documentControl_ = documentControl;
			// The guarded creation path is taken outside the designer when a manager is given. In
			// the designer, or without a manager, only InitializeComponent runs.
			if(!DesignMode && this.GUIObjectManager_ != null)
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
				Debug.WriteLine("RALDEVIK_COLORSControlTab - controls created");
				InitializeComponent();

				// Applies localization that was requested before the controls existed, then
				// localizes again with the current application culture.
				if (localizeParameters_in != null)
					laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

				// Подписываемся на события
				RALDEVIK_COLORSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				RALDEVIK_COLORSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				// Set only after the subscriptions, so a repeated call neither recreates controls
				// nor doubles the handlers.
				components_created = true;
			}
		}

		#region Обработка событий дочерних (по отношению к табу) конторолов

		/// <summary>
		/// Language changes from the list and from the editor are re-raised as if they came from
		/// this control.
		/// </summary>
		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		#region Свойства
		/// <summary>
		/// Отображены данные или нет
		/// </summary>
		public bool Loaded
		{
			get{return loaded_;}
		}
		#endregion

		#region Методы интерфейса

		/// <summary>
		/// Показывает данные (выборку)
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Показывает данные (выборку) в синхронном или асинхронном потоке
		/// </summary>
		/// <param name="synchronized">Признак включения таба в первый таб - тогда синхронно</param>
		public void ShowData(bool synchronized)
		{
			// Once loaded, the data is not reloaded; the call only switches back from the editor
			// to the list.
			if(loaded_)
			{
				RALDEVIK_COLORSControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if(synchronized) // синхронно
			{
				InitFDControls();
			}
			else // иначе во вторичном (ассинхронном) потоке
			{
				if(init_worker == null)
				{
					init_worker = new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Sets the interface culture on the worker thread before the controls are built, so
			// resources and formatting there use the same language as the UI.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void OnEnd_Loading()
		{
			// When called from the worker, this re-enters through Invoke, which runs the else
			// branch on the UI thread and blocks the worker until it finishes.
			if (this.InvokeRequired)
			{
				OnEndHandler del = new OnEndHandler(OnEnd_Loading);
				this.Invoke(del);
			}
			else
			{
				RALDEVIK_COLORSRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Selection is reported to listeners only when this control has focus.
				if(this.Focused)
					this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			// Must run before the list is initialized, because it may force readOnly_ to true and
			// Init receives readOnly_.
			checkAllows();
			// The layout file is kept per document mode, and a separator is added only when the
			// path lacks one. For example, with PathLayouts "L\" and Mode M the file is
			// "L\RALDEVIK.RALDEVIK_COLORSTabControl_M_.xml".
			this.SettingsFile = 
				(manager_.SessionInfo.PathLayouts.EndsWith("\\") 
				? manager_.SessionInfo.PathLayouts + "RALDEVIK." + "RALDEVIK_COLORSTabControl_" + documentControl_.Mode + "_.xml" 
				: manager_.SessionInfo.PathLayouts + "\\RALDEVIK." + "RALDEVIK_COLORSTabControl_" + documentControl_.Mode + "_.xml") ; 
			this.RALDEVIK_COLORSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSControlTab));
			RALDEVIK_COLORSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			RALDEVIK_COLORSControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_COLORSControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COLORSControl_OnExternalStartAdd);
			RALDEVIK_COLORSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COLORSControl_OnExternalStartEdit);
			RALDEVIK_COLORSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COLORSControl_OnExternalStartView);


			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
			RALDEVIK_COLORSControl.ShowData();
			// Completion is serialized with any other code that locks on this instance.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// First-time editor setup: binds the row, collection and permissions, and subscribes the
		/// editor's handlers. Handlers are attached only here, guarded by tabControlsInited_.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			RALDEVIK_COLORSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSControlTab));
			RALDEVIK_COLORSRowControl_onTab.ParentRowCollectionControl = this;

			RALDEVIK_COLORSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			RALDEVIK_COLORSRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_COLORSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_COLORSRowControl_onTab_OnLanguageChanged);
			RALDEVIK_COLORSRowControl_onTab.OnClose += new EventHandler(RALDEVIK_COLORSRowControl_onTab_OnClose);
			RALDEVIK_COLORSRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_COLORSRowControl_onTab_OnAfterSave);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;

			// Also makes the editor visible and marks the control loaded, even if the list load
			// has not yet completed.
			OnEnd_Loading();

		}

		private void ChangeTabControls(IRow row)
		{
			// Reuses the already initialized editor for a new row, passes the current ReadOnly
			// state and brings its page to the front.
			RALDEVIK_COLORSRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageRALDEVIK_COLORSControl;
		}

		/// <summary>
		/// Получает доступы к коллекции
		/// </summary>
		/// <returns></returns>
		private bool checkAllows()
		{
			// Until permissions are found, every call tries again. The result is false when
			// documentControl_ is null or has no entry for this type.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
						// Permissions can only make the control read-only, never writable. For
						// example, readOnly_ false with AllowEdit false becomes true, while
						// readOnly_ true stays true.
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			if (currentAllows != null)
				return true;
			else
				return false;
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			base.Rise_OnItemSelect(e);
		}
		#endregion

		/// <summary>
		/// Stores the parameters and applies them now only if the child controls exist; otherwise
		/// FDInitializeComponents applies them after creating the controls.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if(components_created)
				laterDoLocalize();
		}

		/// <summary>
		/// Uses the stored parameters for both child controls and reloads the tab page's resources
		/// in the current culture.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSControlTab));
			RALDEVIK_COLORSControl.Localize(localizeParameters_in);
							resources.ApplyResources(this.tabPageRALDEVIK_COLORSControl, "tabPageRALDEVIK_COLORSControl");
			RALDEVIK_COLORSRowControl_onTab.Localize(localizeParameters_in);;
		}

		#region Обработка событий

		/// <summary>
		/// Обработчик -- Старт добавления на контроле RALDEVIK_COLORSControl
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RALDEVIK_COLORSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;

			is_new = true;
			is_edit = false;

			// The first request builds the editor and later ones only switch its row. After that
			// the list is hidden and the editor takes focus.
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			// прячем основную закладку
			RALDEVIK_COLORSControl.Visible = false;
			tabControlMain.Visible = true;

			this.RALDEVIK_COLORSRowControl_onTab.Focus();
		}

		/// <summary>
		/// Обработчик -- Старт редактирования на контроле RALDEVIK_COLORSControl
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RALDEVIK_COLORSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			// прячем основную закладку
			RALDEVIK_COLORSControl.Visible = false;
			tabControlMain.Visible = true;

			this.RALDEVIK_COLORSRowControl_onTab.Focus();
		}

		/// <summary>
		/// Обработчик -- Просмотр рабочей строки на контроле RALDEVIK_COLORSControl
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RALDEVIK_COLORSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			// Viewing sets the same flags as editing, so a save after viewing is finished on the
			// list as an edit.
			is_edit = true;

			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			// прячем основную закладку
			RALDEVIK_COLORSControl.Visible = false;
			tabControlMain.Visible = true;

			this.RALDEVIK_COLORSRowControl_onTab.Focus();
		}

		/// <summary>
		/// Обработчик -- нажатия на кнопку "Сохранить" рабочей строки
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RALDEVIK_COLORSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// After an add is finished once, is_new is cleared, so further saves in the same
			// editor session finish as edits.
			if(is_new)
			{
				RALDEVIK_COLORSControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				RALDEVIK_COLORSControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Обработчик -- нажатия на кнопку "Закрыть" рабочей строки
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RALDEVIK_COLORSRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Resets the request state and returns to the list. The editor is kept and reused by
			// the next request.
			last_row = null;
			is_new = false;
			is_edit = false;

			RALDEVIK_COLORSControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageRALDEVIK_COLORSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Before loading completes, leaving the page is always allowed. After that, it is
			// cancelled while the editor refuses to change the row.
			if(!loaded_) return;

			if(!RALDEVIK_COLORSRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
		
		}
		#endregion

		#region Переопределения метода

		/// <summary>
		/// Passes the new collection to the list and returns to the list view. The editor's row and
		/// the is_new and is_edit flags are left as they are.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);

			RALDEVIK_COLORSControl.ChangeRowCollection(rowCollection);

			RALDEVIK_COLORSControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// A row change from outside also returns the view to the list.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);

			RALDEVIK_COLORSControl.Visible = true;
			tabControlMain.Visible = false;

		}
		#endregion
		
		void RALDEVIK_COLORSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list and the tab control are both docked Fill at the same size, with the list
		/// visible and the tab control hidden. Toggling their Visible flags swaps between list view
		/// and editor view.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSControlTab));
			this.RALDEVIK_COLORSControl = new RALDEVIK_COLORSControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageRALDEVIK_COLORSControl = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_COLORSControl.SuspendLayout();
			this.RALDEVIK_COLORSRowControl_onTab = new RALDEVIK_COLORSRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIK_COLORSControl
			// 
			this.RALDEVIK_COLORSControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_COLORSControl.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIK_COLORSControl.Name = "RALDEVIK_COLORSControl";
			this.RALDEVIK_COLORSControl.Visible = true;
			this.RALDEVIK_COLORSControl.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_COLORSControl.TabIndex = 0;
			this.RALDEVIK_COLORSControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_COLORSControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageRALDEVIK_COLORSControl
			// 
			this.tabPageRALDEVIK_COLORSControl.Controls.Add(this.RALDEVIK_COLORSRowControl_onTab);
			this.tabPageRALDEVIK_COLORSControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_COLORSControl.Name = "tabPageRALDEVIK_COLORSControl";
			this.tabPageRALDEVIK_COLORSControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_COLORSControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_COLORSControl.TabIndex = 0;
			this.tabPageRALDEVIK_COLORSControl.Text = "tabPageRALDEVIK_COLORSControl";
			this.tabPageRALDEVIK_COLORSControl.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_COLORSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_COLORSControl_Validating);
			// 
			// RALDEVIK_COLORSRowControl_onTab
			// 
			this.RALDEVIK_COLORSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_COLORSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_COLORSRowControl_onTab.Name = "RALDEVIK_COLORSRowControl_onTab";
			this.RALDEVIK_COLORSRowControl_onTab.ShowClose = true;
			this.RALDEVIK_COLORSRowControl_onTab.ShowSave = true;
			this.RALDEVIK_COLORSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_COLORSRowControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_COLORSControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIK_COLORSControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "RALDEVIK_COLORSControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_COLORSControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageRALDEVIK_COLORSControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
