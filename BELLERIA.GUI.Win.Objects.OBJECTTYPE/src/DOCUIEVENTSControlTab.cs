/*
 * A WinForms tab control that shows a document's row collection as a list and swaps to a row
 * editor when a row is added, edited or viewed. The list and the tab control holding the editor
 * fill the same area, and only one of them is visible at a time. Loading the list runs either on
 * the calling thread or through a background worker that hands the work back to the UI thread. The
 * editor is built once, on the first add, edit or view, and is reused with a new row on later
 * opens. Localization requested before the child controls exist is stored and applied once they
 * are created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	///  содержит элтемент DOCUIEVENTSControl
	/// </summary>
	public class DOCUIEVENTSControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		#region delegates

		public delegate void OnEndHandler();

		#endregion

		#region Constructor + Destructor

		/// <summary>
		/// Passing a null manager makes the main constructor take the plain InitializeComponent
		/// branch, which only builds the designer layout.
		/// </summary>
		public DOCUIEVENTSControlTab() : this( null, null )
		{
		}

		public DOCUIEVENTSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // With a manager outside design mode, construction goes through
            // FDInitializeComponents, so localization and the language-change relays are also set
            // up.
            if ( !this.DesignMode && GUIObjectManager_ != null )
            	FDInitializeComponents();
            else
                InitializeComponent();
        }
        
	    private void FDInitializeComponents()
	    {
		    // This guard lets InitFDControls and InitTabControls call this on every entry while
		    // the controls are still built only once.
		    if (!components_created)
		    {
				System.Diagnostics.Debug.WriteLine("DOCUIEVENTSControlTab - controls created");
			    InitializeComponent();
			    // Applies localization that doLocalize stored while the child controls did not
			    // exist yet.
			    if (localizeParameters_in != null) laterDoLocalize();
	    	    Localize( new LocalizeParameters(Application.CurrentCulture, false, true, false) );
	    	    // Language changes from the list and from the editor are re-raised as this
	    	    // control's own event.
	    	    DOCUIEVENTSControl.OnLanguageChanged	+= new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
	    	    DOCUIEVENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
		        components_created = true;
		    }
	 	}
	 	
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
        	this.Rise_OnLanguageChanged(sender, e);
        }
		#endregion

        #region Properties
        public bool Loaded
		{
		    get { return loaded_; }
		}
		
        #endregion
        
		#region Methods
		
		public void ShowData()
		{
			ShowData(true);
		}
		
		/// <summary>
		/// When already loaded this only swaps back to the list. Otherwise synchronized loads on
		/// the calling thread; false starts one background worker, and later calls while it exists
		/// do nothing. A failed one is dropped, so the next call loads again.
		/// </summary>
		public void ShowData(bool synchronized)
        {
            // Once loaded, showing the data only hides the editor's tab control and shows the list
            // again; nothing is reloaded.
            if (loaded_)
            {
                this.DOCUIEVENTSControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                    InitFDControls();
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new System.ComponentModel.BackgroundWorker();
                        init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }
       
        /// <summary>
        /// Runs on a worker thread, which does not inherit the UI culture, so the culture is set
        /// here first; once the control has a handle, InitFDControls builds the controls on the UI
        /// thread.
        /// </summary>
        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // Control.Invoke blocks the worker until InitFDControls finishes on the UI thread and
            // rethrows its exception here, so a failed load reaches RunWorkerCompleted as e.Error.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // After a successful run the worker is kept, but by then loaded_ is true, so ShowData
            // no longer reaches the worker branch.
            if (e.Error != null)
            {
                System.Diagnostics.Debug.WriteLine("DOCUIEVENTSControlTab - loading failed: " + e.Error);
                init_worker = null;
            }
        }


        private void OnEnd_Loading()
        {
            // Called from InitFDControls and InitTabControls; the work is marshalled to the UI
            // thread before any control is touched.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[0]);
            }
            else
            {
                // The editor is made visible inside its tab control, which stays hidden until a
                // row is opened; loaded_ also enables the tab page's validation check.
                this.DOCUIEVENTSRowControl_onTab.Visible	= true;
                loaded_ = true;
                this.Refresh();
                // Only a focused control announces itself as the active item.
                if(this.Focused)
                	this.Rise_OnItemSelect(new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this ));
            }
        }
        

        private void InitFDControls()
		{
	        FDInitializeComponents();
			// checkAllows must run before Init, because it can switch readOnly_ to true, and that
			// value is passed to the list.
			checkAllows();
		    // A trailing backslash is added only when missing, so a PathLayouts of "L" gives
		    // "L\OBJECTTYPE.DOCUIEVENTSTabControl_" + Mode + "_.xml", and "L\" gives the same
		    // path.
		    SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\") == true ? manager_.SessionInfo.PathLayouts : manager_.SessionInfo.PathLayouts + '\\') + @"OBJECTTYPE.DOCUIEVENTSTabControl_" + documentControl_.Mode + "_.xml";

            DOCUIEVENTSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(DOCUIEVENTSControlTab));

            DOCUIEVENTSControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			
			DOCUIEVENTSControl.OnItemSelect			+= new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			
            // These handlers supply the external row editor that InitializeComponent enables on
            // the list.
            DOCUIEVENTSControl.OnExternalStartAdd	+= new BELLERIA.GUI.GUIEvents.RowEventHandler(DOCUIEVENTSControl_OnExternalStartAdd);
            DOCUIEVENTSControl.OnExternalStartEdit	+= new BELLERIA.GUI.GUIEvents.RowEventHandler(DOCUIEVENTSControl_OnExternalStartEdit);
            DOCUIEVENTSControl.OnExternalStartView	+= new BELLERIA.GUI.GUIEvents.RowEventHandler(DOCUIEVENTSControl_OnExternalStartView);
			
			Localize( new LocalizeParameters(Thread.CurrentThread.CurrentCulture, true, true, false, false) );
			
            DOCUIEVENTSControl.ShowData();
            // The completion step runs under a lock on this instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

	    /// <summary>
	    /// Runs on the first add, edit or view; later opens go through ChangeTabControls instead.
	    /// </summary>
	    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    	{
        	FDInitializeComponents();
            checkAllows();
            DOCUIEVENTSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(DOCUIEVENTSControlTab));
            DOCUIEVENTSRowControl_onTab.ParentRowCollectionControl = this;
            DOCUIEVENTSRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            DOCUIEVENTSRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            DOCUIEVENTSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(DOCUIEVENTSRowControl_onTab_OnLanguageChanged);
            DOCUIEVENTSRowControl_onTab.OnClose += new EventHandler(DOCUIEVENTSRowControl_onTab_OnClose);
            DOCUIEVENTSRowControl_onTab.OnAfterSave += new RowEventHandler(DOCUIEVENTSRowControl_onTab_OnAfterSave);
            Localize( new LocalizeParameters(Application.CurrentCulture, false, true, false, true) );
            // Makes every later open reuse the editor, so its event handlers are attached only
            // once.
            tabControlsInited_ = true;
            OnEnd_Loading();
    	}

    	private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    	{
    		// Reuses the built editor for the new row with the current read-only state, then
    		// selects the only tab page.
    		DOCUIEVENTSRowControl_onTab.ChangeRow(row, this.ReadOnly);  
            this.tabControlMain.SelectedTab = tabPageDOCUIEVENTSControl;
    	}

        private bool checkAllows()
		{        
            // The access entry is cached after the first successful lookup; with a null
            // documentControl_ or no matching key, it stays null and is looked up again on the
            // next call.
            if (currentAllows == null)
			{
	            if (documentControl_ != null)
				{
			        if(documentControl_.AllowedCollections.ContainsKey(typeName_))
				    {
				        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
				        // The access rules can only make the control read-only; a readOnly_ that
				        // is already true is never cleared here.
				        if (!readOnly_)
				        {
				            readOnly_ = !currentAllows.AllowEdit;
				        }
				    }
				}
	        }
         
            // Reports whether an access entry was found.
            if (currentAllows != null)
                return true;
            else
                return false;
        }
        
       	private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			this.Rise_OnItemSelect(e);
		}
		
		protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The parameters are always stored, so FDInitializeComponents can apply them once the
            // controls exist.
            this.localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }
        
        private void laterDoLocalize()
        {
            // The tab page caption comes from this class's resources; the list and the editor
            // localize themselves from the same parameters.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCUIEVENTSControlTab));
            DOCUIEVENTSControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageDOCUIEVENTSControl, "tabPageDOCUIEVENTSControl");
            DOCUIEVENTSRowControl_onTab.Localize(localizeParameters_in);
        }
        
		#endregion

        #region Event handlers


		private void DOCUIEVENTSControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// Add marks the row as new, so the next save is reported to the list through
			// FinishAdd.
			last_row = e.Row;
			is_new = true;
			is_edit = false;

            if (tabControlsInited_)
			    ChangeTabControls(e.Row);
            else
            	InitTabControls(e.Row);

        	this.DOCUIEVENTSControl.Visible = false;
        	this.tabControlMain.Visible = true;

			DOCUIEVENTSRowControl_onTab.Focus();
		}

        // Изменен 
        private void DOCUIEVENTSControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			// Edit marks the row as existing, so its save is reported through FinishEdit.
			last_row = e.Row;
			is_new = false;
			is_edit = true;

            if (tabControlsInited_)
			    ChangeTabControls(e.Row);
            else
            	InitTabControls(e.Row);

        	this.DOCUIEVENTSControl.Visible = false;
        	this.tabControlMain.Visible = true;

			DOCUIEVENTSRowControl_onTab.Focus();
		}
		
        // На просмотр
        private void DOCUIEVENTSControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			// View sets the same flags as edit, so a save from a viewed row also goes through
			// FinishEdit.
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
			    ChangeTabControls(e.Row);
			else
            	InitTabControls(e.Row);

        	this.DOCUIEVENTSControl.Visible = false;
        	this.tabControlMain.Visible = true;

			DOCUIEVENTSRowControl_onTab.Focus();
		}

        private void DOCUIEVENTSRowControl_onTab_OnAfterSave( object sender, RowEventArgument e)
        {
            // The flags set by the add, edit and view handlers decide whether the list finishes an
            // add or an edit.
            if (is_new)
            {
                DOCUIEVENTSControl.FinishAdd(e.Row, DialogResult.OK);
                // Clearing the flag makes further saves of the same row count as edits rather than
                // a second add.
                is_new = false;
            }
            else
                DOCUIEVENTSControl.FinishEdit(e.Row, DialogResult.OK);
        }// DOCUIEVENTSControl_OnAfterSave
        

        //для DOCUIEVENTSRowControl нажата ооочень много кнопочек cansel, save, save_and_new, save_and_close, close
        private void DOCUIEVENTSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Every editor exit clears the open-row state and brings the list back.
            last_row = null;
            is_new = false;
            is_edit = false;        

            this.DOCUIEVENTSControl.Visible = true;
            this.tabControlMain.Visible = false;
        }


        private void tabPageDOCUIEVENTSControl_Validating(object sender, CancelEventArgs e)
		{
            // Before loading finishes there is no editor state to check.
            if (!loaded_)
                return;

            // Cancelling keeps focus on the tab page while the editor refuses to give up its
            // current row.
            if (!DOCUIEVENTSRowControl_onTab.CanChangeRow())
                e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
		}
		
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            this.DOCUIEVENTSControl.ChangeRowCollection(rowCollection);
            // A new collection always shows the list, closing any open editor view.
            this.DOCUIEVENTSControl.Visible		= true;
        	this.tabControlMain.Visible			= false;
        }

        public override void ChangeRow(IRow row)
        {
            // Changing the row also returns to the list without touching the editor.
            base.ChangeRow(row);
            this.DOCUIEVENTSControl.Visible		= true;
        	this.tabControlMain.Visible			= false;
        }
        
        private void DOCUIEVENTSRowControl_onTab_OnLanguageChanged( object sender, LanguageChangedArgument e )
        {
        	this.Rise_OnLanguageChanged(sender, e);
        }
        
        protected override void Dispose( bool disposing )
		{
		    // Only the components container is disposed here; the child controls are left to the
		    // base Dispose.
		    if (disposing && (components != null))
		    {
		        components.Dispose();
		    }
		    base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

        /// <summary>
        /// The list and the tab control are both docked to fill the same area; the tab control
        /// starts hidden, so the list shows first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCUIEVENTSControlTab));
            this.DOCUIEVENTSControl = new DOCUIEVENTSControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageDOCUIEVENTSControl = new System.Windows.Forms.TabPage();
            this.tabPageDOCUIEVENTSControl.SuspendLayout();
            this.DOCUIEVENTSRowControl_onTab = new DOCUIEVENTSRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            this.DOCUIEVENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DOCUIEVENTSControl.Location = new System.Drawing.Point(0, 0);
            this.DOCUIEVENTSControl.Name = "DOCUIEVENTSControl";
            this.DOCUIEVENTSControl.Visible = true;
            this.DOCUIEVENTSControl.Size = new System.Drawing.Size(518, 258);
            this.DOCUIEVENTSControl.TabIndex = 0;
            this.DOCUIEVENTSControl.ExternalRowEditor = true;
            this.tabControlMain.Controls.Add(this.tabPageDOCUIEVENTSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            this.tabPageDOCUIEVENTSControl.Controls.Add(this.DOCUIEVENTSRowControl_onTab);
            this.tabPageDOCUIEVENTSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageDOCUIEVENTSControl.Name = "tabPageDOCUIEVENTSControl";
            this.tabPageDOCUIEVENTSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDOCUIEVENTSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageDOCUIEVENTSControl.TabIndex = 0;
            this.tabPageDOCUIEVENTSControl.Text = "tabPageDOCUIEVENTSControl";
            this.tabPageDOCUIEVENTSControl.UseVisualStyleBackColor = true;
            this.tabPageDOCUIEVENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageDOCUIEVENTSControl_Validating);
            this.DOCUIEVENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DOCUIEVENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.DOCUIEVENTSRowControl_onTab.Name = "DOCUIEVENTSRowControl_onTab";
            this.DOCUIEVENTSRowControl_onTab.ShowClose = true;
            this.DOCUIEVENTSRowControl_onTab.ShowSave = true;
            this.DOCUIEVENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.DOCUIEVENTSRowControl_onTab.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DOCUIEVENTSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "DOCUIEVENTSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.DOCUIEVENTSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageDOCUIEVENTSControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }


		/// <summary>
		/// Non-null from the start of a background load until that load fails; ShowData(false)
		/// starts no new worker while it is set.
		/// </summary>
		private System.ComponentModel.BackgroundWorker	init_worker		= null;
		/// <summary>
		/// Set by InitTabControls; decides whether an open builds the editor or reuses it.
		/// </summary>
		private bool				tabControlsInited_		= false;
		private BELLERIA.BLL.Document.IRow		last_row 		= null;



		/// <summary>
		/// Set once the child controls exist; doLocalize checks it to decide whether localization
		/// must wait.
		/// </summary>
		private bool	components_created	= false;
        /// <summary>
        /// The last localization request, kept so it can be applied after the controls are built.
        /// </summary>
        private LocalizeParameters  localizeParameters_in = null;
		/// <summary>
		/// Set by OnEnd_Loading; makes ShowData only swap views and enables tab-page validation.
		/// </summary>
		private bool				loaded_				= false;
        /// <summary>
        /// Cached access entry for this collection type, filled by checkAllows.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True between an add and its first save; chooses FinishAdd over FinishEdit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        // двнные элементы
        private System.ComponentModel.IContainer components = null;
        private BELLERIA.GUI.Win.Objects.OBJECTTYPE.DOCUIEVENTSControlOnTab DOCUIEVENTSControl;
		private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageDOCUIEVENTSControl;
        private BELLERIA.GUI.Win.Objects.OBJECTTYPE.DOCUIEVENTSRowControl DOCUIEVENTSRowControl_onTab;
		#endregion
    }
}
