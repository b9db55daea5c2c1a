/*
 * Shows a list of FD_Inst_Build rows and, on demand, replaces it with a tab control that edits one
 * row on its first page and that row's FD_Inst_Build_Sec child collection on its second page.
 * ShowData loads the list either on the calling thread or on a BackgroundWorker. Both paths go
 * through InitFDControls, which builds the controls, checks access, wires the list's add, edit and
 * view events, and ends in OnEnd_Loading on the UI thread. An add, edit or view event hides the
 * list and shows the tabs. The row editor is set up on the first open and only rebound to the new
 * row after that, while the child page is built the first time it is entered. Closing the row
 * editor brings the list back.
 */
#define DEBUG
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDInstall;

using BELLERIA.GUI;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	/// <summary>
	/// Обертка для табличной части "FD_Inst_Build"
	/// </summary>
	public class FD_Inst_BuildControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		#region Declaration
		/// <summary>
		/// The list view. Every handler that changes visibility shows this control and hides
		/// tabControlMain, or does the reverse.
		/// </summary>
		private FD_Inst_BuildControlOnTab FD_Inst_BuildControl; 
		
		private TabControl tabControlMain;
		private TabPage tabPageFD_Inst_BuildControl;
		private FD_Inst_BuildRowControl FD_Inst_BuildRowControl_onTab;
		private TabPage tabPageFD_Inst_Build_Sec;
		private FD_Inst_Build_SecControlTab FD_Inst_Build_SecControl_onTab;
		#endregion
		/// <summary>
		/// With null managers, the designer-only branch of the main constructor runs.
		/// </summary>
		public FD_Inst_BuildControlTab():
			this(null, null)
		{}
		#region World Space Constructors
		public FD_Inst_BuildControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
			: base()
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// With a GUI manager outside design mode, the controls are also localized and their
			// events subscribed. Otherwise only the layout is built and components_created stays
			// false.
			if (!this.DesignMode && GUIObjectManager_ != null)
			{
				// Если был указан объекта GUI и документа
				FDInitializeComponents();
			}
			else
			{
				// Если GUI не ожидается (дизайнер)
				InitializeComponent();
			}
		}
		#endregion
		#region BELLERIA GUI Space Constructors
		private void FDInitializeComponents()
		{
			// This method is called from the constructor, InitFDControls and InitTabControls. The
			// flag makes sure the controls are created and subscribed only once.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("FD_Inst_BuildControlTab - controls created");
				InitializeComponent();
				// Localization requested before the controls existed was stored by doLocalize in
				// localizeParameters_in and is replayed here.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				// Language changes in any child control are re-raised as this control's own event.
				FD_Inst_BuildControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
				FD_Inst_BuildRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
				FD_Inst_Build_SecControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);

				// From here on, doLocalize applies resources at once instead of only storing the
				// parameters.
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#region Show data
		/// <summary>
		/// Created at most once. A later asynchronous ShowData call, while this field is set,
		/// starts nothing.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// OnEnd_Loading sets loaded_. tabControlsInited_ becomes true after the first row is
		/// opened, and later opens only rebind the row.
		/// </summary>
		private bool loaded_ = false, tabControlsInited_ = false;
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
		/// There are three cases. Once loaded, the call only resets the view to the list. With
		/// synchronized true, loading runs on the calling thread. Otherwise loading runs on a
		/// background worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				FD_Inst_BuildControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if (synchronized)
			{
				InitFDControls();
			}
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

		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Culture belongs to each thread, so the worker is given the interface culture before
			// loading. This lets resources and localization in InitFDControls resolve in that
			// language.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			
			InitFDControls();
		}
#region View Utilites
		public delegate void OnEndHandler();

		private void OnEnd_Loading()
		{
			// Если компонент создает другой поток, нужно делегировать интерфейсное действие создателю
			if (this.InvokeRequired)
			{
				// Делегируем обработчик
				OnEndHandler c = new OnEndHandler(OnEnd_Loading);
				// Выполняем делегата
				this.Invoke(c, new object[] { });
			} else
			{
				// Shows the row editor, marks the control as loaded and refreshes it. Item
				// selection is raised only if this control currently has focus.
				FD_Inst_BuildRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				if (this.Focused) base.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		private void InitFDControls()
		{
			// Components must exist and readOnly_ must be settled by checkAllows before the list
			// is initialized with it.
			FDInitializeComponents();
			checkAllows();

			// Adds a backslash only when PathLayouts lacks one. For example, "layouts" with Mode M
			// gives "layouts\FDInstall.FD_Inst_BuildTabControl_M_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				(manager_.SessionInfo.PathLayouts + "FDInstall.FD_Inst_BuildTabControl_" + documentControl_.Mode + "_.xml") :
				(manager_.SessionInfo.PathLayouts + "\\FDInstall.FD_Inst_BuildTabControl_" + documentControl_.Mode + "_.xml");

			FD_Inst_BuildControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_BuildControlTab));
			FD_Inst_BuildControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((BELLERIA.GUI.Win.IActiveItem)(FD_Inst_BuildControl)).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			// These external editor events are what switch the view from the list to the tab
			// editor.
			FD_Inst_BuildControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_BuildControl_OnExternalStartAdd);
			FD_Inst_BuildControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_BuildControl_OnExternalStartEdit);
			FD_Inst_BuildControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_BuildControl_OnExternalStartView);

			
			this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
			FD_Inst_BuildControl.ShowData();

			// OnEnd_Loading can run on the worker thread, and from there it is sent to the UI
			// thread. The lock is taken only on the UI thread, where the finishing work runs.
			if (this.InvokeRequired)
				OnEnd_Loading();
			else
				lock(this)
				{
					OnEnd_Loading();
				}
		}


		#region for tab snyc load
		/// <summary>
		/// Runs on the first add, edit or view. It builds the row editor on the first page, wires
		/// its save and close events, and sets tabControlsInited_ so later opens go through
		/// ChangeTabControls.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();
			checkAllows();

			FD_Inst_BuildRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_BuildControlTab));
			FD_Inst_BuildRowControl_onTab.ParentRowCollectionControl = this;
			FD_Inst_BuildRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((BELLERIA.GUI.Win.IActiveItem)(FD_Inst_BuildRowControl_onTab)).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			FD_Inst_BuildRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.FD_Inst_BuildRowControl_onTab_OnLanguageChanged);
			FD_Inst_BuildRowControl_onTab.OnClose += new System.EventHandler(this.FD_Inst_BuildRowControl_onTab_OnClose);
			FD_Inst_BuildRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.FD_Inst_BuildRowControl_onTab_OnAfterSave);


			this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;
			OnEnd_Loading();
		}
		/// <summary>
		/// Set after the child page is first built. Later entries rebind it instead of building it
		/// again.
		/// </summary>
		private bool FD_Inst_Build_SecTabInited = false;
		private void InitFD_Inst_Build_SecTab(BELLERIA.BLL.Document.IRow row)
		{
			FD_Inst_Build_SecControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				(manager_.SessionInfo.PathLayouts + "FDInstall.FD_Inst_Build_SecOnTab_" + documentControl_.Mode + "_.xml") :
				(manager_.SessionInfo.PathLayouts + "\\FDInstall.FD_Inst_Build_SecOnTab_" + documentControl_.Mode + "_.xml");


			FD_Inst_Build_SecControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Build_SecControlTab));
			FD_Inst_Build_SecControl_onTab.TypeName = "FD_Inst_Build_Sec";
			// The row must be an FD_Inst_Build, because its FD_Inst_Build_SecCollection becomes
			// the child list's data.
			FD_Inst_Build_SecControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build)row).FD_Inst_Build_SecCollection, documentControl_, readOnly_, immediatelySave_);
			((BELLERIA.GUI.Win.IActiveItem)(FD_Inst_Build_SecControl_onTab)).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			// For a new synthetic row, the enabled state comes from its GetLocalized(string.Empty)
			// counterpart. In every case, the child page is disabled while the deciding row is
			// new.
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow r = row.GetLocalized(string.Empty);
				tabPageFD_Inst_Build_Sec.Enabled = !r.IsNew;
			}
			else
				tabPageFD_Inst_Build_Sec.Enabled = !row.IsNew;
			FD_Inst_Build_SecTabInited = true;
		}
		private void ChangeFD_Inst_Build_SecTab(BELLERIA.BLL.Document.IRow row)
		{
			// Rebinds the existing child list to the collection of the row now being edited, then
			// applies the same enable rule as initialization.
			FD_Inst_Build_SecControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDInstall.FD_Inst_Build)row).FD_Inst_Build_SecCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow r = row.GetLocalized(string.Empty);
				tabPageFD_Inst_Build_Sec.Enabled = !r.IsNew;
			}
			else
				tabPageFD_Inst_Build_Sec.Enabled = !row.IsNew;
			}
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FD_Inst_BuildRowControl_onTab.ChangeRow(row, ReadOnly);
			// A reopened row always starts on its own fields page.
			tabControlMain.SelectedTab = tabPageFD_Inst_BuildControl;

			}
		#endregion



		private bool is_new = false, is_edit = false;
		private BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Looks up the access entry once and caches it in currentAllows. If editing is not
		/// allowed, readOnly_ is forced to true, and it is never reset to false here. With no
		/// documentControl_ or no matching entry, the method returns false and leaves readOnly_
		/// unchanged.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					// если есть основное окно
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
			if (currentAllows != null) return true;
			else return false;
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			// Item selection from the list, row editor or child list is re-raised as this
			// control's own event.
			base.Rise_OnItemSelect(e);
		}
		#endregion
		#endregion

		#region Localize
		BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The parameters are always kept. They are applied immediately only after the controls
			// exist, otherwise FDInitializeComponents applies them later.
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
		// Passes the stored parameters to the three child controls and reloads the two tab page
		// captions from this class's resources.
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_BuildControlTab));
		// FD_Inst_BuildControl
		//
			FD_Inst_BuildControl.Localize(localizeParameters_in);

		// tabPageFD_Inst_BuildControl
		//
			resources.ApplyResources(this.tabPageFD_Inst_BuildControl, "tabPageFD_Inst_BuildControl");

		//
		// FD_Inst_BuildRowControl_onTab
		//
			FD_Inst_BuildRowControl_onTab.Localize(localizeParameters_in);
		//
		// FD_Inst_Build_SecControl_onTab
		//
		
			FD_Inst_Build_SecControl_onTab.Localize(localizeParameters_in);

		// tabPageFD_Inst_Build_Sec
		//
			resources.ApplyResources(this.tabPageFD_Inst_Build_Sec, "tabPageFD_Inst_Build_Sec");

		}
		#endregion 

		#region GUI events
		#region wizard start
		private void FD_Inst_BuildControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			// is_new makes the first save finish as an add, not as an edit.
			is_new = true;
			is_edit = false;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			FD_Inst_BuildControl.Visible = false;
			tabControlMain.Visible = true;
			FD_Inst_BuildRowControl_onTab.Focus();
		}

		private void FD_Inst_BuildControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			FD_Inst_BuildControl.Visible = false;
			tabControlMain.Visible = true;
			FD_Inst_BuildRowControl_onTab.Focus();
		}

		private void FD_Inst_BuildControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Takes the same path and sets the same flags as edit.
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			FD_Inst_BuildControl.Visible = false;
			tabControlMain.Visible = true;
			FD_Inst_BuildRowControl_onTab.Focus();
		}
		#endregion 
		#region view events
		private void FD_Inst_BuildRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// The first save of a new row enables the child page and reports FinishAdd. Clearing
			// is_new makes any later save report FinishEdit.
			if (is_new)
			{
				tabPageFD_Inst_Build_Sec.Enabled = true;
				FD_Inst_BuildControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else
				FD_Inst_BuildControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
			}

		private void FD_Inst_BuildRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Forgets the edited row and flags, then returns to the list view.
			last_row = null;
			is_new = false;
			is_edit = false;
			FD_Inst_BuildControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageFD_Inst_Build_Sec_Enter(object sender, EventArgs e)
		{
			// Builds the child page on the first visit, or when the child list reports it is not
			// Initialized. Otherwise it rebinds the page to last_row. Either way the data is then
			// loaded synchronously.
			if (FD_Inst_Build_SecTabInited && FD_Inst_Build_SecControl_onTab.Initialized)
				ChangeFD_Inst_Build_SecTab(last_row);
			else
				InitFD_Inst_Build_SecTab(last_row);

			FD_Inst_Build_SecControl_onTab.ShowData(true);
			FD_Inst_Build_SecControl_onTab.Focus();
		}

		private void tabPageFD_Inst_BuildControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Before loading completes, leaving the page is never blocked. After that, the row
			// editor can cancel the switch through CanChangeRow.
			if (!loaded_) return;
			if (!FD_Inst_BuildRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}
		#endregion

		#region from base events
		private IRow last_row = null;
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			// A click on the tab strip while the Sec page is selected repeats the Enter handling,
			// so the page is rebound and reloaded then too.
			if (tabControlMain.SelectedTab.Equals(tabPageFD_Inst_Build_Sec))
			{
				tabPageFD_Inst_Build_Sec_Enter(sender, e);
			}
		}
		#endregion
		#endregion 

		#region Utilites BELLERIA
		
		#region override  
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// New data always brings back the list view, and any open row editor is hidden.
			base.ChangeRowCollection(rowCollection);
			FD_Inst_BuildControl.ChangeRowCollection(rowCollection);
			FD_Inst_BuildControl.Visible = true;
			tabControlMain.Visible = false;
		}
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			FD_Inst_BuildControl.Visible = true;
			tabControlMain.Visible = false;
		}
		private void FD_Inst_BuildRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}
		#endregion
		#endregion

		#region style control

		#region for InitializeComponent
		private System.ComponentModel.IContainer components = null;
		private bool components_created = false;
		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here. Child controls are handled by the
			// base Dispose.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_BuildControlTab));
			this.FD_Inst_BuildControl = new FD_Inst_BuildControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageFD_Inst_BuildControl = new System.Windows.Forms.TabPage();
			this.tabPageFD_Inst_Build_Sec = new System.Windows.Forms.TabPage();
			this.FD_Inst_Build_SecControl_onTab = new FD_Inst_Build_SecControlTab(this.GUIObjectManager, this.DocumentControl);
			this.FD_Inst_BuildRowControl_onTab = new FD_Inst_BuildRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			this.tabPageFD_Inst_BuildControl.SuspendLayout();
			this.tabPageFD_Inst_Build_Sec.SuspendLayout();
			// 
			// FD_Inst_BuildControl
			// 
			this.FD_Inst_BuildControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FD_Inst_BuildControl.ExternalRowEditor = true;
			this.FD_Inst_BuildControl.Location = new System.Drawing.Point(0, 0);
			this.FD_Inst_BuildControl.Name = "FD_Inst_BuildControl";
			this.FD_Inst_BuildControl.Visible = true;
			this.FD_Inst_BuildControl.Size = new System.Drawing.Size(518, 258);
			this.FD_Inst_BuildControl.TabIndex = 0;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageFD_Inst_BuildControl);
			this.tabControlMain.Controls.Add(this.tabPageFD_Inst_Build_Sec);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageFD_Inst_BuildControl
			// 
			this.tabPageFD_Inst_BuildControl.Controls.Add(this.FD_Inst_BuildRowControl_onTab);
			this.tabPageFD_Inst_BuildControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageFD_Inst_BuildControl.Name = "tabPageFD_Inst_BuildControl";
			this.tabPageFD_Inst_BuildControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFD_Inst_BuildControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageFD_Inst_BuildControl.TabIndex = 0;
			this.tabPageFD_Inst_BuildControl.Text = "tabPageFD_Inst_BuildControl";
			this.tabPageFD_Inst_BuildControl.UseVisualStyleBackColor = true;
			this.tabPageFD_Inst_BuildControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFD_Inst_BuildControl_Validating);
			// 
			// tabPageFD_Inst_Build_Sec
			// 
			this.tabPageFD_Inst_Build_Sec.Controls.Add(this.FD_Inst_Build_SecControl_onTab);
			this.tabPageFD_Inst_Build_Sec.Location = new System.Drawing.Point(4, 22);
			this.tabPageFD_Inst_Build_Sec.Name = "tabPageFD_Inst_Build_Sec";
			this.tabPageFD_Inst_Build_Sec.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFD_Inst_Build_Sec.Size = new System.Drawing.Size(510, 232);
			this.tabPageFD_Inst_Build_Sec.TabIndex = 1;
			this.tabPageFD_Inst_Build_Sec.Text = "tabPageFD_Inst_Build_Sec";
			this.tabPageFD_Inst_Build_Sec.UseVisualStyleBackColor = true;
			this.tabPageFD_Inst_Build_Sec.Enter += new System.EventHandler(this.tabPageFD_Inst_Build_Sec_Enter);
			// 
			// FD_Inst_BuildRowControl_onTab
			// 
			this.FD_Inst_BuildRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FD_Inst_BuildRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FD_Inst_BuildRowControl_onTab.Name = "FD_Inst_BuildRowControl_onTab";
			this.FD_Inst_BuildRowControl_onTab.ShowClose = true;
			this.FD_Inst_BuildRowControl_onTab.ShowSave = true;
			this.FD_Inst_BuildRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FD_Inst_BuildRowControl_onTab.TabIndex = 0;
			// 
			// FD_Inst_Build_SecControl_onTab
			// 
			this.FD_Inst_Build_SecControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FD_Inst_Build_SecControl_onTab.ExternalRowEditor = true;
			this.FD_Inst_Build_SecControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FD_Inst_Build_SecControl_onTab.Name = "FD_Inst_Build_SecControl_onTab";
			this.FD_Inst_Build_SecControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FD_Inst_Build_SecControl_onTab.TabIndex = 0;
			// 
			// FD_Inst_BuildControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FD_Inst_BuildControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "FD_Inst_BuildControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.FD_Inst_BuildControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageFD_Inst_BuildControl.ResumeLayout(false);
			this.tabPageFD_Inst_Build_Sec.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion 
		#endregion 
		#endregion

	}
}
