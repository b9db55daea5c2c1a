/*
 * A Windows Forms control that shows a collection of rows in PRIVONEX_DRAROLIOControl and, when
 * that list asks for an external editor, hides it and shows a tab page holding a single-row
 * editor. Data is loaded by ShowData, either on the calling thread or on a BackgroundWorker,
 * through InitFDControls, which sets the layout file, initialises the list and subscribes to its
 * add, edit and view requests. The first such request initialises the row editor and later ones
 * only switch its row. Saving in the editor finishes the add or edit on the list, and closing
 * swaps the list back in. Localization parameters are held until the child controls exist.
 */
#pragma warning disable 1591

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	public class PRIVONEX_DRAROLIOControlTab : RowCollectionControlBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

	
		#region Component Designer generated code
		private PRIVONEX_DRAROLIOControlOnTab PRIVONEX_DRAROLIOControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_DRAROLIOControl;
		private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DRAROLIORowControl PRIVONEX_DRAROLIORowControl_onTab;

		public PRIVONEX_DRAROLIOControlTab() : this(null, null)
		{
		}
		private System.ComponentModel.BackgroundWorker init_worker = null;
		private bool tabControlsInited_ = false;
		private BELLERIA.BLL.Document.IRow last_row = null;


		private bool components_created = false;
		/// <summary>
		/// Last parameters handed to doLocalize; kept so they can be applied once the child
		/// controls are created.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		public PRIVONEX_DRAROLIOControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// Outside the designer, with a manager present, creation goes through the guarded path
			// that also localizes and wires language events; otherwise only the designer layout is
			// built.
			if (!DesignMode && GUIObjectManager_ != null)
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
			// Guarded by components_created so the repeated calls from InitFDControls and
			// InitTabControls build the child controls only once.
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("PRIVONEX_DRAROLIOControlTab - controls created");
				InitializeComponent();
				// Parameters that reached doLocalize before the children existed were only stored,
				// so they are applied here.
				if (localizeParameters_in != null) laterDoLocalize();
				Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				PRIVONEX_DRAROLIOControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				PRIVONEX_DRAROLIORowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}

		}

		/// <summary>
		/// Language changes from either child control are re-raised as this control's own event.
		/// </summary>
		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}


		#endregion
		#region default OnStartLoading code
		private bool loaded_ = false;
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

		public void ShowData(bool synchronized)
		{
			// After the first load the data is not reloaded; the list is brought back and the
			// editor tab hidden.
			if (loaded_)
			{
				PRIVONEX_DRAROLIOControl.Visible = true;
				tabControlMain.Visible = false;

				return;
			}

			if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// The worker is created only once, so further unsynchronized calls made before
				// loading finishes start nothing new.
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
			// The worker thread is given the interface culture so that resources read during
			// initialization on it match the UI language.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}


		public delegate void OnEndHandler();

		/// <summary>
		/// When reached from the worker thread, it re-invokes itself on the UI thread and waits, so
		/// the visibility and loaded_ changes always run on the control's own thread.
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
				PRIVONEX_DRAROLIORowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();
				if (Focused)
					Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}


		#endregion
		#region default InitFDControls code
		/// <summary>
		/// checkAllows must run before Init so that readOnly_ already reflects the document's edit
		/// permission.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();

			checkAllows();

			// The separator is added only when PathLayouts lacks a trailing backslash, so the
			// result is the same either way: with PathLayouts "Layouts" and Mode M it is
			// "Layouts\PRIVONEX.PRIVONEX_DRAROLIOTabControl_M_.xml". Each document mode therefore keeps
			// its own layout file.
			this.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
								manager_.SessionInfo.PathLayouts + @"PRIVONEX.PRIVONEX_DRAROLIOTabControl_"
								+ documentControl_.Mode + "_.xml" :
								manager_.SessionInfo.PathLayouts + @"\PRIVONEX.PRIVONEX_DRAROLIOTabControl_"
								+ documentControl_.Mode + "_.xml");
			// The child reads its interface strings from this control's resources.
			PRIVONEX_DRAROLIOControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DRAROLIOControlTab));
			PRIVONEX_DRAROLIOControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			   
			((IActiveItem)PRIVONEX_DRAROLIOControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			PRIVONEX_DRAROLIOControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(PRIVONEX_DRAROLIOControl_OnExternalStartAdd);
			PRIVONEX_DRAROLIOControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(PRIVONEX_DRAROLIOControl_OnExternalStartEdit);
			PRIVONEX_DRAROLIOControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(PRIVONEX_DRAROLIOControl_OnExternalStartView);
			((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
				true, true, false, false));
			PRIVONEX_DRAROLIOControl.ShowData();
			// Completion runs under a lock on this control.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		#endregion
		#region default InitTabControls code
		/// <summary>
		/// Runs only for the first row opened; it subscribes the editor's events and sets
		/// tabControlsInited_, so later rows go through ChangeTabControls and the handlers are not
		/// added twice.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();

			checkAllows();

			PRIVONEX_DRAROLIORowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DRAROLIOControlTab));
			PRIVONEX_DRAROLIORowControl_onTab.ParentRowCollectionControl = this;
			PRIVONEX_DRAROLIORowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)PRIVONEX_DRAROLIORowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			PRIVONEX_DRAROLIORowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(PRIVONEX_DRAROLIORowControl_onTab_OnLanguageChanged);
			PRIVONEX_DRAROLIORowControl_onTab.OnClose += new System.EventHandler(PRIVONEX_DRAROLIORowControl_onTab_OnClose);
			PRIVONEX_DRAROLIORowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(PRIVONEX_DRAROLIORowControl_onTab_OnAfterSave);

			((BELLERIA.GUI.Win.IControlLocalizable)this).Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
				false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the initialised editor for a new row with the current ReadOnly state and brings
		/// its tab page to the front.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			PRIVONEX_DRAROLIORowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPagePRIVONEX_DRAROLIOControl;
		}

		#endregion

		#region default checkAllows code
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// The access entry is looked up once and cached; while it is missing (no document control
		/// or no entry for the type) the lookup is retried on each call. A found entry can only
		/// tighten read-only: with readOnly_ false and AllowEdit false, readOnly_ becomes true, but
		/// an AllowEdit of true never clears an existing read-only flag. Returns whether an entry
		/// is cached.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			if (currentAllows != null)
				return true;
			return false;
		}

		#endregion
		#region default Piece_OnItemSelect code
		/// <summary>
		/// Selection events from the list and the editor are passed on as this control's selection.
		/// </summary>
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#endregion
		#region default Localize code
		/// <summary>
		/// Before the child controls exist the parameters are only stored; FDInitializeComponents
		/// applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}
		/// <summary>
		/// Applies the stored parameters to both child controls and reloads the tab page's
		/// resources in between.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DRAROLIOControlTab));
			PRIVONEX_DRAROLIOControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPagePRIVONEX_DRAROLIOControl, "tabPagePRIVONEX_DRAROLIOControl");
			PRIVONEX_DRAROLIORowControl_onTab.Localize(localizeParameters_in);
		}

		#endregion

		/// <summary>
		/// Record why the editor was opened; OnAfterSave uses is_new to choose between finishing an
		/// add and finishing an edit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;
		
		/// <summary>
		/// Opening for an add marks the row as new, shows the editor in place of the list and
		/// focuses it.
		/// </summary>
		private void PRIVONEX_DRAROLIOControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			PRIVONEX_DRAROLIOControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_DRAROLIORowControl_onTab.Focus();
		}

		private void PRIVONEX_DRAROLIOControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			PRIVONEX_DRAROLIOControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_DRAROLIORowControl_onTab.Focus();
		}

		/// <summary>
		/// Sets the same flags as the edit path, so a save made after opening for view is finished
		/// as an edit.
		/// </summary>
		private void PRIVONEX_DRAROLIOControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			PRIVONEX_DRAROLIOControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_DRAROLIORowControl_onTab.Focus();
		}

		/// <summary>
		/// is_new is cleared after the first save, so a later save of the same row in the same
		/// session is finished as an edit.
		/// </summary>
		private void PRIVONEX_DRAROLIORowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				PRIVONEX_DRAROLIOControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else
				PRIVONEX_DRAROLIOControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}

		/// <summary>
		/// Clears the open-row state and returns to the list without finishing any add or edit.
		/// </summary>
		private void PRIVONEX_DRAROLIORowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			PRIVONEX_DRAROLIOControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Before loading completes no check is made; afterwards focus cannot leave the tab page
		/// while the editor refuses to give up its row.
		/// </summary>
		private void tabPagePRIVONEX_DRAROLIOControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_) 	return;

			if (!PRIVONEX_DRAROLIORowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Switching collections always returns to the list view; the editor is hidden but its
		/// flags are left as they were.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			PRIVONEX_DRAROLIOControl.ChangeRowCollection(rowCollection);
			PRIVONEX_DRAROLIOControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Like ChangeRowCollection, a new row from outside brings the list back in front of the
		/// editor.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			PRIVONEX_DRAROLIOControl.Visible = true;
			tabControlMain.Visible = false;		
		}

		/// <summary>
		/// Re-raises the editor's language change; this handler is added when the editor is first
		/// initialised, in addition to the one added at creation.
		/// </summary>
		private void PRIVONEX_DRAROLIORowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose; the base call
			// handles the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DRAROLIOControlTab));
			this.PRIVONEX_DRAROLIOControl = new PRIVONEX_DRAROLIOControlOnTab(base.GUIObjectManager, base.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPagePRIVONEX_DRAROLIOControl = new System.Windows.Forms.TabPage();
			this.tabPagePRIVONEX_DRAROLIOControl.SuspendLayout();
			this.PRIVONEX_DRAROLIORowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DRAROLIORowControl(base.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEX_DRAROLIOControl
			// 
			this.PRIVONEX_DRAROLIOControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEX_DRAROLIOControl.ExternalRowEditor = true;
			this.PRIVONEX_DRAROLIOControl.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEX_DRAROLIOControl.Name = "PRIVONEX_DRAROLIOControl";
			this.PRIVONEX_DRAROLIOControl.Size = new System.Drawing.Size(518, 258);
			this.PRIVONEX_DRAROLIOControl.TabIndex = 0;
			this.PRIVONEX_DRAROLIOControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPagePRIVONEX_DRAROLIOControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPagePRIVONEX_DRAROLIOControl
			// 
			this.tabPagePRIVONEX_DRAROLIOControl.Controls.Add(this.PRIVONEX_DRAROLIORowControl_onTab);
			this.tabPagePRIVONEX_DRAROLIOControl.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_DRAROLIOControl.Name = "tabPagePRIVONEX_DRAROLIOControl";
			this.tabPagePRIVONEX_DRAROLIOControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_DRAROLIOControl.Size = new System.Drawing.Size(510, 232);
			this.tabPagePRIVONEX_DRAROLIOControl.TabIndex = 0;
			this.tabPagePRIVONEX_DRAROLIOControl.Text = "tabPagePRIVONEX_DRAROLIOControl";
			this.tabPagePRIVONEX_DRAROLIOControl.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_DRAROLIOControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePRIVONEX_DRAROLIOControl_Validating);
			// 
			// PRIVONEX_DRAROLIORowControl_onTab
			// 
			this.PRIVONEX_DRAROLIORowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEX_DRAROLIORowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.PRIVONEX_DRAROLIORowControl_onTab.Name = "PRIVONEX_DRAROLIORowControl_onTab";
			this.PRIVONEX_DRAROLIORowControl_onTab.ShowClose = true;
			this.PRIVONEX_DRAROLIORowControl_onTab.ShowSave = true;
			this.PRIVONEX_DRAROLIORowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.PRIVONEX_DRAROLIORowControl_onTab.TabIndex = 0;
			// 
			// PRIVONEX_DRAROLIOControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEX_DRAROLIOControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "PRIVONEX_DRAROLIOControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.PRIVONEX_DRAROLIOControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPagePRIVONEX_DRAROLIOControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
