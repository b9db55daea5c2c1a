/*
 * Hosts a browsing control for a row collection and a tab page with a single-row editor in the
 * same area, showing one or the other. ShowData loads either on the calling thread or on a
 * BackgroundWorker. The load runs through InitFDControls, which builds the children, reads access
 * rights, initializes the collection control and subscribes to its external add, edit and view
 * events. OnEnd_Loading then marks loading complete on the UI thread. An add, edit or view request
 * sets up the row editor on its first use and only switches rows after that, then swaps the views;
 * save results go back to the collection, and close returns to it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Summary description for PRIVONEX_MLOGControlTab_RO.
	/// </summary>
	public class PRIVONEX_MLOGControlTab_RO	: RowCollectionControlBase
	{
		/// <summary>
		/// The handlers below set its visibility opposite to tabControlMain's, so the collection
		/// and the row editor tab share the area in turn.
		/// </summary>
		private PRIVONEX_MLOGControlOnTab PRIVONEX_MLOGControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_MLOGControl;
		private PRIVONEX_MLOGRowControl_RO PRIVONEX_MLOGRowControl_onTab;

		private System.ComponentModel.IContainer components = null; 

		/// <summary>
		/// Created on the first unsynchronized ShowData call and never cleared, so repeated
		/// unsynchronized calls before loading ends start no second worker.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Set by InitTabControls; later add, edit or view requests only switch the editor's row,
		/// so its event handlers are attached once.
		/// </summary>
		private bool tabControlsInited_ = false;
		bool loaded_ = false;
		IRow last_row = null;
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Read in OnAfterSave to choose between finishing an add and finishing an edit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		public PRIVONEX_MLOGControlTab_RO():this(null, null)
		{
		}
    
		/// <summary>
		/// With a manager outside design mode, the FDInitializeComponents path also localizes and
		/// wires language events; otherwise only the designer layout is built, as for the
		/// parameterless constructor.
		/// </summary>
		public PRIVONEX_MLOGControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// This call is required by the Windows.Forms Designer.
			if (!DesignMode && GUIObjectManager_!=null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}

		}
        /// <summary>
        /// Lets the constructor, InitFDControls and InitTabControls each call
        /// FDInitializeComponents while InitializeComponent runs only once.
        /// </summary>
        private bool components_created = false;
		/// <summary>
		/// Last parameters given to doLocalize, kept so a localization requested before the
		/// children exist can be applied once they do.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				Debug.WriteLine("PRIVONEX_MLOGControlTab_RO - controls created");
				InitializeComponent();
				if (localizeParameters_in!=null)
					laterDoLocalize();

				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				// Language changes from either child are passed on to this control's own
				// listeners.
				PRIVONEX_MLOGControl.OnLanguageChanged+=new GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				PRIVONEX_MLOGRowControl_onTab.OnLanguageChanged+=new GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public bool Loaded
		{
			get{return loaded_;}
		}

		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Once loaded, this only restores the collection view. Before that, true loads on the
		/// calling thread and false hands loading to a background worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				PRIVONEX_MLOGControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
				if (synchronized)
				{
					InitFDControls();
				}
				else
				{
					if (init_worker==null)
					{
						init_worker = new System.ComponentModel.BackgroundWorker();
						init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerAsync();
					}
				}
		}
		#region Delegates

		/// <summary>
		/// The worker thread does not carry the interface culture, so it is set on the thread
		/// before InitFDControls builds and localizes controls.
		/// </summary>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Init Culture for the Thread
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			InitFDControls();
		}			
		public delegate void OnEndHandler();

		#endregion

		/// <summary>
		/// When reached from the worker thread, Invoke re-enters this method on the UI thread,
		/// where the editor is shown, loaded_ is set and, if focused, item selection is raised.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d);
				return;
			}
			// process if in main thread
			PRIVONEX_MLOGRowControl_onTab.Visible = true;
			loaded_ = true;			
			Refresh();			
			if (Focused)
				Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			// checkAllows can turn readOnly_ on, so it runs before readOnly_ is passed to Init.
			checkAllows();

			// The layout file name carries documentControl_.Mode, so each mode keeps its own
			// layout. A backslash is added only when PathLayouts lacks one, so a path of "C:\L" or
			// "C:\L\" with mode M gives
			// "C:\L\PRIVONEX.PRIVONEX_MLOGTabControl_M_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
			? manager_.SessionInfo.PathLayouts  + "PRIVONEX.PRIVONEX_MLOGTabControl_" + documentControl_.Mode + "_.xml"
			: manager_.SessionInfo.PathLayouts + @"\PRIVONEX.PRIVONEX_MLOGTabControl_" + documentControl_.Mode +"_.xml";

			PRIVONEX_MLOGControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
			PRIVONEX_MLOGControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)PRIVONEX_MLOGControl).OnItemSelect+=new ActiveItemHandler(Piece_OnItemSelect);

			// These events are how the collection hands a row to the tab editor; ExternalRowEditor
			// is set true in InitializeComponent.
			this.PRIVONEX_MLOGControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.PRIVONEX_MLOGControl_OnExternalStartAdd);
			this.PRIVONEX_MLOGControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.PRIVONEX_MLOGControl_OnExternalStartEdit);
			this.PRIVONEX_MLOGControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.PRIVONEX_MLOGControl_OnExternalStartView);

			this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			PRIVONEX_MLOGControl.ShowData();
			lock(this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs on the first add, edit or view request: binds the editor to that row and wires its
		/// save, close and language events.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();

			checkAllows();
			PRIVONEX_MLOGRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
			PRIVONEX_MLOGRowControl_onTab.ParentRowCollectionControl = this;
			PRIVONEX_MLOGRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)PRIVONEX_MLOGRowControl_onTab).OnItemSelect+=new ActiveItemHandler(Piece_OnItemSelect);
			PRIVONEX_MLOGRowControl_onTab.OnLanguageChanged+=new GUI.GUIEvents.LanguageChanged(PRIVONEX_MLOGRowControl_onTab_OnLanguageChanged);
			PRIVONEX_MLOGRowControl_onTab.OnClose+=new System.EventHandler(PRIVONEX_MLOGRowControl_onTab_OnClose);
			PRIVONEX_MLOGRowControl_onTab.OnAfterSave+=new GUI.GUIEvents.RowEventHandler(PRIVONEX_MLOGRowControl_onTab_OnAfterSave);
			this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		private void ChangeTabControls(IRow row)
		{
			PRIVONEX_MLOGRowControl_onTab.ChangeRow(row, this.ReadOnly);
			this.tabControlMain.SelectedTab = this.tabPagePRIVONEX_MLOGControl;
		}

		/// <summary>
		/// Rights are looked up once and cached in currentAllows; if editing is not allowed
		/// readOnly_ becomes true, and it is never set back to false here. With no document control
		/// or no entry, it returns false and leaves readOnly_ unchanged.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows==null)
			{
				if (documentControl_!=null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						currentAllows=documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
						{
							readOnly_=!currentAllows.AllowEdit;
						}
					}
				}
			}
			if (currentAllows!=null)
				return true;
			else
				return false;
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Before the children exist this only stores the parameters; FDInitializeComponents
		/// applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
    		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
            PRIVONEX_MLOGControl.Localize(localizeParameters_in);
            resources.ApplyResources(tabPagePRIVONEX_MLOGControl, "tabPagePRIVONEX_MLOGControl");
            PRIVONEX_MLOGRowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// Marks the row as an add, then swaps the collection view for the tab and focuses the row
		/// editor.
		/// </summary>
		private void PRIVONEX_MLOGControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else 
				InitTabControls(e.Row);

			PRIVONEX_MLOGControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_MLOGRowControl_onTab.Focus();
		}

		private void PRIVONEX_MLOGControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else 
				InitTabControls(e.Row);

			PRIVONEX_MLOGControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_MLOGRowControl_onTab.Focus();
		}

		private void PRIVONEX_MLOGControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else 
				InitTabControls(e.Row);

			PRIVONEX_MLOGControl.Visible = false;
			tabControlMain.Visible = true;
			PRIVONEX_MLOGRowControl_onTab.Focus();
		}

		/// <summary>
		/// FinishAdd is used for a row begun by an add; clearing is_new afterwards makes a later
		/// save of the same row report FinishEdit.
		/// </summary>
		private void PRIVONEX_MLOGRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				PRIVONEX_MLOGControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				PRIVONEX_MLOGControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Drops the current row state and brings back the collection view.
		/// </summary>
		private void PRIVONEX_MLOGRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
			PRIVONEX_MLOGControl.Visible = true;
			tabControlMain.Visible = false;
		}
		
		/// <summary>
		/// After loading, leaving the tab page is cancelled while the editor reports it cannot
		/// change row.
		/// </summary>
		private void tabPagePRIVONEX_MLOGControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_)
				return;
			if (!PRIVONEX_MLOGRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Switching to another collection also returns to the collection view, hiding any open row
		/// editor.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			PRIVONEX_MLOGControl.ChangeRowCollection(rowCollection);
			PRIVONEX_MLOGControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			PRIVONEX_MLOGControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void PRIVONEX_MLOGRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                        if (components != null) 
                        {
                            components.Dispose();
                        }
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Both the collection control and the tab control fill the same area; the tab starts
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab_RO));
			this.PRIVONEX_MLOGControl = new PRIVONEX_MLOGControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPagePRIVONEX_MLOGControl = new System.Windows.Forms.TabPage();
			this.tabPagePRIVONEX_MLOGControl.SuspendLayout();
			this.PRIVONEX_MLOGRowControl_onTab = new PRIVONEX_MLOGRowControl_RO(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEX_MLOGControl
			// 
			this.PRIVONEX_MLOGControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEX_MLOGControl.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEX_MLOGControl.Name = "PRIVONEX_MLOGControl";
			this.PRIVONEX_MLOGControl.Visible = true;
			this.PRIVONEX_MLOGControl.Size = new System.Drawing.Size(518, 258);
			this.PRIVONEX_MLOGControl.TabIndex = 0;
			this.PRIVONEX_MLOGControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPagePRIVONEX_MLOGControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPagePRIVONEX_MLOGControl
			// 
			this.tabPagePRIVONEX_MLOGControl.Controls.Add(this.PRIVONEX_MLOGRowControl_onTab);
			this.tabPagePRIVONEX_MLOGControl.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_MLOGControl.Name = "tabPagePRIVONEX_MLOGControl";
			this.tabPagePRIVONEX_MLOGControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_MLOGControl.Size = new System.Drawing.Size(510, 232);
			this.tabPagePRIVONEX_MLOGControl.TabIndex = 0;
			this.tabPagePRIVONEX_MLOGControl.Text = "tabPagePRIVONEX_MLOGControl";
			this.tabPagePRIVONEX_MLOGControl.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_MLOGControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePRIVONEX_MLOGControl_Validating);
			// 
			// PRIVONEX_MLOGRowControl_onTab
			// 
			this.PRIVONEX_MLOGRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEX_MLOGRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.PRIVONEX_MLOGRowControl_onTab.Name = "PRIVONEX_MLOGRowControl_onTab";
			this.PRIVONEX_MLOGRowControl_onTab.ShowClose = true;
			this.PRIVONEX_MLOGRowControl_onTab.ShowSave = true;
			this.PRIVONEX_MLOGRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.PRIVONEX_MLOGRowControl_onTab.TabIndex = 0;
			// 
			// PRIVONEX_MLOGControlTab_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEX_MLOGControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "PRIVONEX_MLOGControlTab_RO";
			this.Size = new System.Drawing.Size(518, 258);
			this.PRIVONEX_MLOGControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPagePRIVONEX_MLOGControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
