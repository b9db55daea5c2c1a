/*
 * Hosts a list of generator rows and a one-tab row editor in the same docked area, and shows one
 * at a time by toggling Visible. ShowData builds and loads the list either on the calling thread
 * or once on a BackgroundWorker. OnEnd_Loading then marks the control as loaded on the UI thread.
 * When the list raises an external add, edit or view event, the editor is initialised on first use
 * or given the new row afterwards, and the list stays hidden until the editor closes. Saves from
 * the editor go back to the list as FinishAdd or FinishEdit, chosen by the flags set when editing
 * began.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using System.Diagnostics;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;




namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
	public class FDGenGeneratorsControlTab : RowCollectionControlBase 
	{

		/// <summary>
		/// The row list fills the control and is visible whenever the editor tab is hidden.
		/// </summary>
		private FDGenGeneratorsControlOnTab FDGenGeneratorsControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageFDGenGeneratorsControl;
		/// <summary>
		/// The row editor inside the tab page is set up once by InitTabControls and then reused for
		/// every later row through ChangeRow.
		/// </summary>
		private FDGenGeneratorsRowControl FDGenGeneratorsRowControl_onTab;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Created only on the first asynchronous ShowData call, so later asynchronous calls start
		/// no second load.
		/// </summary>
		BackgroundWorker init_worker = null;

		/// <summary>
		/// Set by InitTabControls and used to decide whether an opened row initialises the editor
		/// or only switches its row.
		/// </summary>
		bool tabControlsInited_ = false;

		BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents so that InitializeComponent runs once, however many init
		/// paths call it.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Holds the last parameters given to doLocalize, so they can be applied once the child
		/// controls exist.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;

		public FDGenGeneratorsControlTab() : this(null, null)
		{
		}

		public FDGenGeneratorsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// With no GUI object manager, or in design mode, only the designer layout is built,
			// with no localisation or language event wiring.
			if (!DesignMode && GUIObjectManager_ != null)
				FDInitializeComponents();
			else
				InitializeComponent();
		}

		private void FDInitializeComponents()
		{
			if (!components_created) {
				Debug.WriteLine("FDGenGeneratorsControlTab - controls created");
				InitializeComponent();
				// Localisation requested before the controls existed was only stored by
				// doLocalize. It is applied here, and then the current culture is applied on top
				// of it.
				if (localizeParameters_in != null) laterDoLocalize();
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Language changes from both children are raised again as this control's own
				// OnLanguageChanged.
				FDGenGeneratorsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				FDGenGeneratorsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}


		bool loaded_ = false;
		public bool Loaded { get { return loaded_; } }
		public void ShowData() {
			ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			// Once the control is loaded, this only resets visibility to show the list; nothing is
			// reloaded.
			if (loaded_) {
				FDGenGeneratorsControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if (synchronized)
				InitFDControls();
			else
			{
				if (init_worker == null) {
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread takes the interface culture from Manager before loading, so
			// resources read during InitFDControls use that culture and not the thread default.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		public delegate void OnEndHandler();
		private void OnEnd_Loading()
		{
			// At the end of an asynchronous load this is called from the worker thread. It
			// re-enters itself through Invoke so that visibility and loaded_ change on the UI
			// thread.
			if (InvokeRequired) {
				OnEndHandler m = new OnEndHandler(OnEnd_Loading);
				this.Invoke(m, new object[] { });
			}
			else {
				FDGenGeneratorsRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// The item-select notification is raised only if this control has focus when
				// loading ends.
				if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		GUIRowCollectionAccess currentAllows = null;

		private void InitFDControls()
		{
			FDInitializeComponents();
			// Runs before the list's Init below, because checkAllows can switch readOnly_ to true
			// and the list must receive the final value.
			checkAllows();
			// PathLayouts gets a backslash only if it does not already end with one. For
			// PathLayouts "Layouts" and a Mode printing as "Edit", the result is
			// "Layouts\FDGenerationPack.FDGenGeneratorsTabControl_Edit_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "FDGenerationPack.FDGenGeneratorsTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\FDGenerationPack.FDGenGeneratorsTabControl_" + documentControl_.Mode + "_.xml";

			FDGenGeneratorsControl.InterfaceResourceSet = new ComponentResourceManager(typeof(FDGenGeneratorsControlTab));
			FDGenGeneratorsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)FDGenGeneratorsControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			FDGenGeneratorsControl.OnExternalStartAdd += new RowEventHandler(FDGenGeneratorsControl_OnExternalStartAdd);
			FDGenGeneratorsControl.OnExternalStartEdit += new RowEventHandler(FDGenGeneratorsControl_OnExternalStartEdit);
			FDGenGeneratorsControl.OnExternalStartView += new RowEventHandler(FDGenGeneratorsControl_OnExternalStartView);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			FDGenGeneratorsControl.ShowData();
			// The lock on this instance is held for all of OnEnd_Loading, including the Invoke to
			// the UI thread when called from the worker.
			lock (this) {
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs only the first time a row is opened; after that, tabControlsInited_ sends later
		/// rows to ChangeTabControls.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			FDGenGeneratorsRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FDGenGeneratorsControlTab));
			FDGenGeneratorsRowControl_onTab.ParentRowCollectionControl = this;
			// The editor receives readOnly_ after checkAllows may have raised it.
			FDGenGeneratorsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)FDGenGeneratorsRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			FDGenGeneratorsRowControl_onTab.OnLanguageChanged += new LanguageChanged(FDGenGeneratorsRowControl_onTab_OnLanguageChanged);
			FDGenGeneratorsRowControl_onTab.OnClose += new EventHandler(FDGenGeneratorsRowControl_onTab_OnClose);
			FDGenGeneratorsRowControl_onTab.OnAfterSave += new RowEventHandler(FDGenGeneratorsRowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();

		}

		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// ReadOnly is passed with each new row, and the single tab page is selected again so
			// the editor is in view.
			FDGenGeneratorsRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageFDGenGeneratorsControl;
		}

		/// <summary>
		/// Permissions are looked up once and then cached in currentAllows. readOnly_ can only be
		/// turned on here, when the collection lacks AllowEdit, and nothing here turns it off. The
		/// result tells whether permissions were found.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null) {
				if (documentControl_ != null) {
					if (documentControl_.AllowedCollections.ContainsKey(typeName_)) {
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
							readOnly_ = !currentAllows.AllowEdit;
					}
				}
			}
			if (currentAllows != null)
				return true;
			else
				return false;
		}

		void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Stores the parameters on every call. They are applied now only if the child controls
		/// exist; otherwise FDInitializeComponents applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		/// <summary>
		/// Needs the child controls to exist. It localises both children and loads the tab page's
		/// resources, including its caption.
		/// </summary>
		private void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FDGenGeneratorsControlTab));
			FDGenGeneratorsControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageFDGenGeneratorsControl, "tabPageFDGenGeneratorsControl");
			FDGenGeneratorsRowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// Set by the start handlers; on save, is_new picks FinishAdd over FinishEdit.
		/// </summary>
		bool is_new = false;
		bool is_edit = false;

		void FDGenGeneratorsControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			FDGenGeneratorsControl.Visible = false;
			tabControlMain.Visible = true;
			FDGenGeneratorsRowControl_onTab.Focus();
		}

		void FDGenGeneratorsControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			FDGenGeneratorsControl.Visible = false;
			tabControlMain.Visible = true;
			FDGenGeneratorsRowControl_onTab.Focus();
		}

		/// <summary>
		/// View sets the same flags as edit, so a save made after a view reaches the list as
		/// FinishEdit.
		/// </summary>
		void FDGenGeneratorsControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			FDGenGeneratorsControl.Visible = false;
			tabControlMain.Visible = true;
			FDGenGeneratorsRowControl_onTab.Focus();
		}

		void FDGenGeneratorsRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// is_new is cleared after the first save, so later saves of the same row in the open
			// editor are reported as edits.
			if (is_new) {
				FDGenGeneratorsControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				FDGenGeneratorsControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Closing the editor clears the opened row and both flags, and brings the list back.
		/// </summary>
		void FDGenGeneratorsRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			FDGenGeneratorsControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageFDGenGeneratorsControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading ends the page is never blocked. After that, cancelling keeps focus on
			// the page while the editor says its row cannot be left.
			if (!loaded_) return;
			if (!FDGenGeneratorsRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Switching collection or row returns to the list view and hides any open editor without
		/// raising its close event.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			FDGenGeneratorsControl.ChangeRowCollection(rowCollection);
			FDGenGeneratorsControl.Visible = true;
			tabControlMain.Visible = false;
		}
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			FDGenGeneratorsControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void FDGenGeneratorsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list and the tab control both dock to fill the whole area, and the tab control
		/// starts hidden. The list is set to ExternalRowEditor, and this class handles its
		/// OnExternalStartAdd, Edit and View events.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FDGenGeneratorsControlTab));
			this.FDGenGeneratorsControl = new FDGenGeneratorsControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageFDGenGeneratorsControl = new System.Windows.Forms.TabPage();
			this.tabPageFDGenGeneratorsControl.SuspendLayout();
			this.FDGenGeneratorsRowControl_onTab = new FDGenGeneratorsRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDGenGeneratorsControl
			// 
			this.FDGenGeneratorsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDGenGeneratorsControl.Location = new System.Drawing.Point(0, 0);
			this.FDGenGeneratorsControl.Name = "FDGenGeneratorsControl";
			this.FDGenGeneratorsControl.Visible = true;
			this.FDGenGeneratorsControl.Size = new System.Drawing.Size(518, 258);
			this.FDGenGeneratorsControl.TabIndex = 0;
			this.FDGenGeneratorsControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageFDGenGeneratorsControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageFDGenGeneratorsControl
			// 
			this.tabPageFDGenGeneratorsControl.Controls.Add(this.FDGenGeneratorsRowControl_onTab);
			this.tabPageFDGenGeneratorsControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageFDGenGeneratorsControl.Name = "tabPageFDGenGeneratorsControl";
			this.tabPageFDGenGeneratorsControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFDGenGeneratorsControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageFDGenGeneratorsControl.TabIndex = 0;
			this.tabPageFDGenGeneratorsControl.Text = "tabPageFDGenGeneratorsControl";
			this.tabPageFDGenGeneratorsControl.UseVisualStyleBackColor = true;
			this.tabPageFDGenGeneratorsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDGenGeneratorsControl_Validating);
			// 
			// FDGenGeneratorsRowControl_onTab
			// 
			this.FDGenGeneratorsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDGenGeneratorsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FDGenGeneratorsRowControl_onTab.Name = "FDGenGeneratorsRowControl_onTab";
			this.FDGenGeneratorsRowControl_onTab.ShowClose = true;
			this.FDGenGeneratorsRowControl_onTab.ShowSave = true;
			this.FDGenGeneratorsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FDGenGeneratorsRowControl_onTab.TabIndex = 0;
			// 
			// FDGenGeneratorsControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDGenGeneratorsControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "FDGenGeneratorsControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.FDGenGeneratorsControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageFDGenGeneratorsControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
