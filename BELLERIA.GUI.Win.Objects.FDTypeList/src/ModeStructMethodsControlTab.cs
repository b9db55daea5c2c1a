/*
 * Hosts a list of rows and an inline row editor in one control and shows one of them at a time.
 * The list fills the area until it raises an add, edit or view request. The tab control holding
 * the editor then replaces it until the editor closes. Loading goes through ShowData, either on
 * the calling thread or on a BackgroundWorker, and finishes in OnEnd_Loading, which moves to the
 * UI thread and sets the loaded flag. Child controls are created once, and localization requested
 * before they exist is stored and applied when they are created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
 using BELLERIA.Resources;
 using static BELLERIA.Common.IconManager;
 using BELLERIA.BLL.Common;
 


namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public class ModeStructMethodsControlTab: RowCollectionControlBase
	{
		
		#region Methods
		public ModeStructMethodsControlTab():this(null, null)
		{
			
		}
		/// <summary>
		/// Stores the managers. With a GUI object manager and outside design mode, creation goes
		/// through FDInitializeComponents, which sets the once-only flag and applies deferred
		/// localization; otherwise the designer layout is built directly.
		/// </summary>
		public ModeStructMethodsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			this.GUIObjectManager_ = guiObjectManager;
			this.documentControl_ = documentControl;
			
			if (!this.DesignMode && this.GUIObjectManager_ != null)
			{
				this.FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}
		
		/// <summary>
		/// Worker for an asynchronous load. It is non-null while a load runs or after one
		/// succeeded, and is reset to null only when a load fails.
		/// </summary>
		BackgroundWorker init_worker = null;

		/// <summary>
		/// Set once InitTabControls has set up the row editor; later add, edit or view requests
		/// only swap its row through ChangeTabControls.
		/// </summary>
		bool tabControlsInited_ = false;

		/// <summary>
		/// Creates the child controls at most once, guarded by components_created.
		/// </summary>
		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("ModeStructMethodsControlTab - controls created");

				this.InitializeComponent();
				
				// Parameters given to doLocalize before the controls existed were only stored, so
				// they are applied now.
				if (this.localizeParameters_in != null)
					this.laterDoLocalize();

				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Language changes in either child are raised again from this control.
				this.ModeStructMethodsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				this.ModeStructMethodsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}
		/// <summary>
		/// Row most recently handed to the editor by an add, edit or view request; cleared when the
		/// editor closes.
		/// </summary>
		BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// True once OnEnd_Loading has run on the UI thread; from then on ShowData only switches
		/// back to the list.
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		bool components_created = false;
		/// <summary>
		/// Latest parameters passed to doLocalize, kept so laterDoLocalize can apply them once the
		/// controls exist.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;
		bool loaded_ = false;

		public void ShowData()
		{
			this.ShowData(true);
		}
		/// <summary>
		/// With synchronized true the whole load runs on the calling thread; with false it runs on
		/// a BackgroundWorker and this call returns at once.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (this.loaded_)
			{
				this.ModeStructMethodsControl.Visible = true;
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
					// Only one background load runs at a time; a failed one releases the worker. A
					// call made while it is still running does nothing.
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

		/// <summary>
		/// Lets OnEnd_Loading call itself again on the UI thread.
		/// </summary>
		public delegate void OnEndHandler();

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread has its own culture settings, so the interface culture is set here
			// before InitFDControls localizes anything on it.
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On failure the worker is dropped so a later ShowData(false) can start a new one, and
			// the error is rethrown with the original exception as its inner exception.
			if (e.Error != null)
			{
				init_worker = null;
				throw new TargetInvocationException(e.Error);
			}
		}

		private void OnEnd_Loading()
		{
			// InitFDControls may run on the worker thread, so control properties are changed only
			// after moving to the thread that owns the control.
			if (InvokeRequired)
			{
				OnEndHandler c = new OnEndHandler(OnEnd_Loading);
				Invoke(c, new object[] { });
			}
			else
			{
				// для вида в документе
				this.ModeStructMethodsRowControl_onTab.Visible = true;
				// Set only here, so Loaded and the Validating check stay false until loading has
				// finished.
				this.loaded_ = true;
				this.Refresh();
				// пытаемся обновить состояние для компонента (если в реальности есть фокус)
				if (Focused)
					this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		// общая инициализация
		private void InitFDControls()
		{
			// Creates the child controls on the first call; later calls skip creation.
			this.FDInitializeComponents();

			// Must run before the list's Init, because it can switch readOnly_ on when editing is
			// not allowed. The settings path below adds a backslash only when PathLayouts lacks
			// one, so "Layouts" and "Layouts\" both give
			// "Layouts\FDTypeList.ModeStructMethodsTabControl_" followed by the mode and "_.xml".
			checkAllows();

			// настройки
			this.SettingsFile =
				manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "FDTypeList.ModeStructMethodsTabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\FDTypeList.ModeStructMethodsTabControl_" + documentControl_.Mode + "_.xml";

			// поехали
			this.ModeStructMethodsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructMethodsControlTab));
			// The list gets readOnly_ as checkAllows left it. Because ExternalRowEditor is set in
			// InitializeComponent, its add, edit and view requests come back through the
			// OnExternalStart events subscribed below.
			this.ModeStructMethodsControl.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);

			// обключаем активность OnItemSelect
			this.ModeStructMethodsControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			// субформа

			this.ModeStructMethodsControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(ModeStructMethodsControl_OnExternalStartAdd);
			this.ModeStructMethodsControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(ModeStructMethodsControl_OnExternalStartEdit);
			this.ModeStructMethodsControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(ModeStructMethodsControl_OnExternalStartView);

			this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			// выводим список
			this.ModeStructMethodsControl.ShowData();
			// When called from the worker, OnEnd_Loading waits inside Invoke until the UI thread
			// has run it, and this lock is held the whole time.
			lock(this)
			{
				OnEnd_Loading();
			}
		}


		/// <summary>
		/// Sets up the row editor on first use for the given row: it binds the editor to this
		/// control, subscribes its selection, language, close and save events, and marks the editor
		/// as initialized.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			this.FDInitializeComponents();

			checkAllows();

			this.ModeStructMethodsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructMethodsControlTab));
			this.ModeStructMethodsRowControl_onTab.ParentRowCollectionControl = this;
			this.ModeStructMethodsRowControl_onTab.Init(this.guiManager_, row, this.rowCollection_, this.documentControl_, this.readOnly_);

			// обключаем активность OnItemSelect
			this.ModeStructMethodsRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			this.ModeStructMethodsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(ModeStructMethodsRowControl_onTab_OnLanguageChanged);
			this.ModeStructMethodsRowControl_onTab.OnClose += new EventHandler(ModeStructMethodsRowControl_onTab_OnClose);
			this.ModeStructMethodsRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(ModeStructMethodsRowControl_onTab_OnAfterSave);

			this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}
		/// <summary>
		/// Reuses the editor for another row with the base ReadOnly value and brings its single tab
		/// page to the front.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			this.ModeStructMethodsRowControl_onTab.ChangeRow(row, base.ReadOnly);

			this.tabControlMain.SelectedTab = this.tabPageModeStructMethodsControl;
		}

		/// <summary>
		/// is_new decides in OnAfterSave whether the list finishes an add or an edit.
		/// </summary>
		bool is_new = false;
		bool is_edit = false;

		/// <summary>
		/// Access entry for this collection from the document control, cached after the first
		/// successful lookup; null while none has been found.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Looks the entry up only while none is cached, so a missing entry is searched again on
		/// every call. It can switch readOnly_ on but never off, and returns whether an entry is
		/// cached.
		/// </summary>
		private bool checkAllows()
		{
			if (this.currentAllows == null)
			{
				if (documentControl_ != null)
					if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						currentAllows = this.documentControl_.AllowedCollections[this.rowCollection_.TypeName];

						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
			}
			if (currentAllows != null)
				return true;
			return false;
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			this.Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Stores the parameters and applies them at once only if the child controls exist;
		/// otherwise FDInitializeComponents applies them right after creating the controls.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			// Applies the stored parameters to both children and reloads the tab page's
			// properties, such as its caption, from this control's resources.
			LocalizeParameters localizeParameters = localizeParameters_in;
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ModeStructMethodsControlTab));
			this.ModeStructMethodsControl.Localize(localizeParameters);
			resources.ApplyResources(this.tabPageModeStructMethodsControl, "tabPageModeStructMethodsControl");
			this.ModeStructMethodsRowControl_onTab.Localize(localizeParameters);
		}

		/// <summary>
		/// Add request from the list: the row is marked new so the first save finishes an add. The
		/// editor is created or switched to the row, then replaces the list and takes focus.
		/// </summary>
		private void ModeStructMethodsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (this.tabControlsInited_)
				this.ChangeTabControls(e.Row);
			else
				this.InitTabControls(e.Row);
			this.ModeStructMethodsControl.Visible = false;
			this.tabControlMain.Visible = true;
			this.ModeStructMethodsRowControl_onTab.Focus();
		}

		/// <summary>
		/// Edit request: the same swap as for add, but saves finish an edit.
		/// </summary>
		private void ModeStructMethodsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (this.tabControlsInited_)
				this.ChangeTabControls(e.Row);
			else
				this.InitTabControls(e.Row);
			this.ModeStructMethodsControl.Visible = false;
			this.tabControlMain.Visible = true;
			this.ModeStructMethodsRowControl_onTab.Focus();
		}

		/// <summary>
		/// View request is handled like an edit: is_edit is set, and a save finishes an edit.
		/// </summary>
		private void ModeStructMethodsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (this.tabControlsInited_)
				this.ChangeTabControls(e.Row);
			else
				this.InitTabControls(e.Row);
			this.ModeStructMethodsControl.Visible = false;
			this.tabControlMain.Visible = true;
			this.ModeStructMethodsRowControl_onTab.Focus();
		}



		/// <summary>
		/// Clearing is_new after the first save means later saves of the same row, while the editor
		/// stays open, finish an edit instead of adding again.
		/// </summary>
		private void ModeStructMethodsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				this.ModeStructMethodsControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				this.ModeStructMethodsControl.FinishEdit(e.Row, DialogResult.OK);
		}


		/// <summary>
		/// Closing the editor forgets the row and mode and shows the list again.
		/// </summary>
		private void ModeStructMethodsRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			this.ModeStructMethodsControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		#endregion Methods

		/// <summary>
		/// List of rows, visible while no row is open in the editor.
		/// </summary>
		private ModeStructMethodsControlOnTab ModeStructMethodsControl;
		/// <summary>
		/// Holds the editor page; visible only while a row is being added, edited or viewed.
		/// </summary>
		private TabControl tabControlMain;
		private TabPage tabPageModeStructMethodsControl;
		private ModeStructMethodsRowControl ModeStructMethodsRowControl_onTab;


		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ModeStructMethodsControlTab));
			this.ModeStructMethodsControl = new BELLERIA.GUI.Win.Objects.FDTypeList.ModeStructMethodsControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageModeStructMethodsControl = new System.Windows.Forms.TabPage();
			this.tabPageModeStructMethodsControl.SuspendLayout();
			this.ModeStructMethodsRowControl_onTab = new ModeStructMethodsRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			//
			// ModeStructMethodsControl
			//
			this.ModeStructMethodsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModeStructMethodsControl.Location = new System.Drawing.Point(0, 0);
			this.ModeStructMethodsControl.Name = "ModeStructMethodsControl";
			this.ModeStructMethodsControl.Visible = true;
			this.ModeStructMethodsControl.Size = new System.Drawing.Size(518, 258);
			this.ModeStructMethodsControl.TabIndex = 0;
			this.ModeStructMethodsControl.ExternalRowEditor = true;
			//
			// tabControlMain
			//
			this.tabControlMain.Controls.Add(this.tabPageModeStructMethodsControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			//
			// tabPageModeStructMethodsControl
			//
			this.tabPageModeStructMethodsControl.Controls.Add(this.ModeStructMethodsRowControl_onTab);
			this.tabPageModeStructMethodsControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageModeStructMethodsControl.Name = "tabPageModeStructMethodsControl";
			this.tabPageModeStructMethodsControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageModeStructMethodsControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageModeStructMethodsControl.TabIndex = 0;
			this.tabPageModeStructMethodsControl.Text = "tabPageModeStructMethodsControl";
			this.tabPageModeStructMethodsControl.UseVisualStyleBackColor = true;
			this.tabPageModeStructMethodsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageModeStructMethodsControl_Validating);
			//
			// ModeStructMethodsRowControl_onTab
			//
			this.ModeStructMethodsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModeStructMethodsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.ModeStructMethodsRowControl_onTab.Name = "ModeStructMethodsRowControl_onTab";
			this.ModeStructMethodsRowControl_onTab.ShowClose = true;
			this.ModeStructMethodsRowControl_onTab.ShowSave = true;
			this.ModeStructMethodsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.ModeStructMethodsRowControl_onTab.TabIndex = 0;
			//
			// ModeStructMethodsControlTab
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ModeStructMethodsControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "ModeStructMethodsControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.ModeStructMethodsControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageModeStructMethodsControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Before loading finishes nothing stops focus leaving the page; after that, the editor's
		/// CanChangeRow decides whether it may leave.
		/// </summary>
		private void tabPageModeStructMethodsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_)
				return;

			if (!ModeStructMethodsRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Passes the new collection to the base and to the list, then shows the list. An open
		/// editor page is hidden without going through its close handler, so last_row and the mode
		/// flags keep their values.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			this.ModeStructMethodsControl.ChangeRowCollection(rowCollection);
			this.ModeStructMethodsControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		/// <summary>
		/// Only the base receives the row; the list is shown and the editor page is hidden.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			this.ModeStructMethodsControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		private void ModeStructMethodsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}
		
	}
}
