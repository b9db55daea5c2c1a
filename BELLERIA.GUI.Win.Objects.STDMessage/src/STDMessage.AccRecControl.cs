/*
 * Hosts a grid of rows and a one-page tab control that hold the same area, and shows only one of
 * them at a time. ShowData loads the grid, either on the calling thread or on a background worker.
 * OnEnd_Loading then moves back to the UI thread and marks the control as loaded. When the grid
 * asks for an external add, edit or view, the row editor is set up on first use and later pointed
 * at the new row, and the tab page replaces the grid. A save in the editor is reported back to the
 * grid as FinishAdd or FinishEdit. Close brings the grid back. Localization requested before the
 * child controls exist is stored and applied once they are created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

using BELLERIA.GUI.Win.Common;

using BELLERIA.Resources.FD.GUI.Win.Objects;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
	/// <summary>
	/// Контрол со вкладками.
	/// </summary>
	public class STDMessageAccRecControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Grid of the collection, docked to fill the control; it is visible whenever no row is
		/// open in the editor.
		/// </summary>
		private STDMessageAccRecControlOnTab STDMessageAccRecControl;
		private TabControl tabControlMain;
		private TabPage tabPageSTDMessageAccRecControl;
		/// <summary>
		/// Row editor placed on the single tab page; the grid's external add, edit and view
		/// requests open rows in it.
		/// </summary>
		private STDMessageAccRecRowControl STDMessageAccRecRowControl_onTab;

		/// <summary>
		/// Passing a null manager makes the other constructor skip FDInitializeComponents and call
		/// InitializeComponent directly.
		/// </summary>
		public STDMessageAccRecControlTab()
			: this(null, null)
		{

		}


		#region DesignCode
		/// <summary>
		/// Created only by ShowData(false) and never reset, so the background load can start at
		/// most once.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Set by InitTabControls; after that, later add, edit and view requests only repoint the
		/// editor through ChangeTabControls, so its event handlers are attached once.
		/// </summary>
		private bool tabControlsInited_ = false;
		private BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents, which the constructor, InitFDControls and InitTabControls
		/// all call, so InitializeComponent runs only once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Last parameters given to doLocalize, kept until the child controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		private bool loaded_ = false;
		private BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows=null;
		
		// Флаг того, что строка новая или редактируемая
		private bool is_new=false;
		private bool is_edit=false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// With a manager and outside design mode, controls are built through the guarded
		/// FDInitializeComponents path, which also applies localization.
		/// </summary>
		public STDMessageAccRecControlTab( IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			if (!DesignMode && GUIObjectManager_!=null)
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
			if (components_created == false)
			{
				System.Diagnostics.Debug.WriteLine("STDMessageAccRecControlTab - controls created");
				InitializeComponent();
				// Applies localization that was requested before the child controls existed.
				if(localizeParameters_in!=null) laterDoLocalize();
				this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(
										Application.CurrentCulture,
										false, true, false));
				// Настройки обработки вложенных контролов редактора строк
				STDMessageAccRecControl.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				// Language changes from both nested controls are forwarded as this control's own
				// event.
				STDMessageAccRecRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		#region Load & Init...
		public bool Loaded { get { return loaded_; } }

		public void ShowData() { ShowData(true); }
		/// <summary>
		/// Once loaded, this only shows the grid and hides the tab control. Otherwise it runs
		/// InitFDControls on the calling thread, or starts the background worker if one has not
		/// been created yet.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				STDMessageAccRecControl.Visible = true;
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
			// The worker thread is given the interface culture before InitFDControls, because the
			// Localize calls inside it read Application.CurrentCulture.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture=Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture=Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// Called from the worker, it re-enters itself on the UI thread through Invoke before
		/// touching controls. It then shows the editor, sets loaded_ and raises item-select if the
		/// control has focus.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d);
			}
			else
			{
				STDMessageAccRecRowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();

				if (Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

			}
			
		}

		/// <summary>
		/// The order matters: controls must exist, and checkAllows may set readOnly_, before the
		/// grid's Init receives that flag. The grid's events are wired before ShowData, so requests
		/// raised during loading are handled.
		/// </summary>
		private void InitFDControls()
		{
			// Preproccessing
			FDInitializeComponents();
			checkAllows();

			// Settings File
			SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\"))
						? manager_.SessionInfo.PathLayouts + "STDMessage.STDMessageAccRecTabControl_" + documentControl_.Mode + "_.xml"
						: manager_.SessionInfo.PathLayouts + "\\STDMessage.STDMessageAccRecTabControl_" + documentControl_.Mode + "_.xml";

			InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageAccRecControlTab));
			
			// RowCollection control initing & settinging
			STDMessageAccRecControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			STDMessageAccRecControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			
			// Attaching Link...
			STDMessageAccRecControl.OnExternalStartAdd += new RowEventHandler(STDMessageAccRecControl_OnExternalStartAdd);
			STDMessageAccRecControl.OnExternalStartEdit += new RowEventHandler(STDMessageAccRecControl_OnExternalStartEdit);
			STDMessageAccRecControl.OnExternalStartView += new RowEventHandler(STDMessageAccRecControl_OnExternalStartView);

			this.Localize(new LocalizeParameters(
										Application.CurrentCulture,
										true, true, false, false));

			STDMessageAccRecControl.ShowData();

			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// First-time setup of the editor for the given row. The handlers are attached here only,
		/// because callers use this method only while tabControlsInited_ is false.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Preproccessing
			FDInitializeComponents();
			checkAllows();

			STDMessageAccRecRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageAccRecControlTab));
			STDMessageAccRecRowControl_onTab.ParentRowCollectionControl = this;
			// The editor gets readOnly_ after checkAllows, so a collection without edit rights
			// opens read-only.
			STDMessageAccRecRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			STDMessageAccRecRowControl_onTab.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			STDMessageAccRecRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(STDMessageAccRecRowControl_onTab_OnLanguageChanged);
			STDMessageAccRecRowControl_onTab.OnClose+=new EventHandler(STDMessageAccRecRowControl_onTab_OnClose);
			STDMessageAccRecRowControl_onTab.OnAfterSave += new RowEventHandler(STDMessageAccRecRowControl_onTab_OnAfterSave);

			this.Localize(new LocalizeParameters(
										Application.CurrentCulture,
										false, true, false, true));

			tabControlsInited_ = true;

			OnEnd_Loading();
		}

		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Later rows reuse the editor with the base ReadOnly flag and switch to the only tab
			// page.
			STDMessageAccRecRowControl_onTab.ChangeRow(row, base.ReadOnly);
			tabControlMain.SelectedTab = tabPageSTDMessageAccRecControl;
		}

		// Проверка наличия доступов на коллекцию
		private bool checkAllows()
		{

			// Rights are looked up once and cached. A missing entry leaves currentAllows null, so
			// the method returns false and readOnly_ is left as it was.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// readOnly_ can only be tightened here: it becomes true when editing is
						// not allowed and is never set back to false.
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
                        }
					}
				}
			}
				
			if (currentAllows != null) return true;

			return false;
		}
		#endregion

		#region Events...

		// Реализация события "Получен фокус"
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Parameters are stored in every case, and applied at once only when the child controls
		/// already exist.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created == true) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			// Выполнение локализации для внутренних контролов
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageAccRecControlTab));
			STDMessageAccRecControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageSTDMessageAccRecControl, "tabPageSTDMessageAccRecControl");
			STDMessageAccRecRowControl_onTab.Localize(localizeParameters_in);
		}
		
		#endregion // Events

		
		#region Tab controls

		// На манагере выполняем StartAdd (таблица)
		private void STDMessageAccRecControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// Remembers the row being worked on; it is cleared when the editor closes.
			last_row = e.Row;

			// Marks an add, so the first save is reported as FinishAdd.
			is_new = true;
			is_edit = false;

			if (tabControlsInited_)
			{
				ChangeTabControls(e.Row);
			}
			else
			{
				InitTabControls(e.Row);
			}

			// Main PieceControl invisible, tabControl visible!
			STDMessageAccRecControl.Visible = false;
			tabControlMain.Visible = true;
			STDMessageAccRecRowControl_onTab.Focus();

		}
		// На манагере выполняем StartEdit (таблица)
		private void STDMessageAccRecControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;

			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
			{
				ChangeTabControls(e.Row);
			}
			else
			{
				InitTabControls(e.Row);
			}

			// Main PieceControl invisible, tabControl visible!
			STDMessageAccRecControl.Visible = false;
			tabControlMain.Visible = true;
			STDMessageAccRecRowControl_onTab.Focus();

		}
		// На манагере выполняем StartView (таблица)
		private void STDMessageAccRecControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;

			// The flags are set as for an edit, so a save from this path is reported as
			// FinishEdit.
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
			{
				ChangeTabControls(e.Row);
			}
			else
			{
				InitTabControls(e.Row);
			}

			// Main PieceControl invisible, tabControl visible!
			STDMessageAccRecControl.Visible = false;
			tabControlMain.Visible = true;
			STDMessageAccRecRowControl_onTab.Focus();

		}

		// После сохранения строки (row) в таб-контроле
		private void STDMessageAccRecRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{

			// is_new is cleared after the first save, so later saves of the same row are reported
			// as edits.
			if (is_new)
			{
				STDMessageAccRecControl.FinishAdd(e.Row, DialogResult.OK); is_new=false;
			}
			else
			STDMessageAccRecControl.FinishEdit(e.Row, DialogResult.OK);

		}

		// На чайлде нажимаем Кнопку "Закрыть"
		private void STDMessageAccRecRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			// Clears the current row and the mode flags, then brings the grid back.
			last_row = null;

			is_new = false;
			is_edit = false;

			STDMessageAccRecControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageSTDMessageAccRecControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading finishes, leaving the page is always allowed. After that, it is
			// cancelled when the editor reports that the row cannot be changed yet.
			if (!loaded_) return;
			if (STDMessageAccRecRowControl_onTab.CanChangeRow() == false)
				e.Cancel = true;

		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{

		}
		#endregion

		#region CollectionEvents

		#region Refresh Data...

		/// <summary>
		/// The base class and the grid both get the new collection, and any open editor is hidden.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			STDMessageAccRecControl.ChangeRowCollection(rowCollection);
			STDMessageAccRecControl.Visible = true;
			tabControlMain.Visible = false;
		}
		/// <summary>
		/// Only the base class is updated; the view returns to the grid.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			STDMessageAccRecControl.Visible = true;
			tabControlMain.Visible = false;
		}
		#endregion

		private void STDMessageAccRecRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#endregion

		#region Designer code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageAccRecControlTab));
			STDMessageAccRecControl = new STDMessageAccRecControlOnTab(base.GUIObjectManager, base.DocumentControl);
			tabControlMain = new System.Windows.Forms.TabControl();
			tabPageSTDMessageAccRecControl = new System.Windows.Forms.TabPage();
			STDMessageAccRecRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDMessage.STDMessageAccRecRowControl(base.GUIObjectManager);
			tabControlMain.SuspendLayout();
			tabPageSTDMessageAccRecControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDMessageAccRecControl
			// 
			this.STDMessageAccRecControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMessageAccRecControl.ExternalRowEditor = true;
			this.STDMessageAccRecControl.Location = new System.Drawing.Point(0, 0);
			this.STDMessageAccRecControl.Name = "STDMessageAccRecControl";
			this.STDMessageAccRecControl.Visible = true;
			this.STDMessageAccRecControl.Size = new System.Drawing.Size(518, 258);
			this.STDMessageAccRecControl.TabIndex = 0;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageSTDMessageAccRecControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageSTDMessageAccRecControl
			// 
			this.tabPageSTDMessageAccRecControl.Controls.Add(this.STDMessageAccRecRowControl_onTab);
			this.tabPageSTDMessageAccRecControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTDMessageAccRecControl.Name = "tabPageSTDMessageAccRecControl";
			this.tabPageSTDMessageAccRecControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTDMessageAccRecControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageSTDMessageAccRecControl.TabIndex = 0;
			this.tabPageSTDMessageAccRecControl.Text = "tabPageSTDMessageAccRecControl";
			this.tabPageSTDMessageAccRecControl.UseVisualStyleBackColor = true;
			this.tabPageSTDMessageAccRecControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDMessageAccRecControl_Validating);
			// 
			// STDMessageAccRecRowControl_onTab
			// 
			this.STDMessageAccRecRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMessageAccRecRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.STDMessageAccRecRowControl_onTab.Name = "STDMessageAccRecRowControl_onTab";
			this.STDMessageAccRecRowControl_onTab.ShowClose = true;
			this.STDMessageAccRecRowControl_onTab.ShowSave = true;
			this.STDMessageAccRecRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.STDMessageAccRecRowControl_onTab.TabIndex = 0;
			// 
			// STDMessageAccRecControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDMessageAccRecControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "STDMessageAccRecControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			STDMessageAccRecControl.ResumeLayout(false);
			tabControlMain.ResumeLayout(false);
			tabPageSTDMessageAccRecControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
