/*
 * A control that shows a JColumnSource row collection as a list and edits single rows on a tab
 * page. Both fill the same area, and only one of them is visible at a time. Add, edit or view from
 * the list hides the list and opens the row editor, which is wired on first use and only switched
 * to the new row afterwards. Closing the editor brings the list back. Loading runs on the calling
 * thread or on a BackgroundWorker and ends in OnEnd_Loading, which sets loaded_ on the UI thread.
 * Localization requested before the child controls exist is stored and applied once they are
 * created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;


using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDJournal
{
	/// <summary>
	/// формы и поведение для общей работы с объектом JColumnSource:
	/// отображение списка, табов и открытие диалогов для редактирования данных.
	/// </summary>
	public class JColumnSourceControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Used by OnEnd_Loading to call itself again through Invoke when it is reached from the
		/// worker thread.
		/// </summary>
		public delegate void OnEndHandler();
		private JColumnSourceControlOnTab JColumnSourceControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageJColumnSourceControl;
		private JColumnSourceRowControl JColumnSourceRowControl_onTab;

		public JColumnSourceControlTab()
			: this(null, null)
		{
		}

		/// <summary>
		/// Created once per load attempt and cleared if it fails; later asynchronous ShowData calls
		/// while loading never start a second worker.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Set once InitTabControls has wired the row editor. Later add, edit or view requests then
		/// only switch rows, so the editor's handlers are not attached twice.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// The row passed with the last add, edit or view request; cleared when the editor closes.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents, so the child controls are created, localized and hooked
		/// only once even though several paths call it.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// The last parameters given to doLocalize, kept so they can be applied when the child
		/// controls are created.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Becomes true only in OnEnd_Loading; from then on ShowData just switches back to the
		/// list.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// The permission entry for this collection type from the document control, cached by
		/// checkAllows; it stays null until an entry is found.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Decides in OnAfterSave whether a save finishes an add or an edit on the list.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		private System.ComponentModel.IContainer components = null;

		public JColumnSourceControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// Only with an object manager are the controls built through FDInitializeComponents,
			// which also localizes them and hooks their language events. The parameterless
			// constructor passes null, so it builds the bare layout only.
			if (!DesignMode && GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else { InitializeComponent(); }
		}


		/// <summary>
		/// инициализация компонентов формы внешней таблицы
		/// </summary>
		private void FDInitializeComponents()
		{
			// Stored parameters are applied before the default Localize for the current culture.
			// Without the stored set, early localize requests made through doLocalize would be
			// lost.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("JColumnSourceControlTab - controls created");
				InitializeComponent();

				if (localizeParameters_in != null) laterDoLocalize();
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				// Language changes from both child controls are re-raised from this control.
				JColumnSourceControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				JColumnSourceRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public bool Loaded
        {
			get 
			{ 
				return loaded_; 
			}
		}

		/// <summary>
		/// обертка для вызова инициализации даннх в формах этого элемента
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// обертка для вызова инициализации даннх в формах этого элемента
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// Once loaded, every call just returns to list view and hides the editor tabs.
			if (loaded_)
			{
				JColumnSourceControl.Visible = true;
				tabControlMain.Visible = false;
				return;
			}

			if (synchronized)
			{
				InitFDControls();
				return;
			}

			// Only one worker is started per load attempt. It is cleared on failure so a later
			// call can retry; after success, loaded_ short-circuits above.
			if (init_worker == null)
			{
				init_worker = new BackgroundWorker();
				init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
				init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
				init_worker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// обертка для асинхронного вызова инициализации элемента 
		/// обращенние к GUI объектам забирает очень много времени, возможен асинхронный вызов
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread is given the interface culture, so resources loaded during
			// InitFDControls match the UI language.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture =
				Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture =
				Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Errors are only traced and loaded_ stays false. On success nothing is done here,
			// because completion is signalled by OnEnd_Loading from inside InitFDControls.
			if (e.Error != null)
			{
				System.Diagnostics.Trace.WriteLine(e.Error.ToString());
				init_worker = null;
			}
		}

		private void OnEnd_Loading()
		{
			// From the worker thread it re-runs itself on the UI thread through Invoke, which
			// waits for it to finish; the control changes below must happen on the UI thread.
			if (InvokeRequired)
			{
				OnEndHandler method = new OnEndHandler(OnEnd_Loading);
				Invoke(method, null);
			}
			else
			{
				JColumnSourceRowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();
				// Item selection is raised only when this control has focus.
				if (Focused)
					Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// инициализация всех компонентов формы внешней таблицы
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();

			// checkAllows runs before the list's Init, so readOnly_ already reflects the
			// collection's edit permission. The settings file is then named from the layouts path
			// and mode: path "Layouts" and mode "Edit" give
			// "Layouts\FDJournal.JColumnSourceTabControl_Edit_.xml". No second backslash is added
			// when the path already ends with one.
			checkAllows();

			//Инициализируем СЕТЫ ресурсов
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "FDJournal.JColumnSourceTabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + @"\FDJournal.JColumnSourceTabControl_" + documentControl_.Mode + "_.xml";

			JColumnSourceControl.InterfaceResourceSet =
				new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceControlTab));

			// The list gets the collection and read-only flag, and the add, edit and view requests
			// from it are routed to the row editor handlers below.
			JColumnSourceControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			JColumnSourceControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			JColumnSourceControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(JColumnSourceControl_OnExternalStartAdd);
			JColumnSourceControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(JColumnSourceControl_OnExternalStartEdit);
			JColumnSourceControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(JColumnSourceControl_OnExternalStartView);
			((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, false, false));
			JColumnSourceControl.ShowData();

			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// инициализация встроенных компонентов формы - закладок (внешнюю и КАЖДОГО объекта)
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Runs on the first add, edit or view request; later requests go through
			// ChangeTabControls.
			FDInitializeComponents();

			checkAllows();

			JColumnSourceRowControl_onTab.InterfaceResourceSet =
				new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceControlTab));

			// The editor is given its parent collection control before Init.
			JColumnSourceRowControl_onTab.ParentRowCollectionControl = this;
			JColumnSourceRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			JColumnSourceRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			JColumnSourceRowControl_onTab.OnLanguageChanged +=
				new LanguageChanged(JColumnSourceRowControl_onTab_OnLanguageChanged);
			JColumnSourceRowControl_onTab.OnClose += new System.EventHandler(JColumnSourceRowControl_onTab_OnClose);
			JColumnSourceRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(JColumnSourceRowControl_onTab_OnAfterSave);
			((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			// Opening the editor also ends loading, so loaded_ becomes true on this path as well.
			OnEnd_Loading();
			return;
		}

		/// <summary>
		/// метод, меняющий текущий элемент на форме,
		/// т.к. закладки грузятся динамически - метод может потребоваться вызвать
		/// несколько раз. Текущий элемент - row
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Reuses the editor already wired, points it at the new row, and selects its only tab
			// page.
			JColumnSourceRowControl_onTab.ChangeRow(row, base.ReadOnly);

			tabControlMain.SelectedTab = tabPageJColumnSourceControl;
		}

		private bool checkAllows()
		{
			// The lookup is done once; afterwards the cached entry decides the result. The method
			// returns whether an entry exists.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Permission can only make the control read-only; a read-only control
						// never becomes editable here.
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
		/// ретрансляция события выбора объекта DocControl
		/// </summary>
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// сохранение параметров локализации и применение их к созданным компонентам
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The parameters are always stored, but applied now only if the child controls exist;
			// otherwise FDInitializeComponents applies them later.
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			// Applies the stored parameters to the list and the editor, and sets the tab page's
			// resources from this control's resource set.
			System.ComponentModel.ComponentResourceManager JColumnSourceCr =
				new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceControlTab));

			((BELLERIA.GUI.Win.Common.LocalizableControlBase)JColumnSourceControl).Localize(localizeParameters_in);
			JColumnSourceCr.ApplyResources(tabPageJColumnSourceControl, "tabPageJColumnSourceControl");
			JColumnSourceRowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// обработка события нажатия кнопки Добавить
		/// </summary>
		private void JColumnSourceControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Marks an add, so the first save calls FinishAdd on the list.
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			// Swaps the list for the editor tabs before focusing the editor.
			JColumnSourceControl.Visible = false;
			tabControlMain.Visible = true;
			JColumnSourceRowControl_onTab.Focus();
		}

		/// <summary>
		/// обработка события нажатия кнопки Редактировать
		/// </summary>
		private void JColumnSourceControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Marks an edit, so saves call FinishEdit on the list.
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			JColumnSourceControl.Visible = false;
			tabControlMain.Visible = true;
			JColumnSourceRowControl_onTab.Focus();
		}

		/// <summary>
		/// обработка события нажатия кнопки Просмотр
		/// </summary>
		private void JColumnSourceControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Sets the same flags as edit, so a save made from a view request finishes as an edit.
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			JColumnSourceControl.Visible = false;
			tabControlMain.Visible = true;
			JColumnSourceRowControl_onTab.Focus();
		}


		/// <summary>
		/// После успешного сохранения
		/// </summary>
		private void JColumnSourceRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// After an add's first save, is_new is cleared, so further saves of the same row
			// finish as edits.
			if (is_new)
			{
				JColumnSourceControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else JColumnSourceControl.FinishEdit(e.Row, DialogResult.OK);
		}
		/// <summary>
		/// обработка закрытия формы
		/// </summary>
		private void JColumnSourceRowControl_onTab_OnClose(object sender, EventArgs e)
		{

			// Clears the request state and returns to the list view.
			last_row = null;
			is_new = false;
			is_edit = false;

			JColumnSourceControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// вторая проверка можно ли уходить из закладки
		/// для случая, когда событйи браузера недостаточно
		/// </summary>
		private void tabPageJColumnSourceControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading ends it never blocks. Afterwards, leaving the tab is cancelled while
			// the editor reports that its row cannot be changed.
			if (!loaded_) return;
			if (!JColumnSourceRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{

		}

		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// The base class is updated first, then the list; the view then returns to the list
			// and hides the editor.
			base.ChangeRowCollection(rowCollection);
			JColumnSourceControl.ChangeRowCollection(rowCollection);
			JColumnSourceControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			// A row change also hides the editor and shows the list.
			base.ChangeRow(row);
			JColumnSourceControl.Visible = true;
			tabControlMain.Visible = false;

		}

		private void JColumnSourceRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here; the child controls are disposed by
			// the base class as part of Controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list and the tab control both fill this control. The list starts visible and the
		/// tabs hidden, which is the pairing every view switch above keeps.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceControlTab));
			this.JColumnSourceControl = new JColumnSourceControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageJColumnSourceControl = new System.Windows.Forms.TabPage();
			this.tabPageJColumnSourceControl.SuspendLayout();
			this.JColumnSourceRowControl_onTab = new JColumnSourceRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// JColumnSourceControl
			// 
			this.JColumnSourceControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.JColumnSourceControl.Location = new System.Drawing.Point(0, 0);
			this.JColumnSourceControl.Name = "JColumnSourceControl";
			this.JColumnSourceControl.Visible = true;
			this.JColumnSourceControl.Size = new System.Drawing.Size(518, 258);
			this.JColumnSourceControl.TabIndex = 0;
			this.JColumnSourceControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageJColumnSourceControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageJColumnSourceControl
			// 
			this.tabPageJColumnSourceControl.Controls.Add(this.JColumnSourceRowControl_onTab);
			this.tabPageJColumnSourceControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageJColumnSourceControl.Name = "tabPageJColumnSourceControl";
			this.tabPageJColumnSourceControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageJColumnSourceControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageJColumnSourceControl.TabIndex = 0;
			this.tabPageJColumnSourceControl.Text = "tabPageJColumnSourceControl";
			this.tabPageJColumnSourceControl.UseVisualStyleBackColor = true;
			this.tabPageJColumnSourceControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageJColumnSourceControl_Validating);
			// 
			// JColumnSourceRowControl_onTab
			// 
			this.JColumnSourceRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.JColumnSourceRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.JColumnSourceRowControl_onTab.Name = "JColumnSourceRowControl_onTab";
			this.JColumnSourceRowControl_onTab.ShowClose = true;
			this.JColumnSourceRowControl_onTab.ShowSave = true;
			this.JColumnSourceRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.JColumnSourceRowControl_onTab.TabIndex = 0;
			// 
			// JColumnSourceControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.JColumnSourceControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "JColumnSourceControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.JColumnSourceControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageJColumnSourceControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
