/*
 * Hosts a row-collection list and a one-page tab holding a row editor in the same docked area, and
 * shows one at a time by toggling Visible on both. ShowData loads the list either on the calling
 * thread or on a BackgroundWorker; both routes end in OnEnd_Loading, which moves to the UI thread
 * and sets loaded_. Add, edit and view requests raised by the list swap in the editor, which is
 * built on first use and given the new row afterwards. Save and close events from the editor
 * report back to the list or bring it back. Localization requested before the child controls exist
 * is stored and applied when they are created.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.GENPACKAGE
{
	/// <summary>
	/// Summary description for GENPACKAGEControl.
	/// </summary>
	public class GENPACKAGEControlTab : RowCollectionControlBase 
	{
		GENPACKAGEControlOnTab GENPACKAGEControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageGENPACKAGEControl;
		/// <summary>
		/// Row editor placed on tabPageGENPACKAGEControl; it is shown instead of GENPACKAGEControl
		/// while a row is being added, edited or viewed.
		/// </summary>
		GENPACKAGERowControl GENPACKAGERowControl_onTab;
		public GENPACKAGEControlTab():this(null,null){}

		/// <summary>
		/// Created by the first asynchronous ShowData and cleared only when its run fails, so a
		/// later asynchronous request can retry.
		/// </summary>
		System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Set once the row editor has been initialised; later add, edit and view requests only
		/// hand it the new row.
		/// </summary>
		bool tabControlsInited_ = false;
		BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents so the child controls are built and subscribed to only
		/// once.
		/// </summary>
		bool components_created = false;

		/// <summary>
		/// Last localization request, kept so it can be applied once the child controls exist.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;

		public GENPACKAGEControlTab(IGUIObjectManager guiObjectManager,IDocumentControl documentControl)
			:base()
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// A missing GUIObjectManager_ takes the plain designer path, which skips localization
			// and event wiring.
			if(!base.DesignMode&&GUIObjectManager_!=null)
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
			if(!components_created)
			{
				System.Diagnostics.Debug.WriteLine("GENPACKAGEControlTab - controls created");
				InitializeComponent();
				// Applies a localization request that arrived through doLocalize before the
				// controls existed.
				if(localizeParameters_in!=null) laterDoLocalize();
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false, true, false));
				GENPACKAGEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				GENPACKAGERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		bool loaded_ = false;
		public bool Loaded
		{
			get{ return loaded_;}
		}

		public void ShowData()
		{
			ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			// Once loaded, showing data just brings the list back in front of the editor.
			if(loaded_)
			{
				GENPACKAGEControl.Visible=true;
				tabControlMain.Visible = false;
			}
			else
			{
				if(synchronized)
					InitFDControls();
				else
				{
					// A second asynchronous request while the worker exists starts nothing. The
					// background load runs again only after a failed attempt.
					if(init_worker==null)
					{
						init_worker = new BackgroundWorker();
						init_worker.DoWork +=new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerCompleted +=new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
						init_worker.RunWorkerAsync();
					}
				}
			}
		}

		void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The worker thread does not take on the interface culture by itself, so it is set
			// here before InitFDControls loads culture-dependent resources.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Clearing init_worker lets the next asynchronous ShowData start a new worker; the
			// error is passed to the application's thread-exception handling.
			if(e.Error!=null)
			{
				init_worker = null;
				System.Windows.Forms.Application.OnThreadException(e.Error);
			}
		}

		public	delegate void OnEndHandler();
		void OnEnd_Loading()
		{
			// Called from the worker thread as well as the UI thread, so it calls itself again
			// through Invoke before touching controls.
			if(InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d);
			}
			else
			{
				GENPACKAGERowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Announces this control as the active IRowCollectionControl only if it already
				// has focus.
				if(this.Focused)
					Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			// Runs before Init so that readOnly_, which checkAllows may set, reaches the list.
			checkAllows();
			// Adds a trailing backslash only when it is missing: with PathLayouts "Layouts" and a
			// Mode that prints as "View", the path is
			// "Layouts\GENPACKAGE.GENPACKAGETabControl_View_.xml", and "Layouts\" gives the same
			// result.
			this.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts : manager_.SessionInfo.PathLayouts+@"\")+"GENPACKAGE.GENPACKAGETabControl_"+documentControl_.Mode+"_.xml";
			GENPACKAGEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENPACKAGEControlTab));
			GENPACKAGEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)GENPACKAGEControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			GENPACKAGEControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(GENPACKAGEControl_OnExternalStartAdd);
			GENPACKAGEControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(GENPACKAGEControl_OnExternalStartEdit);
			GENPACKAGEControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(GENPACKAGEControl_OnExternalStartView);
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,true, true, false));
			GENPACKAGEControl.ShowData();
			// Ends loading by making the editor visible and setting loaded_.
			lock(this)
			{
				OnEnd_Loading();
			}
		}

		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Builds the editor for the first row and wires its save, close and language events;
			// afterwards ChangeTabControls is used instead.
			FDInitializeComponents();
			checkAllows();
			GENPACKAGERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(GENPACKAGEControlTab));
			GENPACKAGERowControl_onTab.ParentRowCollectionControl = this;
			GENPACKAGERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)GENPACKAGERowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			GENPACKAGERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(GENPACKAGERowControl_onTab_OnLanguageChanged);
			GENPACKAGERowControl_onTab.OnClose += new EventHandler(GENPACKAGERowControl_onTab_OnClose);
			GENPACKAGERowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(GENPACKAGERowControl_onTab_OnAfterSave);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false, true, false, true));
			tabControlsInited_ = true;
			// Calls OnEnd_Loading again, so the editor is made visible and loaded_ is set once
			// more.
			OnEnd_Loading();
		}
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// The editor receives the current ReadOnly value, and the single tab page is selected
			// in case another page was active.
			GENPACKAGERowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageGENPACKAGEControl;
		}
		/// <summary>
		/// Looks up this collection's access rights only once; the result stays cached in
		/// currentAllows. Returns true only when rights were found.
		/// </summary>
		private bool checkAllows()
		{
			if(currentAllows==null && documentControl_!=null)
			{
				if(documentControl_.AllowedCollections.ContainsKey(typeName_))
				{
					currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
					// Ako ne ka'ze a mo'e to ne mo'emo override-ati documentControl 
					if(!readOnly_)
					{
						readOnly_ = !currentAllows.AllowEdit;
					}
				}
			}
			if(currentAllows!=null) return true;
			return false;
		}
		GUIRowCollectionAccess currentAllows = null;
		bool is_new=false, is_edit=false;

		#region FDControls

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#endregion

		/// <summary>
		/// Stores the request and applies it right away only if the child controls exist; otherwise
		/// FDInitializeComponents applies it.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if(components_created) laterDoLocalize();
		}
		private void laterDoLocalize()
		{
			// Localizes the list and the editor, and sets the tab page's resources, using
			// localizeParameters_in.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENPACKAGEControlTab));
			GENPACKAGEControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageGENPACKAGEControl, "tabPageGENPACKAGEControl");
			GENPACKAGERowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// Add, edit and view share one flow: remember the row, set the mode flags, prepare the
		/// editor, then hide the list and show the tab.
		/// </summary>
		private void GENPACKAGEControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			GENPACKAGEControl.Visible = false;
			tabControlMain.Visible = true;
			GENPACKAGERowControl_onTab.Focus();
		}

		private void GENPACKAGEControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			GENPACKAGEControl.Visible = false;
			tabControlMain.Visible = true;
			GENPACKAGERowControl_onTab.Focus();
		}

		private void GENPACKAGEControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			// View sets the same flags as edit, so a save made after a view request is reported to
			// the list as FinishEdit.
			is_edit = true;
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			GENPACKAGEControl.Visible = false;
			tabControlMain.Visible = true;
			GENPACKAGERowControl_onTab.Focus();
		}

		private void GENPACKAGERowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Kad se ovaj event desi znaci da se je red zaista snimio u BLL-u tako da mozemo v rowCollectioncontrol proslijediti da je row snimljen
			if(is_new)
			{
				// is_new is cleared after the first save, so later saves of the same row in an
				// editor that is still open are reported as edits.
				GENPACKAGEControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK); 
				is_new = false;
			}
			else GENPACKAGEControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
		}		

		private void GENPACKAGERowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Ovo osigurava da kad cray OnAfterSave - povrh close ne svali na old row quickedit ime novog reda
			last_row = null;
			is_new = false;
			is_edit = false;
			// Closing brings the list back and does not report a result to it; only OnAfterSave
			// calls FinishAdd or FinishEdit.
			GENPACKAGEControl.Visible = true;
			tabControlMain.Visible = false;
		}

		#region tabPageGENPACKAGEControl

		private void tabPageGENPACKAGEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Before loading ends, leaving the page is always allowed; after that the editor can
			// block it, for example while its row cannot be given up.
			if(!loaded_) return;
			if(!GENPACKAGERowControl_onTab.CanChangeRow()) e.Cancel = true; 
		}

		#endregion


		private void tabControlMain_Click(object sender, System.EventArgs e)
		{   
			
		}

		#region changerowcollection
		/// <summary>
		/// Izmjeni ActiveRowCollection i podatke
		/// </summary>
		/// <param name="rowCollection"></param>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// A new collection makes the list rebind and brings it back in place of the editor.
			base.ChangeRowCollection(rowCollection);
			GENPACKAGEControl.ChangeRowCollection(rowCollection);
			GENPACKAGEControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			// Changing the row brings the list back in place of the editor.
			base.ChangeRow(row);
			GENPACKAGEControl.Visible = true;
			tabControlMain.Visible = false;
		}
		#endregion

		private void GENPACKAGERowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Both children fill the whole area. The list starts visible and tabControlMain starts
		/// hidden, and every later switch sets Visible on both so that only one shows.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENPACKAGEControlTab));
			this.GENPACKAGEControl = new BELLERIA.GUI.Win.Objects.GENPACKAGE.GENPACKAGEControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageGENPACKAGEControl = new System.Windows.Forms.TabPage();
			this.GENPACKAGERowControl_onTab = new BELLERIA.GUI.Win.Objects.GENPACKAGE.GENPACKAGERowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPageGENPACKAGEControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// GENPACKAGEControl
			// 
			this.GENPACKAGEControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GENPACKAGEControl.ExternalRowEditor = true;
			this.GENPACKAGEControl.Location = new System.Drawing.Point(0, 0);
			this.GENPACKAGEControl.Name = "GENPACKAGEControl";
			this.GENPACKAGEControl.Size = new System.Drawing.Size(518, 258);
			this.GENPACKAGEControl.TabIndex = 0;
			this.GENPACKAGEControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageGENPACKAGEControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageGENPACKAGEControl
			// 
			this.tabPageGENPACKAGEControl.Controls.Add(this.GENPACKAGERowControl_onTab);
			this.tabPageGENPACKAGEControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageGENPACKAGEControl.Name = "tabPageGENPACKAGEControl";
			this.tabPageGENPACKAGEControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGENPACKAGEControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageGENPACKAGEControl.TabIndex = 0;
			this.tabPageGENPACKAGEControl.Text = "tabPageGENPACKAGEControl";
			this.tabPageGENPACKAGEControl.UseVisualStyleBackColor = true;
			this.tabPageGENPACKAGEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageGENPACKAGEControl_Validating);
			// 
			// GENPACKAGERowControl_onTab
			// 
			this.GENPACKAGERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GENPACKAGERowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.GENPACKAGERowControl_onTab.Name = "GENPACKAGERowControl_onTab";
			this.GENPACKAGERowControl_onTab.ShowClose = true;
			this.GENPACKAGERowControl_onTab.ShowSave = true;
			this.GENPACKAGERowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.GENPACKAGERowControl_onTab.TabIndex = 0;
			// 
			// GENPACKAGEControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GENPACKAGEControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "GENPACKAGEControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.GENPACKAGEControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageGENPACKAGEControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
