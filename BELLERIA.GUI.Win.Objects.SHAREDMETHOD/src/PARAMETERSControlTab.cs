/*
 * Shows a PARAMETERS row collection as a list and, when the list asks for an external editor,
 * hides it and shows a tab page holding a single-row editor over the same area. The child controls
 * are built once by FDInitializeComponents. ShowData then loads the list either on the calling
 * thread or through a BackgroundWorker that hands the work back to the UI thread. The row editor
 * is initialised on the first add, edit or view request and reused for later rows. The is_new and
 * is_edit flags carry each editing session from its start to the save and close handlers.
 * Localization requested before the controls exist is stored and applied once they are built.
 */
#define DEBUG
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
	// ===================================================================
	// === PARAMETERSControlTab - class 
	// ===================================================================
    public class PARAMETERSControlTab : RowCollectionControlBase
	{
 		/// <summary>
 		/// The list view of the collection; it raises the external add, edit and view events that
 		/// open the editor tab.
 		/// </summary>
 		private PARAMETERSControlOnTab PARAMETERSControl; 
#region Window Form section
        public delegate void OnEndHandler();
        private System.ComponentModel.BackgroundWorker init_worker = null;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out both views in the same 518×258 area: the list fills it and is visible, while
        /// the tab control, whose single page holds the row editor, is docked over it but hidden.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlTab));
            this.PARAMETERSControl = new PARAMETERSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePARAMETERSControl = new System.Windows.Forms.TabPage();
            this.tabPagePARAMETERSControl.SuspendLayout();
            this.PARAMETERSRowControl_onTab = new PARAMETERSRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            //
            // PARAMETERSControl
            //
            this.PARAMETERSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PARAMETERSControl.Location = new System.Drawing.Point(0, 0);
 			this.PARAMETERSControl.Name = "PARAMETERSControl";
            this.PARAMETERSControl.Visible = true;
 			this.PARAMETERSControl.Size = new System.Drawing.Size(518, 258);
 			this.PARAMETERSControl.TabIndex = 0;
			this.PARAMETERSControl.ExternalRowEditor = true;
            //
            // tabControlMain
            //
            this.tabControlMain.Controls.Add(this.tabPagePARAMETERSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPagePARAMETERSControl
            // 
            this.tabPagePARAMETERSControl.Controls.Add(this.PARAMETERSRowControl_onTab);
            this.tabPagePARAMETERSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPagePARAMETERSControl.Name = "tabPagePARAMETERSControl";
            this.tabPagePARAMETERSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePARAMETERSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPagePARAMETERSControl.TabIndex = 0;
            this.tabPagePARAMETERSControl.Text = "tabPagePARAMETERSControl";
            this.tabPagePARAMETERSControl.UseVisualStyleBackColor = true;
            this.tabPagePARAMETERSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePARAMETERSControl_Validating);
            // 
            // PARAMETERSRowControl_onTab
            // 
            this.PARAMETERSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PARAMETERSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PARAMETERSRowControl_onTab.Name = "PARAMETERSRowControl_onTab";
            this.PARAMETERSRowControl_onTab.ShowClose = true;
            this.PARAMETERSRowControl_onTab.ShowSave = true;
            this.PARAMETERSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PARAMETERSRowControl_onTab.TabIndex = 0;
            // 
            // PARAMETERSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PARAMETERSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "PARAMETERSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.PARAMETERSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePARAMETERSControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
#endregion Window Form section        
        /// <summary>
        /// Set once the row editor has been initialised; after that, new requests only switch its
        /// row.
        /// </summary>
        private bool tabControlsInited_ = false;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPagePARAMETERSControl;
        private PARAMETERSRowControl PARAMETERSRowControl_onTab;    
        /// <summary>
        /// The row the current editing session started with; cleared when the editor closes.
        /// </summary>
        private BELLERIA.BLL.Document.IRow last_row = null;
        /// <summary>
        /// Passing nulls sends construction down the plain InitializeComponent path below.
        /// </summary>
        public PARAMETERSControlTab() : this(null, null){}

        /// <summary>
        /// Guards FDInitializeComponents so the controls are created and subscribed only once.
        /// </summary>
        bool components_created = false;
        /// <summary>
        /// The latest localization request, kept so it can be applied after the controls exist.
        /// </summary>
        BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;
        public PARAMETERSControlTab(BELLERIA.GUI.Win.IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl; 

            // In the designer, or without a manager, only the layout is built and
            // components_created stays false.
            if (!this.DesignMode && this.GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        void FDInitializeComponents()
        { 
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("PARAMETERSControlTab - controls created");
                this.InitializeComponent();
                // Applies any localization that arrived through doLocalize before the controls
                // existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();
                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Language changes in either child are passed on as this control's own event.
                PARAMETERSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                PARAMETERSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);            
                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Becomes true at the end of loading; after that, ShowData only brings the list back to
        /// the front.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded { get { return loaded_; } }
        public void ShowData() { ShowData(true); }
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                this.PARAMETERSControl.Visible = true;
                this.tabControlMain.Visible = false;
            }
            else if (synchronized)
            {            
                 // Synchronous path: the list is loaded on the calling thread.
                 InitFDControls();
            }
            else
            {
                // The worker is created only once, so a second asynchronous call during loading
                // does not start another load.
                if (this.init_worker == null)
                {
                    this.init_worker = new System.ComponentModel.BackgroundWorker();
                    this.init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    this.init_worker.RunWorkerAsync();
                }
            }
        }

        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // A worker thread does not take the UI culture, so it is set to the interface culture
            // here; the build itself touches the controls and is handed to the UI thread.
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            // Invoke waits until InitFDControls has run on the UI thread, so the worker finishes
            // only after loading completes.
            this.Invoke(new OnEndHandler(InitFDControls));
        }
        /// <summary>
        /// The access rights found for this collection in the document control, cached after the
        /// first successful lookup.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        private void OnEnd_Loading()
        {
            // When called off the UI thread, this re-enters itself through Invoke so that the
            // visibility and flag changes happen on the UI thread.
            if (this.InvokeRequired)
            {
                OnEndHandler dlgtOnEnd = new OnEndHandler(OnEnd_Loading);
                object[] pList = { };
                this.Invoke(dlgtOnEnd, pList);
                return;
            }
            else
            {
                this.PARAMETERSRowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                // The item-select notice is raised only if this control has focus.
                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        /// <summary>
        /// Tracks whether the open editor session is an add (is_new) or an edit or view (is_edit);
        /// the save handler picks FinishAdd or FinishEdit from is_new.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;

        private void InitFDControls()
        {
            this.FDInitializeComponents();
            // Access rights are checked before Init so that the readOnly_ value passed to the list
            // already reflects the edit permission.
            checkAllows();
            // For example, PathLayouts "L" and Mode "M" give
            // "L\SHAREDMETHOD.PARAMETERSTabControl_M_.xml"; a path already ending in a backslash
            // gets no second separator.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "SHAREDMETHOD.PARAMETERSTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\SHAREDMETHOD.PARAMETERSTabControl_" + documentControl_.Mode + "_.xml";

            PARAMETERSControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlTab));
 			PARAMETERSControl.Init(this.guiManager_, this.rowCollection_, documentControl_, readOnly_, true);       
             PARAMETERSControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
             PARAMETERSControl.OnExternalStartAdd += new RowEventHandler(PARAMETERSControl_OnExternalStartAdd);
            PARAMETERSControl.OnExternalStartEdit += new RowEventHandler(PARAMETERSControl_OnExternalStartEdit);
            PARAMETERSControl.OnExternalStartView += new RowEventHandler(PARAMETERSControl_OnExternalStartView);

            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // The data is shown only after initialisation, event wiring and localization.
            PARAMETERSControl.ShowData();  
         
            lock (this)
            {
             // Runs last, so loaded_ turns true only after the list has its data.
             OnEnd_Loading();
            }
        }  
 		
        /// <summary>
        /// Runs on the first add, edit or view request only, because it sets tabControlsInited_ and
        /// the later requests go to ChangeTabControls.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            this.FDInitializeComponents();

            checkAllows();


            this.PARAMETERSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlTab));
            // The parent link is set before Init, and checkAllows has already run, so the editor
            // starts with the final read-only state.
            this.PARAMETERSRowControl_onTab.ParentRowCollectionControl = this;
            this.PARAMETERSRowControl_onTab.Init(this.guiManager_, row, rowCollection_, documentControl_, readOnly_);  
            this.PARAMETERSRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            this.PARAMETERSRowControl_onTab.OnLanguageChanged += new LanguageChanged(PARAMETERSRowControl_onTab_OnLanguageChanged);
            this.PARAMETERSRowControl_onTab.OnClose += new EventHandler(PARAMETERSRowControl_onTab_OnClose);
            this.PARAMETERSRowControl_onTab.OnAfterSave += new RowEventHandler(PARAMETERSRowControl_onTab_OnAfterSave);
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true)); 

            tabControlsInited_ = true;

            // Makes the row editor visible and marks the control loaded.
            OnEnd_Loading();
        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            // Reuses the editor built by InitTabControls and brings its only page to the front.
            this.PARAMETERSRowControl_onTab.ChangeRow(row, this.ReadOnly);
            this.tabControlMain.SelectedTab = this.tabPagePARAMETERSControl;
        }

        /// <summary>
        /// Looks up the rights once and caches them; while none are found, later calls try again.
        /// It can only make readOnly_ true, never false, and returns whether rights were found.
        /// </summary>
        private bool checkAllows()
        { 
			if (currentAllows == null)
			{
				if (this.documentControl_ != null)
				{
					if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						currentAllows = this.documentControl_.AllowedCollections[rowCollection_.TypeName];
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;					
						}
					}
				}
			}
                
			if (currentAllows != null) return true; else return false;
        }        
   
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the request and applies it now only if the controls exist; otherwise
        /// FDInitializeComponents applies it after creating them.
        /// </summary>
        protected override 	void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }
        /// <summary>
        /// Sets the tab page text from this control's resources and passes the same parameters to
        /// both child controls.
        /// </summary>
        void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARAMETERSControlTab));
            PARAMETERSControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPagePARAMETERSControl, "tabPagePARAMETERSControl");
            this.PARAMETERSRowControl_onTab.Localize(localizeParameters_in);
        }
 
        #region Event Handlers
        private void PARAMETERSControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Each start request records the row, sets the session flags, prepares the editor,
            // then swaps the list for the editor tab and focuses it.
            this.last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.PARAMETERSControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.PARAMETERSRowControl_onTab.Focus();
        }

        private void PARAMETERSControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.PARAMETERSControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.PARAMETERSRowControl_onTab.Focus();
        }

        private void PARAMETERSControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            this.last_row = e.Row;
            is_new = false;
            // A view request sets the same flags as an edit, so a save from it goes to FinishEdit.
            is_edit = true;
            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
            this.PARAMETERSControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.PARAMETERSRowControl_onTab.Focus();
        }

        private void PARAMETERSRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // The first save of an added row finishes the add and clears is_new, so any later save
            // in the same session is reported as an edit.
            if (is_new)
            {
                PARAMETERSControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                PARAMETERSControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void PARAMETERSRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Closing ends the session and brings the list back to the front.
            this.last_row = null;
            is_new = false;
            is_edit = false;
            PARAMETERSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPagePARAMETERSControl_Validating(object sender, CancelEventArgs e)
        {
            // Before loading finishes, leaving the page is never blocked; afterwards, it is
            // cancelled whenever the editor refuses to change rows.
            if(!loaded_) return;
            if (!PARAMETERSRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Shows or hides a column of the parameter list (a field of PARAMETERS).
        /// </summary>
        public void ShowInListControl(string name, bool show)
        {
            // Only hiding has an effect: false adds the name to the list's hidden fields for
            // PARAMETERS, and true leaves the list unchanged.
            if (!show) PARAMETERSControl.AddHiddenField("PARAMETERS", name);
        }

        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // The base class takes the new collection first, then the list is pointed at it and
            // brought back to the front.
            base.ChangeRowCollection(rowCollection);
            this.PARAMETERSControl.ChangeRowCollection(rowCollection);
            this.PARAMETERSControl.Visible = true;
            this.tabControlMain.Visible = false;
        }
 
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // After the base handles the row, the list view is shown and the editor tab is hidden.
            base.ChangeRow(row);
            this.PARAMETERSControl.Visible = true;
            this.tabControlMain.Visible = false;
		}

        private void PARAMETERSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            // Forwards the editor's language change as this control's own event.
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
