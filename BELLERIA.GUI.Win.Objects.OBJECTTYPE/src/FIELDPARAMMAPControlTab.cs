/*
 * Hosts a list of FIELDPARAMMAP rows and a one-page tab holding a row editor in the same space,
 * and shows one at a time by switching Visible. ShowData builds and fills the list, either at once
 * or through a BackgroundWorker that marshals back to the UI thread, and OnEnd_Loading then marks
 * the control loaded. An add, edit or view request from the list sets up the row editor on first
 * use, or switches it to the new row, and the tab replaces the list. Save and close events from
 * the editor report back to the list and bring it back. Localization requests are stored until the
 * child controls exist, and edit rights read from the document control can force read-only mode.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class FIELDPARAMMAPControlTab : RowCollectionControlBase
	{
		private GUI.Win.Objects.OBJECTTYPE.FIELDPARAMMAPControlOnTab FIELDPARAMMAPControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageFIELDPARAMMAPControl;
		private GUI.Win.Objects.OBJECTTYPE.FIELDPARAMMAPRowControl FIELDPARAMMAPRowControl_onTab;

		/// <summary>
		/// Created on the first asynchronous ShowData call; while it is non-null, later
		/// asynchronous calls start no second worker.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// False until InitTabControls has run; the start handlers use it to choose between full
		/// set-up and only switching the row.
		/// </summary>
		private bool tabControlsInited_ = false;
		
		/// <summary>
		/// Row from the latest add, edit or view request; cleared when the editor closes.
		/// </summary>
		private IRow last_row = null;
		
		/// <summary>
		/// Guards FDInitializeComponents so the child controls and their language handlers are
		/// created once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Last parameters passed to doLocalize, kept so they can be applied once the child
		/// controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		
		/// <summary>
		/// Set by OnEnd_Loading; once true, ShowData only switches back to the list.
		/// </summary>
		private bool loaded_ = false;
		
		/// <summary>
		/// Cached edit rights for this collection; it stays null, and is looked up again on each
		/// checkAllows call, until the document control has an entry.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
		
		/// <summary>
		/// Tells OnAfterSave whether a save ends an add (FinishAdd) or an edit (FinishEdit).
		/// </summary>
		private bool is_new = false;
		
		private bool is_edit = false;
		#region Constructor

		public FIELDPARAMMAPControlTab() : this(null, null)
		{
			
		}

		/// <summary>
		/// With a manager and outside design mode, the children are built through the guarded path,
		/// which also localizes them and hooks their language events; otherwise only the bare
		/// layout is built.
		/// </summary>
		public FIELDPARAMMAPControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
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
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("FIELDPARAMMAPControlTab - controls created");
				InitializeComponent();
				// Parameters stored by an earlier doLocalize call could not be applied before the
				// children existed, so they are applied now.
				if (localizeParameters_in!=null) laterDoLocalize();
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));
				this.FIELDPARAMMAPControl.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
				this.FIELDPARAMMAPRowControl_onTab.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
				components_created = true;
			}
		}
		private void Control_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}
		#endregion // Constructor
	
		#region Public

		public bool Loaded 
		{
			get{  return loaded_;    }
		}

		public void ShowData()
		{
			this.ShowData(true);
		}

		/// <summary>
		/// With synchronized false, the work moves to a background thread and this method returns
		/// at once; loaded_ stays false until OnEnd_Loading runs.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				this.FIELDPARAMMAPControl.Visible = true;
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
					if (init_worker==null)
					{
						init_worker = new BackgroundWorker();
						init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork); 
						init_worker.RunWorkerAsync();
					}
				}
			}
		}

		void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// A worker thread does not take the interface culture from the UI thread, so it is set
			// here; once the control has a handle, the controls are initialized on the UI thread.
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture  = this.Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture= this.Manager.InterfaceCultureInfo;
			
			if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
		}

		public delegate void OnEndHandler();

		/// <summary>
		/// Calls itself again on the UI thread when reached from another thread, so the visibility
		/// change, the flag and the refresh always run there. The item-select event is raised only
		/// if this control has focus.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler del = new OnEndHandler(OnEnd_Loading);
				this.Invoke(del);
			}
			else
			{
				this.FIELDPARAMMAPRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				if (this.Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl,this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			checkAllows();

			// The separator is added only when missing. PathLayouts "Layouts" and "Layouts\" both
			// give "Layouts\OBJECTTYPE.FIELDPARAMMAPTabControl_<Mode>_.xml", so each document mode
			// has its own layout file.
			SettingsFile = 
				manager_.SessionInfo.PathLayouts.EndsWith("\\")?
				  manager_.SessionInfo.PathLayouts+"OBJECTTYPE.FIELDPARAMMAPTabControl_"+documentControl_.Mode+"_.xml":
				  manager_.SessionInfo.PathLayouts+"\\OBJECTTYPE.FIELDPARAMMAPTabControl_"+documentControl_.Mode+"_.xml";
				  
			FIELDPARAMMAPControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDPARAMMAPControlTab));			
			FIELDPARAMMAPControl.Init(guiManager_,rowCollection_,documentControl_,readOnly_,true);
			
			FIELDPARAMMAPControl.OnItemSelect += new GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
		
			
			FIELDPARAMMAPControl.OnExternalStartAdd += new GUI.GUIEvents.RowEventHandler(FIELDPARAMMAPControl_OnExternalStartAdd);
			FIELDPARAMMAPControl.OnExternalStartEdit += new GUI.GUIEvents.RowEventHandler(FIELDPARAMMAPControl_OnExternalStartEdit);
			FIELDPARAMMAPControl.OnExternalStartView += new GUI.GUIEvents.RowEventHandler(FIELDPARAMMAPControl_OnExternalStartView);

			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,true,true,false,false));
			
			FIELDPARAMMAPControl.ShowData();
			
			lock (this)
			{
				OnEnd_Loading();
			}

		}
		

		/// <summary>
		/// Runs on the first add, edit or view request only. It wires the editor's select,
		/// language, close and save events, and each further run would add a second subscription,
		/// which is why tabControlsInited_ guards it.
		/// </summary>
		private void InitTabControls(IRow row)
		{			
			FDInitializeComponents();
			checkAllows();
			
			FIELDPARAMMAPRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDPARAMMAPControlTab));			
			FIELDPARAMMAPRowControl_onTab.ParentRowCollectionControl = this;
			FIELDPARAMMAPRowControl_onTab.Init(guiManager_,row,rowCollection_,documentControl_,readOnly_);
			
			FIELDPARAMMAPRowControl_onTab.OnItemSelect += new GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			FIELDPARAMMAPRowControl_onTab.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged(FIELDPARAMMAPRowControl_onTab_OnLanguageChanged);
			FIELDPARAMMAPRowControl_onTab.OnClose += new EventHandler(FIELDPARAMMAPRowControl_onTab_OnClose);
			FIELDPARAMMAPRowControl_onTab.OnAfterSave += new GUI.GUIEvents.RowEventHandler(FIELDPARAMMAPRowControl_onTab_OnAfterSave);
									
			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false,true));
			tabControlsInited_ = true;
					
			OnEnd_Loading();
		}
		/// <summary>
		/// Later requests reuse the wired editor: the row is swapped in with the current read-only
		/// state, and the editor page is brought to the front.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			FIELDPARAMMAPRowControl_onTab.ChangeRow(row, this.ReadOnly);
			tabControlMain.SelectedTab = tabPageFIELDPARAMMAPControl;
		}
		
		/// <summary>
		/// Returns true once edit rights are found. readOnly_ can only change from false to true
		/// here: a collection that disallows edits makes the control read-only, but an allowing
		/// entry never clears an existing read-only state.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows==null) 
			{
				if (documentControl_!=null)
				{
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
			if (currentAllows!=null) return true; else return false;
		}
		#endregion //Public
		
		#region Private

		private void Piece_OnItemSelect(object sender, GUI.GUIEvents.ActiveItemArgument e)
		{
			this.Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Before the children exist the parameters are only stored, and FDInitializeComponents
		/// applies them later; afterwards they are applied at once.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created) laterDoLocalize();
		}
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(FIELDPARAMMAPControlTab));
			FIELDPARAMMAPControl.Localize(localizeParameters_in);			
			resources.ApplyResources(this.tabPageFIELDPARAMMAPControl, "tabPageFIELDPARAMMAPControl");
			FIELDPARAMMAPRowControl_onTab.Localize(localizeParameters_in);
		}


		#region Controls event handlers

		/// <summary>
		/// Add, edit and view requests all replace the list with the editor tab; they differ only
		/// in the is_new and is_edit flags they set.
		/// </summary>
		private void FIELDPARAMMAPControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			
			is_new = true;
			is_edit = false;
			
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			
			FIELDPARAMMAPControl.Visible = false;
			tabControlMain.Visible = true;
			FIELDPARAMMAPRowControl_onTab.Focus();
		}
		private void FIELDPARAMMAPControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			
			is_new = false;
			is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			
			FIELDPARAMMAPControl.Visible = false;
			tabControlMain.Visible = true;
			FIELDPARAMMAPRowControl_onTab.Focus();
		}
		private void FIELDPARAMMAPControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			
			is_new = false;
			is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			
			FIELDPARAMMAPControl.Visible = false;
			tabControlMain.Visible = true;
			FIELDPARAMMAPRowControl_onTab.Focus();
		}
		
		/// <summary>
		/// A new row goes to FinishAdd once, and is_new is then cleared, so further saves of the
		/// same row while the editor stays open go to FinishEdit.
		/// </summary>
		private void FIELDPARAMMAPRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if (is_new)
			{
				FIELDPARAMMAPControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else FIELDPARAMMAPControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}
		
		/// <summary>
		/// Clears the request state and shows the list again; the editor keeps its event wiring for
		/// the next request.
		/// </summary>
		private void FIELDPARAMMAPRowControl_onTab_OnClose(object sender, EventArgs e)
		{			
			last_row = null;
			is_new = false;
			is_edit = false;
			
			FIELDPARAMMAPControl.Visible = true;
			tabControlMain.Visible = false;
		}
		
		/// <summary>
		/// Before loading finishes, leaving the page is never blocked; afterwards focus stays on it
		/// when the editor reports that it cannot change row.
		/// </summary>
		private void tabPageFIELDPARAMMAPControl_Validating(object sender, CancelEventArgs e)
		{
			if (!loaded_) return;
			if (!FIELDPARAMMAPRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}
		private void tabControlMain_Click(object sender, System.EventArgs e)
		{}
		#endregion // Controls event handlers

		/// <summary>
		/// A new collection, like a new row below, ends any open editing view by showing the list
		/// again.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection (rowCollection);
			FIELDPARAMMAPControl.ChangeRowCollection (rowCollection);
			this.FIELDPARAMMAPControl.Visible = true;
			this.tabControlMain.Visible = false;
		}
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			this.FIELDPARAMMAPControl.Visible = true;
			this.tabControlMain.Visible = false;
		}
		private void FIELDPARAMMAPRowControl_onTab_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}

		#region Controls

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Docks the list and the tab control in the same Fill area; the tab starts hidden, so
		/// Visible alone decides which one the user sees.
		/// </summary>
		private void InitializeComponent()
		{			
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(FIELDPARAMMAPControlTab));
			this.FIELDPARAMMAPControl = new GUI.Win.Objects.OBJECTTYPE.FIELDPARAMMAPControlOnTab(base.GUIObjectManager, base.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageFIELDPARAMMAPControl = new System.Windows.Forms.TabPage();
			this.tabPageFIELDPARAMMAPControl.SuspendLayout();
			this.FIELDPARAMMAPRowControl_onTab = new GUI.Win.Objects.OBJECTTYPE.FIELDPARAMMAPRowControl(base.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FIELDPARAMMAPControl
			// 
			this.FIELDPARAMMAPControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FIELDPARAMMAPControl.ExternalRowEditor = true;
			this.FIELDPARAMMAPControl.Location = new System.Drawing.Point(0, 0);
			this.FIELDPARAMMAPControl.Name = "FIELDPARAMMAPControl";
			this.FIELDPARAMMAPControl.Size = new System.Drawing.Size(518, 258);
			this.FIELDPARAMMAPControl.TabIndex = 0;
			this.FIELDPARAMMAPControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageFIELDPARAMMAPControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageFIELDPARAMMAPControl
			// 
			this.tabPageFIELDPARAMMAPControl.Controls.Add(this.FIELDPARAMMAPRowControl_onTab);
			this.tabPageFIELDPARAMMAPControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageFIELDPARAMMAPControl.Name = "tabPageFIELDPARAMMAPControl";
			this.tabPageFIELDPARAMMAPControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFIELDPARAMMAPControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageFIELDPARAMMAPControl.TabIndex = 0;
			this.tabPageFIELDPARAMMAPControl.Text = "tabPageFIELDPARAMMAPControl";
			this.tabPageFIELDPARAMMAPControl.UseVisualStyleBackColor = true;
			this.tabPageFIELDPARAMMAPControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFIELDPARAMMAPControl_Validating);
			// 
			// FIELDPARAMMAPRowControl_onTab
			// 
			this.FIELDPARAMMAPRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FIELDPARAMMAPRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FIELDPARAMMAPRowControl_onTab.Name = "FIELDPARAMMAPRowControl_onTab";
			this.FIELDPARAMMAPRowControl_onTab.ShowClose = true;
			this.FIELDPARAMMAPRowControl_onTab.ShowSave = true;
			this.FIELDPARAMMAPRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FIELDPARAMMAPRowControl_onTab.TabIndex = 0;
			// 
			// FIELDPARAMMAPControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FIELDPARAMMAPControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "FIELDPARAMMAPControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.FIELDPARAMMAPControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageFIELDPARAMMAPControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion // Controls
		#endregion // Private

	}

}
