/*
 * Hosts two views of mail-attachment rows in the same docked area: a list control and a tab page
 * holding a single-row editor, and only one of them is visible at a time. The constructor builds
 * the child controls when a GUI-object manager is supplied. ShowData then loads the list, either
 * on the calling thread or on a BackgroundWorker, and ends in OnEnd_Loading, which runs on the UI
 * thread and sets loaded_. When the list raises external add, edit or view events, the editor is
 * set up once or retargeted to the row, and the list is swapped for the tab control. Closing the
 * editor swaps them back, and saves are reported to the list through FinishAdd or FinishEdit,
 * chosen by is_new.
 */
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using System;
using System.Windows.Forms;
using BELLERIA.Resources;
using System.ComponentModel;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
    /// <summary>
    /// Summary description for STDMail_AttachControlTab.
    /// </summary>
	public class STDMail_AttachControlTab : RowCollectionControlBase
	{		
		/// <summary>
		/// The list view is built with ExternalRowEditor set to true, and its OnExternalStart*
		/// events are what switch this control over to the row editor.
		/// </summary>
		private STDMail_AttachControlOnTab STDMail_AttachControl;		
		/// <summary>
		/// Hidden at creation; every handler that shows it hides the list and the reverse, so the
		/// two never show together.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDMail_AttachControl;
        private STDMail_AttachRowControl STDMail_AttachRowControl_onTab;

        #region Component Designer generated code         
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Passing nulls leaves GUIObjectManager_ null, so the other constructor takes the plain
		/// InitializeComponent branch with no localization or event wiring.
		/// </summary>
		public STDMail_AttachControlTab() : this(null, null)
        {             
        }
        #endregion

        /// <summary>
        /// Created on the first asynchronous ShowData and never reset, so repeated asynchronous
        /// calls start no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        public delegate void OnEndHandler();
		/// <summary>
		/// Set once InitTabControls has run; from then on, start requests only retarget the
		/// existing editor through ChangeTabControls.
		/// </summary>
		private bool tabControlsInited_ = false;
		private BELLERIA.BLL.Document.IRow last_row=null;

		/// <summary>
		/// Guards FDInitializeComponents so child controls and their language handlers are created
		/// and wired only once.
		/// </summary>
		private bool components_created=false;
		/// <summary>
		/// Holds the parameters of the last doLocalize call so they can be applied when the child
		/// controls are created later.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// Cached rights for typeName_; once found, checkAllows no longer consults
		/// documentControl_.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;

		/// <param name="guiObjectManager">Gui-object manager</param>
		public STDMail_AttachControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
			this.GUIObjectManager_ = guiObjectManager;
			this.documentControl_ = documentControl;
			
			// Without a manager, or in design mode, only the designer layout is built.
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
				System.Diagnostics.Debug.WriteLine("STDMail_AttachControlTab - controls created");
                InitializeComponent();

				// Applies any localization that was requested before the controls existed, then
				// localizes again with the application's current culture.
				if(localizeParameters_in != null) laterDoLocalize();                
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				
				STDMail_AttachControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				STDMail_AttachRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				
				components_created=true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

        private bool loaded_ = false;
        public bool Loaded { get { return loaded_; } }

        public void ShowData()
        {
			ShowData(true);
        }

        /// <summary>
        /// Once loaded, the call only brings the list back into view. Otherwise it loads
        /// synchronously, or starts a single background load.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                STDMail_AttachControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }
            else
            {

                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread gets the interface culture before loading, so culture-dependent
            // work during InitFDControls follows it rather than the thread's default.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // Re-enters itself through a synchronous Invoke when called off the UI thread, so
            // loaded_ and visibility change on the thread that owns the control.
            if (this.InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[0]);
                return;
            }

            STDMail_AttachRowControl_onTab.Visible = true;
            loaded_ = true;
            this.Refresh();

            // The item-select event is raised only when this control holds focus.
            if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            // The path separator is added only when PathLayouts lacks a trailing backslash. For
            // example, PathLayouts "L" and Mode M give
            // "L\STDMail.STDMail_AttachTabControl_M_.xml", and "L\" gives the same result.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDMail.STDMail_AttachTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\STDMail.STDMail_AttachTabControl_" + documentControl_.Mode + "_.xml";

            STDMail_AttachControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_AttachControlTab));
        	// readOnly_ has already passed through checkAllows, so a missing edit right makes the
        	// list read-only here.
        	STDMail_AttachControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            
            ((IActiveItem)STDMail_AttachControl).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            STDMail_AttachControl.OnExternalStartAdd += new RowEventHandler(STDMail_AttachControl_OnExternalStartAdd);
            STDMail_AttachControl.OnExternalStartEdit += new RowEventHandler(STDMail_AttachControl_OnExternalStartEdit);
            STDMail_AttachControl.OnExternalStartView += new RowEventHandler(STDMail_AttachControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
        	
            STDMail_AttachControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

		/// <summary>
		/// Runs on the first add, edit or view request. The editor's handlers are wired only here,
		/// and the method ends in OnEnd_Loading, which also sets loaded_.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{			
			FDInitializeComponents();
			
			checkAllows();
											   
			STDMail_AttachRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_AttachControlTab));
            STDMail_AttachRowControl_onTab.ParentRowCollectionControl = this;
            STDMail_AttachRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

			((IActiveItem)STDMail_AttachRowControl_onTab).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            STDMail_AttachRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDMail_AttachRowControl_onTab_OnLanguageChanged);
            STDMail_AttachRowControl_onTab.OnClose += new EventHandler(STDMail_AttachRowControl_onTab_OnClose);
            STDMail_AttachRowControl_onTab.OnAfterSave += new RowEventHandler(STDMail_AttachRowControl_onTab_OnAfterSave);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
			
			tabControlsInited_=true;
		 	OnEnd_Loading();			
		}
		
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{										            
            // Reuses the editor already wired, handing it the new row and the current ReadOnly
            // value.
            STDMail_AttachRowControl_onTab.ChangeRow(row, ReadOnly);

			tabControlMain.SelectedTab = this.tabPageSTDMail_AttachControl;
        }


        #region ============ Access rights ============

        /// <summary>
        /// Returns true when rights for typeName_ exist. It can only make the control read-only,
        /// never writable: with readOnly_ false and AllowEdit false, readOnly_ becomes true. With
        /// no documentControl_ or no entry, it returns false, leaves readOnly_ as it was, and
        /// retries on the next call.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
			{
                if (documentControl_ != null)
				{
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
                        currentAllows = documentControl_.AllowedCollections[typeName_];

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

        #endregion

        #region ============ Events/Eventhandlers ============
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{			
			Rise_OnItemSelect(e);
		}
				
		/// <summary>
		/// Before the controls exist, the parameters are only stored; FDInitializeComponents
		/// applies them after creation.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{			
			localizeParameters_in=localizeParameters;
			if(components_created) laterDoLocalize();
		}
		
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_AttachControlTab));
			
			STDMail_AttachControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageSTDMail_AttachControl, "tabPageSTDMail_AttachControl");
			STDMail_AttachRowControl_onTab.Localize(localizeParameters_in);			
		}

        private bool is_new = false;
        private bool is_edit = false;

		/// <summary>
		/// is_new makes a later save report through FinishAdd instead of FinishEdit.
		/// </summary>
		private void STDMail_AttachControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			
			if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);
			
            STDMail_AttachControl.Visible = false;
            tabControlMain.Visible = true;
            STDMail_AttachRowControl_onTab.Focus();
        }

        private void STDMail_AttachControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
			is_new = false;
			is_edit = true;
			
			if (tabControlsInited_) ChangeTabControls(e.Row);			
            else InitTabControls(e.Row);
			
            STDMail_AttachControl.Visible = false;
            tabControlMain.Visible = true;
            STDMail_AttachRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save made from a view session is reported through
        /// FinishEdit. ReadOnly is not changed here.
        /// </summary>
        private void STDMail_AttachControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            STDMail_AttachControl.Visible = false;
            tabControlMain.Visible = true;
            STDMail_AttachRowControl_onTab.Focus();
        }

        /// <summary>
        /// is_new is cleared after the first save, so further saves of the same row in the
        /// still-open editor go to FinishEdit.
        /// </summary>
        private void STDMail_AttachRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                STDMail_AttachControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else STDMail_AttachControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the editing state and returns to the list. The editor itself keeps its last row
        /// until the next request.
        /// </summary>
        private void STDMail_AttachRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
			is_new = false;
			is_edit = false;
			
            STDMail_AttachControl.Visible = true;
            tabControlMain.Visible = false;
        }

		/// <summary>
		/// Changing away from the page is blocked while the editor refuses to give up its row;
		/// before loading completes the check is skipped.
		/// </summary>
		private void tabPageSTDMail_AttachControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (!loaded_) return;
			
			if (!STDMail_AttachRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

        private void tabControlMain_Click(object sender, System.EventArgs e)
        {
        }
        
		/// <summary>
		/// A new collection always brings back the list view, even if the editor was open.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
            
			STDMail_AttachControl.ChangeRowCollection(rowCollection);
            STDMail_AttachControl.Visible = true;
            tabControlMain.Visible = false;
		}


        /// <summary>
        /// Like ChangeRowCollection, this shows the list; the editor's row is left untouched.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);

            STDMail_AttachControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void STDMail_AttachRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion
		
        #region Component Designer generated code

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The child controls are built from GUIObjectManager and DocumentControl, so the
		/// constructor assigns those before calling this. The list and the tab control both fill
		/// the same area, and visibility alone decides which is shown.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_AttachControlTab));
			this.STDMail_AttachControl = new BELLERIA.GUI.Win.Objects.STDMail.STDMail_AttachControlOnTab(GUIObjectManager, DocumentControl);			
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageSTDMail_AttachControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDMail_AttachControl.SuspendLayout();
			this.STDMail_AttachRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDMail.STDMail_AttachRowControl(GUIObjectManager);			
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();             
            // 
			// _STDMail_AttachControl
			//  
			this.STDMail_AttachControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDMail_AttachControl.Location = new System.Drawing.Point(0, 0);
            this.STDMail_AttachControl.Name = "STDMail_AttachControl";
            this.STDMail_AttachControl.Visible = true;
            this.STDMail_AttachControl.Size = new System.Drawing.Size(518, 258);
            this.STDMail_AttachControl.TabIndex = 0;
            this.STDMail_AttachControl.ExternalRowEditor = true;
            //                        
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDMail_AttachControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDMail_AttachControl
            // 
            this.tabPageSTDMail_AttachControl.Controls.Add(this.STDMail_AttachRowControl_onTab);
            this.tabPageSTDMail_AttachControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDMail_AttachControl.Name = "tabPageSTDMail_AttachControl";
            this.tabPageSTDMail_AttachControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDMail_AttachControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDMail_AttachControl.TabIndex = 0;
            this.tabPageSTDMail_AttachControl.Text = "tabPageSTDMail_AttachControl";
            this.tabPageSTDMail_AttachControl.UseVisualStyleBackColor = true;
            this.tabPageSTDMail_AttachControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDMail_AttachControl_Validating);
            //
			// _STDMail_AttachRowControl
			//  
			this.STDMail_AttachRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDMail_AttachRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDMail_AttachRowControl_onTab.Name = "STDMail_AttachRowControl_onTab";
            this.STDMail_AttachRowControl_onTab.ShowClose = true;
            this.STDMail_AttachRowControl_onTab.ShowSave = true;
            this.STDMail_AttachRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDMail_AttachRowControl_onTab.TabIndex = 0;
            //
			// STDMail_AttachControlTab
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDMail_AttachControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDMail_AttachControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDMail_AttachControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDMail_AttachControl.ResumeLayout(false);
            this.ResumeLayout(false);            
        }
		#endregion		
	}   
}
