/*
 * A WinForms control that shows a row collection in a list control and, when the list raises an
 * add, edit or view request, hides the list and shows a tab page holding a single-row editor. When
 * it is built with a manager outside design mode, FDInitializeComponents creates the child
 * controls, localizes them and hooks their language events. ShowData loads the list either on the
 * calling thread or through a BackgroundWorker that hands the work back to the UI thread. The row
 * editor is set up on the first request and reused after that, and its save and close events
 * finish the list's add or edit and bring the list back. The fields loaded_, tabControlsInited_,
 * is_new and is_edit carry state between these handlers.
 */
using System;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;

using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
	public class BRARELOR_ITEMControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		private BELLERIA.GUI.Win.Objects.BRARELOR.BRARELOR_ITEMControlOnTab BRARELOR_ITEMControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageBRARELOR_ITEMControl;
		private BELLERIA.GUI.Win.Objects.BRARELOR.BRARELOR_ITEMRowControl BRARELOR_ITEMRowControl_onTab;

		public BRARELOR_ITEMControlTab() : this(null, null)
		{
		}

		/// <summary>
		/// ShowData(false) creates this worker. Because it then stays non-null, later asynchronous
		/// calls never start a second load.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// InitTabControls sets this, so later requests go through ChangeTabControls and do not
		/// subscribe the editor's events again.
		/// </summary>
		private bool tabControlsInited_ = false;
		private BELLERIA.BLL.Document.IRow last_row = null;

		/// <summary>
		/// Guards FDInitializeComponents so its steps run at most once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Holds the last parameters given to doLocalize, so a localization asked for before the
		/// child controls exist can be applied once they are built.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		private System.ComponentModel.IContainer components = null;

		public BRARELOR_ITEMControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			this.GUIObjectManager_ = guiObjectManager;
			this.documentControl_ = documentControl;

			// Without a manager, or in the designer, only the layout is built. Localizing and
			// hooking language events is left out here.
			if (!this.DesignMode && this.GUIObjectManager_ != null)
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
				System.Diagnostics.Debug.WriteLine("BRARELOR_ITEMControlTab - controls created");

				InitializeComponent();

				// Applies a localization that reached doLocalize before the controls existed,
				// because doLocalize only stores the parameters while components_created is false.
				if (localizeParameters_in != null)
					laterDoLocalize();

				this.Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));
				BRARELOR_ITEMControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				BRARELOR_ITEMRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender,e);
		}

		private bool loaded_ = false;
		public bool Loaded
		{
			get
			{
				return this.loaded_;
			}
		}

		public void ShowData()
		{
			this.ShowData(true);
		}
		/// <summary>
		/// Once loaded, this only shows the list and hides the editor tab. Otherwise, true loads on
		/// the calling thread and false starts the background load once.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (this.loaded_)
			{
				BRARELOR_ITEMControl.Visible = true;
				this.tabControlMain.Visible = false;
			}
			else if (synchronized)
			{
				this.InitFDControls();
			}
			else
			{
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork +=new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}
	

		/// <summary>
		/// Runs on the worker thread. It gives that thread the manager's interface culture and then
		/// runs InitFDControls on the control's own thread through Invoke, because InitFDControls
		/// builds and changes controls.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

			if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		public delegate void OnEndHandler();

		private bool is_new = false;
		private bool is_edit = false;

		/// <summary>
		/// If called from another thread, this calls itself again through Invoke. On the UI thread
		/// it marks the control loaded, and it raises item selection only if the control has focus.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[] {});
			}
			else
			{
				BRARELOR_ITEMRowControl_onTab.Visible = true;

				this.loaded_ = true;
				this.Refresh();

				if (this.Focused)
					this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Returns early once loaded, so repeated calls do nothing. checkAllows runs before Init
		/// because it may set readOnly_, which Init receives.
		/// </summary>
		private void InitFDControls()
		{
			if (this.loaded_)
				return;

			FDInitializeComponents();
			checkAllows();

			// Adds a backslash only when PathLayouts lacks one. For example, "Layouts" with mode M
			// gives "Layouts\BRARELOR.BRARELOR_ITEMTabControl_M_.xml".
			this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "BRARELOR.BRARELOR_ITEMTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\BRARELOR.BRARELOR_ITEMTabControl_" + documentControl_.Mode + "_.xml";

			BRARELOR_ITEMControl.InterfaceResourceSet =  new System.ComponentModel.ComponentResourceManager(typeof(BRARELOR_ITEMControlTab));
			BRARELOR_ITEMControl.Init(guiManager_,this.rowCollection_,this.documentControl_, this.readOnly_,true);
			BRARELOR_ITEMControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			BRARELOR_ITEMControl.OnExternalStartAdd+=new BELLERIA.GUI.GUIEvents.RowEventHandler(BRARELOR_ITEMControl_OnExternalStartAdd);
			BRARELOR_ITEMControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(BRARELOR_ITEMControl_OnExternalStartEdit);
			BRARELOR_ITEMControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(BRARELOR_ITEMControl_OnExternalStartView);

			this.Localize(new LocalizeParameters(Application.CurrentCulture,true,true,false,false));
			BRARELOR_ITEMControl.ShowData();

			lock(this)
			{
				this.OnEnd_Loading();
			}
		}

		/// <summary>
		/// First-time setup of the row editor for a row. Its event subscriptions are made only
		/// here, so this must run once; tabControlsInited_ ensures that.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();
			checkAllows();

			BRARELOR_ITEMRowControl_onTab.InterfaceResourceSet =  new System.ComponentModel.ComponentResourceManager(typeof(BRARELOR_ITEMControlTab));
			BRARELOR_ITEMRowControl_onTab.ParentRowCollectionControl = this;
			BRARELOR_ITEMRowControl_onTab.Init(guiManager_,row, this.rowCollection_,this.documentControl_,  this.readOnly_);
			BRARELOR_ITEMRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			BRARELOR_ITEMRowControl_onTab.OnLanguageChanged+=new LanguageChanged(BRARELOR_ITEMRowControl_onTab_OnLanguageChanged);
			BRARELOR_ITEMRowControl_onTab.OnClose+=new EventHandler(BRARELOR_ITEMRowControl_onTab_OnClose);
			BRARELOR_ITEMRowControl_onTab.OnAfterSave+=new RowEventHandler(BRARELOR_ITEMRowControl_onTab_OnAfterSave);

			this.Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false,true));
			tabControlsInited_ = true;

			OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the editor that is already set up: it loads the new row and brings its page to
		/// the front.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			BRARELOR_ITEMRowControl_onTab.ChangeRow(row, this.ReadOnly);
			tabControlMain.SelectedTab = tabPageBRARELOR_ITEMControl;
		}
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Caches the permission entry on the first lookup that succeeds and returns whether one is
		/// known. With no document control or no entry it returns false and tries again on the next
		/// call. A control that is not yet read-only becomes read-only when the entry disallows
		/// edits, and one that is already read-only stays so.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (this.documentControl_ != null)
				{
					if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
						if (! this.readOnly_)
						{
							this.readOnly_ =  ! currentAllows.AllowEdit;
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
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Always stores the parameters, but applies them only when the controls exist; otherwise
		/// FDInitializeComponents applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;

			if (components_created)
				laterDoLocalize();
		}
	
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRARELOR_ITEMControlTab));
			BRARELOR_ITEMControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageBRARELOR_ITEMControl, "tabPageBRARELOR_ITEMControl");
			BRARELOR_ITEMRowControl_onTab.Localize(localizeParameters_in);
		}



		/// <summary>
		/// is_new makes the next save call FinishAdd rather than FinishEdit. The list is then
		/// hidden and the editor tab shown in the same area.
		/// </summary>
		private void BRARELOR_ITEMControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			BRARELOR_ITEMControl.Visible = false;
			tabControlMain.Visible = true;
			BRARELOR_ITEMRowControl_onTab.Focus();
		}

		private void BRARELOR_ITEMControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			BRARELOR_ITEMControl.Visible = false;
			tabControlMain.Visible = true;
			BRARELOR_ITEMRowControl_onTab.Focus();
		}

		/// <summary>
		/// Sets the same flags as the edit handler, so a save made after a view request finishes as
		/// an edit.
		/// </summary>
		private void BRARELOR_ITEMControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			BRARELOR_ITEMControl.Visible = false;
			tabControlMain.Visible = true;
			BRARELOR_ITEMRowControl_onTab.Focus();
		}

		private void BRARELOR_ITEMRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			
			// is_new is cleared after the first save, so later saves of the same row from the
			// editor go through FinishEdit.
			if(is_new)
			{
				BRARELOR_ITEMControl.FinishAdd(e.Row,DialogResult.OK);
				is_new = false;
			}
			else
				BRARELOR_ITEMControl.FinishEdit(e.Row,DialogResult.OK);
		}

		/// <summary>
		/// Clears the current row and the mode flags, then shows the list again in place of the
		/// editor.
		/// </summary>
		private void BRARELOR_ITEMRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;

			BRARELOR_ITEMControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Does not check before loading. After that it stops the page losing focus while the
		/// editor refuses to let the row change.
		/// </summary>
		private void tabPageBRARELOR_ITEMControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_) 
				return;
			if (! BRARELOR_ITEMRowControl_onTab.CanChangeRow()) 
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{			
		}

		/// <summary>
		/// Passes the new collection to the list and always returns to the list view, hiding any
		/// open editor.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection (rowCollection);
			this.BRARELOR_ITEMControl.ChangeRowCollection(rowCollection);

			BRARELOR_ITEMControl.Visible = true;
			tabControlMain.Visible = false;
		}


		/// <summary>
		/// Apart from the base handling, this only returns to the list view.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow (row);

			this.BRARELOR_ITEMControl.Visible = true;
			tabControlMain.Visible = false;
		}	

		private void BRARELOR_ITEMRowControl_onTab_OnLanguageChanged(object sender,BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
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
		/// The list and the tab control both fill the whole area, the list starting visible and the
		/// tab hidden; the handlers switch between them by swapping Visible.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRARELOR_ITEMControlTab));
			this.BRARELOR_ITEMControl = new BELLERIA.GUI.Win.Objects.BRARELOR.BRARELOR_ITEMControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageBRARELOR_ITEMControl = new System.Windows.Forms.TabPage();
			this.tabPageBRARELOR_ITEMControl.SuspendLayout();
			this.BRARELOR_ITEMRowControl_onTab = new BELLERIA.GUI.Win.Objects.BRARELOR.BRARELOR_ITEMRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// BRARELOR_ITEMControl
			// 
			this.BRARELOR_ITEMControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BRARELOR_ITEMControl.Location = new System.Drawing.Point(0, 0);
			this.BRARELOR_ITEMControl.Name = "BRARELOR_ITEMControl";
			this.BRARELOR_ITEMControl.Visible = true;
			this.BRARELOR_ITEMControl.Size = new System.Drawing.Size(518, 258);
			this.BRARELOR_ITEMControl.TabIndex = 0;
			this.BRARELOR_ITEMControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageBRARELOR_ITEMControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageBRARELOR_ITEMControl
			// 
			this.tabPageBRARELOR_ITEMControl.Controls.Add(this.BRARELOR_ITEMRowControl_onTab);
			this.tabPageBRARELOR_ITEMControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageBRARELOR_ITEMControl.Name = "tabPageBRARELOR_ITEMControl";
			this.tabPageBRARELOR_ITEMControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBRARELOR_ITEMControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageBRARELOR_ITEMControl.TabIndex = 0;
			this.tabPageBRARELOR_ITEMControl.Text = "tabPageBRARELOR_ITEMControl";
			this.tabPageBRARELOR_ITEMControl.UseVisualStyleBackColor = true;
			this.tabPageBRARELOR_ITEMControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageBRARELOR_ITEMControl_Validating);
			// 
			// BRARELOR_ITEMRowControl_onTab
			// 
			this.BRARELOR_ITEMRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BRARELOR_ITEMRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.BRARELOR_ITEMRowControl_onTab.Name = "BRARELOR_ITEMRowControl_onTab";
			this.BRARELOR_ITEMRowControl_onTab.ShowClose = true;
			this.BRARELOR_ITEMRowControl_onTab.ShowSave = true;
			this.BRARELOR_ITEMRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.BRARELOR_ITEMRowControl_onTab.TabIndex = 0;
			// 
			// BRARELOR_ITEMControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.BRARELOR_ITEMControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "BRARELOR_ITEMControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.BRARELOR_ITEMControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageBRARELOR_ITEMControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
