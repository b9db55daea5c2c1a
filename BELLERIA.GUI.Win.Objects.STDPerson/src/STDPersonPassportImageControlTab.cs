/*
 * A WinForms control that shows one row collection in one of two views: a list control, or a tab
 * page holding a single-row editor. Only one view is visible at a time. The list is shown by
 * default. When the list raises its external add, edit or view event, the editor is set up or
 * re-pointed at that row and swapped in; closing the editor swaps the list back. ShowData loads
 * the list either on the calling thread or on a background worker, and OnEnd_Loading finishes on
 * the UI thread. Localization that arrives before the child controls exist is stored and applied
 * once they are built.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// The list and editor children raise language-change and item-select events, and this control
	/// re-raises them as its own.
	/// </summary>
	public class STDPersonPassportImageControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		/// <summary>
		/// List view of the collection; it is created with ExternalRowEditor set, so row editing is
		/// delegated back to this control.
		/// </summary>
		private BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportImageControlOnTab STDPersonPassportImageControl;

		public delegate void OnEndHandler();

		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageSTDPersonPassportImageControl;
		/// <summary>
		/// Single-row editor placed on the only tab page; it is set up lazily the first time a row
		/// is opened.
		/// </summary>
		private BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportImageRowControl STDPersonPassportImageRowControl_onTab;

		/// <summary>
		/// With both arguments null, the constructor takes the plain InitializeComponent branch, as
		/// the designer needs.
		/// </summary>
		public STDPersonPassportImageControlTab()
			: this(null, null)
		{
		}

		/// <summary>
		/// Created at most once by ShowData(false); while it exists, later unsynchronized calls
		/// start nothing new.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Once true, later add, edit or view requests only re-point the editor through
		/// ChangeTabControls, so its events are not subscribed twice.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Row most recently handed to the editor; cleared when the editor closes.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;
	
		/// <summary>
		/// Guards FDInitializeComponents so the child controls are built and wired only once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Set by doLocalize; applied at once if the controls exist, otherwise by
		/// FDInitializeComponents after it creates them.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Set only by OnEnd_Loading; after that, ShowData just reveals the list and tab validation
		/// becomes active.
		/// </summary>
		private bool loaded_ = false;
		/// <summary>
		/// Cached permission entry; once found, checkAllows no longer looks it up.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
		
		/// <summary>
		/// Chooses FinishAdd rather than FinishEdit when the editor saves.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;		

		
		public STDPersonPassportImageControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl): base()
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			
			// The full build (controls, localization, event wiring) runs only outside design mode
			// and when a manager was supplied.
			if (!this.DesignMode && GUIObjectManager_ != null)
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
				System.Diagnostics.Debug.WriteLine("STDPersonPassportImageControlTab - controls created");
				InitializeComponent();
				// Replays a localization request that came in before the controls existed, then
				// localizes with the current culture.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				STDPersonPassportImageControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				STDPersonPassportImageRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public bool Loaded
		{
			get { return loaded_; }
		}

		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// If loading has already finished, shows the list. If synchronized, loads on the calling
		/// thread. Otherwise loads on a one-time background worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				STDPersonPassportImageControl.Visible = true;
				this.tabControlMain.Visible = false;
			}
			else if (synchronized)
			{
				InitFDControls();
			}
			else
			{
		
				if (this.init_worker == null)
				{
					this.init_worker = new System.ComponentModel.BackgroundWorker();
					this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);					
										
					this.init_worker.RunWorkerAsync();
				}
			}
		}


		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The worker thread does not pick up the interface culture by itself, so it is set
			// here before any localized controls are built.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}

		private void OnEnd_Loading()
		{
			// When reached from the worker thread, re-enters itself on the UI thread through
			// Invoke.
			if (InvokeRequired)
			{
				OnEndHandler c = new OnEndHandler(OnEnd_Loading);
				Invoke(c, null);
			}
			else
			{
				STDPersonPassportImageRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Reports this control as the active item only if it holds focus when loading
				// ends.
				if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}
		
		private void InitFDControls()
		{	
			FDInitializeComponents();

			checkAllows();
			
			// For layout path L and mode M this gives
			// L\STDPerson.STDPersonPassportImageTabControl_M_.xml; the ends-with test keeps the
			// backslash from being doubled.
			this.SettingsFile =  manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonPassportImageTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\STDPerson.STDPersonPassportImageTabControl_" + documentControl_.Mode + "_.xml"; 
															
			((LocalizableControlBase)STDPersonPassportImageControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportImageControlTab));
			// checkAllows has already run, so the readOnly_ value passed here includes the
			// permission check.
			STDPersonPassportImageControl.Init(guiManager_ ,rowCollection_ ,documentControl_ ,readOnly_ ,true);
			((IActiveItem)STDPersonPassportImageControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			STDPersonPassportImageControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportImageControl_OnExternalStartAdd);
			STDPersonPassportImageControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportImageControl_OnExternalStartEdit);			
			STDPersonPassportImageControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportImageControl_OnExternalStartView);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			// The list fills before OnEnd_Loading marks the control loaded; that final step runs
			// under a lock on this instance.
			STDPersonPassportImageControl.ShowData();
			
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs on the first opened row only: sets up the editor, subscribes its events and sets
		/// tabControlsInited_.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();

			checkAllows();

			STDPersonPassportImageRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportImageControlTab)); 
			// Set before Init so the editor can refer back to this control while it initializes.
			STDPersonPassportImageRowControl_onTab.ParentRowCollectionControl = this;
			STDPersonPassportImageRowControl_onTab.Init(guiManager_ , row, rowCollection_ ,documentControl_ , readOnly_);
			((IActiveItem)STDPersonPassportImageRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			STDPersonPassportImageRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDPersonPassportImageRowControl_onTab_OnLanguageChanged);
			STDPersonPassportImageRowControl_onTab.OnClose += new System.EventHandler(STDPersonPassportImageRowControl_onTab_OnClose);
			STDPersonPassportImageRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(STDPersonPassportImageRowControl_onTab_OnAfterSave);
			
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			
			tabControlsInited_ = true;

			OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the already-wired editor for a new row and brings its tab page to the front.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			STDPersonPassportImageRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageSTDPersonPassportImageControl;
		}		

		/// <summary>
		/// Can only make the control more restrictive: when readOnly_ is false it becomes true if
		/// the entry forbids editing, and it never goes from true to false. Returns whether a
		/// permission entry was found.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						
						if (readOnly_ == false)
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
			Rise_OnItemSelect(e);
		}


		/// <summary>
		/// Only stores the parameters until the child controls exist; laterDoLocalize applies them
		/// later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			this.localizeParameters_in  = localizeParameters;
			if (components_created) laterDoLocalize();
		}

		/// <summary>
		/// Applies the stored parameters to the list, the tab page caption resources and the
		/// editor.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportImageControlTab));
			((LocalizableControlBase)STDPersonPassportImageControl).Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageSTDPersonPassportImageControl, "tabPageSTDPersonPassportImageControl");
			STDPersonPassportImageRowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// Starts a new row: the flags route the later save to FinishAdd.
		/// </summary>
		private void STDPersonPassportImageControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			
			STDPersonPassportImageControl.Visible = false;
			this.tabControlMain.Visible = true;
			STDPersonPassportImageRowControl_onTab.Focus();
		}

		/// <summary>
		/// Edits an existing row: the flags route the later save to FinishEdit.
		/// </summary>
		private void STDPersonPassportImageControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
						
			STDPersonPassportImageControl.Visible = false;
			this.tabControlMain.Visible = true;
			STDPersonPassportImageRowControl_onTab.Focus();
		}

		/// <summary>
		/// Sets the same flags as edit, so a save made from view also goes through FinishEdit.
		/// </summary>
		private void STDPersonPassportImageControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
						
			STDPersonPassportImageControl.Visible = false;
			this.tabControlMain.Visible = true;
			STDPersonPassportImageRowControl_onTab.Focus();
		}

		
		/// <summary>
		/// A new row is finished as an add once; is_new is then cleared, so later saves of the same
		/// row finish as edits.
		/// </summary>
		private void STDPersonPassportImageRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				STDPersonPassportImageControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else STDPersonPassportImageControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Clears the per-row state and swaps the list back into view.
		/// </summary>
		private void STDPersonPassportImageRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			
			STDPersonPassportImageControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		/// <summary>
		/// Keeps focus on the tab page while the editor refuses to change row; does nothing before
		/// loading ends.
		/// </summary>
		private void tabPageSTDPersonPassportImageControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_) return;
			if (!STDPersonPassportImageRowControl_onTab.CanChangeRow()) e.Cancel = true;		
		}



		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
		}

		
		/// <summary>
		/// The list follows the new collection, and any open editor is hidden.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection (rowCollection);
			STDPersonPassportImageControl.ChangeRowCollection( rowCollection);
			STDPersonPassportImageControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		/// <summary>
		/// Switching rows from outside also closes the editor view and shows the list.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow (row);
			STDPersonPassportImageControl.Visible = true;
			this.tabControlMain.Visible = false;
		}	

		private void STDPersonPassportImageRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are disposed only on explicit disposal, not during finalization.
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
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportImageControlTab));
			this.STDPersonPassportImageControl = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportImageControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageSTDPersonPassportImageControl = new System.Windows.Forms.TabPage();
			this.tabPageSTDPersonPassportImageControl.SuspendLayout();
			this.STDPersonPassportImageRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDPerson.STDPersonPassportImageRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDPersonPassportImageControl
			// 
			this.STDPersonPassportImageControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonPassportImageControl.Location = new System.Drawing.Point(0, 0);
			this.STDPersonPassportImageControl.Name = "STDPersonPassportImageControl";
			this.STDPersonPassportImageControl.Visible = true;
			this.STDPersonPassportImageControl.Size = new System.Drawing.Size(518, 258);
			this.STDPersonPassportImageControl.TabIndex = 0;
			this.STDPersonPassportImageControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportImageControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageSTDPersonPassportImageControl
			// 
			this.tabPageSTDPersonPassportImageControl.Controls.Add(this.STDPersonPassportImageRowControl_onTab);
			this.tabPageSTDPersonPassportImageControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTDPersonPassportImageControl.Name = "tabPageSTDPersonPassportImageControl";
			this.tabPageSTDPersonPassportImageControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTDPersonPassportImageControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageSTDPersonPassportImageControl.TabIndex = 0;
			this.tabPageSTDPersonPassportImageControl.Text = "tabPageSTDPersonPassportImageControl";
			this.tabPageSTDPersonPassportImageControl.UseVisualStyleBackColor = true;
			this.tabPageSTDPersonPassportImageControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonPassportImageControl_Validating);
			// 
			// STDPersonPassportImageRowControl_onTab
			// 
			this.STDPersonPassportImageRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDPersonPassportImageRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.STDPersonPassportImageRowControl_onTab.Name = "STDPersonPassportImageRowControl_onTab";
			this.STDPersonPassportImageRowControl_onTab.ShowClose = true;
			this.STDPersonPassportImageRowControl_onTab.ShowSave = true;
			this.STDPersonPassportImageRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.STDPersonPassportImageRowControl_onTab.TabIndex = 0;
			// 
			// STDPersonPassportImageControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDPersonPassportImageControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "STDPersonPassportImageControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.STDPersonPassportImageControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageSTDPersonPassportImageControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
