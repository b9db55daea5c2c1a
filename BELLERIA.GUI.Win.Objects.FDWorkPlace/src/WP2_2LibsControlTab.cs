/*
 * A user control that shows a row collection as a list and switches to a tabbed single-row editor
 * when the list asks to add, edit or view a row. Built with a manager, it creates and localizes
 * its child controls once. ShowData then loads the list either on the calling thread or through a
 * BackgroundWorker whose work is sent back to the control's thread with Invoke. The list's start
 * events record the mode, set up the editor on first use and show it. The editor's save and close
 * events finish the add or edit in the list, or return to it. Localization requests are stored and
 * applied once the child controls exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;



using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	/// <summary>
	/// The list and the tab control both dock to fill the same area; every method here that changes
	/// their visibility shows one and hides the other.
	/// </summary>
	public class WP2_2LibsControlTab : RowCollectionControlBase
	{
		public delegate void OnEndHandler();
		/// <summary>
		/// Stays null until the first unsynchronized ShowData, and is reset to null when that load
		/// fails.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;

		private WP2_2LibsControlOnTab WP2_2LibsControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageWP2_2LibsControl;

		private WP2_2LibsRowControl WP2_2LibsRowControl_onTab;

		/// <summary>
		/// Becomes true after InitTabControls has run, so later row requests only call
		/// ChangeTabControls and the editor's handlers are not subscribed again.
		/// </summary>
		private bool tabControlsInited_ = false;

		private BELLERIA.BLL.Document.IRow last_row = null;
        
        /// <summary>
        /// Guards FDInitializeComponents, so child creation, event subscription and the first
        /// localization happen once, whichever caller reaches it first.
        /// </summary>
        private bool components_created = false;

		public WP2_2LibsControlTab():this(null, null)
		{			
		}
		public WP2_2LibsControlTab(IGUIObjectManager guiObjectManager , IDocumentControl documentControl) 
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			if(!DesignMode && GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}
		/// <summary>
		/// Called from the constructor, InitFDControls and InitTabControls; after the first
		/// successful run it does nothing.
		/// </summary>
		private void FDInitializeComponents()
		{
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("WP2_2LibsControlTab - controls created");
                
                // The constructor without a manager has already built them.
                if (WP2_2LibsControl == null) InitializeComponent();

                // Parameters stored by doLocalize before the controls existed are applied here,
                // because doLocalize could not apply them then.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Language changes in either child are raised again from this control through
                // Rise_OnLanguageChanged.
                WP2_2LibsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                WP2_2LibsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                
                components_created = true;
            }			
		}

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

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

		/// <summary>
		/// With synchronized false the call returns at once and loading finishes later on the
		/// control's thread; Loaded tells callers when it is done.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if(loaded_)
			{
				// Once loaded, a repeat call only returns the view to the list and hides any open
				// editor.
				WP2_2LibsControl.Visible =true;
				tabControlMain.Visible = false;

			}
			else if(synchronized)
			{
				// A background load that is still running is waited for rather than run twice.
				if (init_worker == null || !init_worker.IsBusy)
					InitFDControls();
				else
					while (!loaded_ && init_worker.IsBusy)
						Application.DoEvents();
			}
			else
                		{
				// The worker is created once, and again only after a failed load. Repeated
				// unsynchronized calls before loading finishes do not start a second initialisation.
				if (init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// This handler runs on a worker thread, which does not inherit the interface culture.
			// The culture is set first; the controls are initialised on the control's thread
			// through Invoke.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			// Invoke blocks until InitFDControls finishes and rethrows its exceptions here, so a
			// failure reaches RunWorkerCompleted as e.Error.
			if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls));
			else InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed load is reported and the worker released, so a later call can load again.
			if (e.Error != null)
			{
				init_worker = null;
				Application.OnThreadException(e.Error);
			}
		}

		/// <summary>
		/// When called off the control's thread it calls itself again through Invoke, so the
		/// visibility change and loaded_ are set on the control's thread.
		/// </summary>
		private void OnEnd_Loading()
		{
			if(InvokeRequired)
			{
				OnEndHandler endDelegate=new OnEndHandler(OnEnd_Loading);
				Invoke(endDelegate, new object[0]);
			}
			else
			{
				WP2_2LibsRowControl_onTab.Visible =true;

				loaded_ = true;
				Refresh();
			
				// This control announces itself as the active item only if it has focus when
				// loading ends.
				if(Focused)Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// The order matters: permissions are checked before Init so that Init receives readOnly_
		/// as narrowed by AllowEdit, and handlers are attached before ShowData so that list events
		/// raised while showing are not lost.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();

            checkAllows();

			// The separator is added only when it is missing. With PathLayouts "Layouts\" the name
			// is appended directly; with "Layouts" a backslash is added first. Both give one
			// separator, with the document mode between underscores in the file name.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?
				manager_.SessionInfo.PathLayouts+"FDWorkPlace.WP2_2LibsTabControl_"+documentControl_.Mode+"_.xml":
				manager_.SessionInfo.PathLayouts+"\\FDWorkPlace.WP2_2LibsTabControl_"+documentControl_.Mode+"_.xml";

			WP2_2LibsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2LibsControlTab));

			WP2_2LibsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			WP2_2LibsControl.OnItemSelect +=new ActiveItemHandler(Piece_OnItemSelect);
			
			WP2_2LibsControl.OnExternalStartAdd += new RowEventHandler(WP2_2LibsControl_OnExternalStartAdd);
			WP2_2LibsControl.OnExternalStartEdit += new RowEventHandler(WP2_2LibsControl_OnExternalStartEdit);
			WP2_2LibsControl.OnExternalStartView +=new RowEventHandler(WP2_2LibsControl_OnExternalStartView);
			
			(this as IControlLocalizable)
				.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
			WP2_2LibsControl.ShowData();

			lock(this)
			{
				OnEnd_Loading();
			}
		}

        private bool is_new = false;
        private bool is_edit = false;

		/// <summary>
		/// Sets up the row editor for the first requested row. It also calls OnEnd_Loading, so
		/// opening the editor marks the control as loaded.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();

            checkAllows();

			WP2_2LibsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2LibsControlTab));
			// The editor gets this control as its parent collection control before Init runs.
			WP2_2LibsRowControl_onTab.ParentRowCollectionControl =this; 

			WP2_2LibsRowControl_onTab.Init(guiManager_,row, rowCollection_, documentControl_, readOnly_);
			WP2_2LibsRowControl_onTab.OnItemSelect +=new ActiveItemHandler(Piece_OnItemSelect);

            WP2_2LibsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(WP2_2LibsRowControl_onTab_OnLanguageChanged);

			WP2_2LibsRowControl_onTab.OnClose += new EventHandler(WP2_2LibsRowControl_onTab_OnClose);
			WP2_2LibsRowControl_onTab.OnAfterSave += new RowEventHandler(WP2_2LibsRowControl_onTab_OnAfterSave);

			(this as IControlLocalizable)
				.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
			
			tabControlsInited_ = true;

			OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the editor that is already set up, passing the current ReadOnly state and
		/// bringing its page to the front.
		/// </summary>
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			WP2_2LibsRowControl_onTab.ChangeRow(row, ReadOnly);

			tabControlMain.SelectedTab = tabPageWP2_2LibsControl;
		}

        private BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// The rights entry is looked up once and cached. While no entry exists for the
        /// collection's type name, currentAllows stays null and each call looks again. Rights can
        /// only narrow readOnly_: with readOnly_ false and AllowEdit false it becomes true, while a
        /// true readOnly_ is never cleared. The result tells whether an entry was found; it is
        /// false when documentControl_ is null.
        /// </summary>
        private bool checkAllows()
        {            
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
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
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// is_new marks the session as an add, so the editor's first save is finished with
		/// FinishAdd.
		/// </summary>
		private void WP2_2LibsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;

            is_new = true;
            is_edit = false;

			if(tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			
			WP2_2LibsControl.Visible = false;
			tabControlMain.Visible = true;
			WP2_2LibsRowControl_onTab.Focus();
		}

		private void WP2_2LibsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
            {
                ChangeTabControls(e.Row);
            }
			else InitTabControls(e.Row);
			
			WP2_2LibsControl.Visible = false;
			tabControlMain.Visible = true;
			WP2_2LibsRowControl_onTab.Focus();
		}

		/// <summary>
		/// View sets the same flags as Edit, so a save made from this view is finished with
		/// FinishEdit.
		/// </summary>
		private void WP2_2LibsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;

            is_new = false;
            is_edit = true;

			if(tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			
			WP2_2LibsControl.Visible = false;
			tabControlMain.Visible = true;
			WP2_2LibsRowControl_onTab.Focus();
		}

		/// <summary>
		/// The editor stays open after saving. is_new is cleared after the first save, so later
		/// saves of the same row are finished as edits.
		/// </summary>
		private void WP2_2LibsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				WP2_2LibsControl.FinishAdd(e.Row, DialogResult.OK);

                is_new = false;
			}
			else WP2_2LibsControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Closing the editor clears the session state and shows the list again.
		/// </summary>
		private void WP2_2LibsRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
            is_new = false;
            is_edit = false;

			WP2_2LibsControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Before loading completes nothing is checked. After that, leaving the page is cancelled
		/// while the editor reports that its row cannot be changed.
		/// </summary>
		private void tabPageWP2_2LibsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_) return;

			if (!WP2_2LibsRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
		
		}

		private IContainer components = null;
		#region Component Designer generated code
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2LibsControlTab));
			this.WP2_2LibsControl = new WP2_2LibsControlOnTab(GUIObjectManager, DocumentControl );
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageWP2_2LibsControl = new System.Windows.Forms.TabPage();
			this.tabPageWP2_2LibsControl.SuspendLayout();
			this.WP2_2LibsRowControl_onTab = new WP2_2LibsRowControl(GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// WP2_2LibsControl
			// 
			this.WP2_2LibsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_2LibsControl.Location = new System.Drawing.Point(0, 0);
			this.WP2_2LibsControl.Name = "WP2_2LibsControl";
			this.WP2_2LibsControl.Visible = true;
			this.WP2_2LibsControl.Size = new System.Drawing.Size(518, 258);
			this.WP2_2LibsControl.TabIndex = 0;
			this.WP2_2LibsControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageWP2_2LibsControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageWP2_2LibsControl
			// 
			this.tabPageWP2_2LibsControl.Controls.Add(this.WP2_2LibsRowControl_onTab);
            this.tabPageWP2_2LibsControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageWP2_2LibsControl.Name = "tabPageWP2_2LibsControl";
			this.tabPageWP2_2LibsControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWP2_2LibsControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageWP2_2LibsControl.TabIndex = 0;
			this.tabPageWP2_2LibsControl.Text = "tabPageWP2_2LibsControl";
			this.tabPageWP2_2LibsControl.UseVisualStyleBackColor = true;
			this.tabPageWP2_2LibsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWP2_2LibsControl_Validating);
			// 
			// WP2_2LibsRowControl_onTab
			// 
			this.WP2_2LibsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WP2_2LibsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.WP2_2LibsRowControl_onTab.Name = "WP2_2LibsRowControl_onTab";
			this.WP2_2LibsRowControl_onTab.ShowClose = true;
			this.WP2_2LibsRowControl_onTab.ShowSave = true;
			this.WP2_2LibsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.WP2_2LibsRowControl_onTab.TabIndex = 0;
			// 
			// WP2_2LibsControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.WP2_2LibsControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "WP2_2LibsControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.WP2_2LibsControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageWP2_2LibsControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The new collection goes to the base class and the list, and the view returns to the
		/// list. The editor keeps its current row until the next start event.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection (rowCollection);
			WP2_2LibsControl.ChangeRowCollection (rowCollection);

			WP2_2LibsControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Only the base class receives the row. The list and the editor are not told of it, and
		/// the view returns to the list.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);

			WP2_2LibsControl.Visible = true;
			tabControlMain.Visible = false;
		}

        private void WP2_2LibsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// The parameters are stored so that FDInitializeComponents can apply them later if the
        /// child controls are not created yet.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// It relies on localizeParameters_in being set; both callers ensure this before calling.
        /// The page caption is reloaded from this control's own resources.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2LibsControlTab));

            WP2_2LibsControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageWP2_2LibsControl, "tabPageWP2_2LibsControl");
            WP2_2LibsRowControl_onTab.Localize(localizeParameters_in);
        }
	}		
}
