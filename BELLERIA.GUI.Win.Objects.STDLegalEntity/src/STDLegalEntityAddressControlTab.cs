/*
 * A WinForms user control that shows a collection of legal-entity address rows as a list, and
 * swaps that list for a tab page holding a single-row editor when the list asks to add, edit or
 * view a row. Child controls are built once by FDInitializeComponents, then ShowData fills the
 * list either on the calling thread or through a BackgroundWorker that marshals back to the UI
 * thread with Invoke. The row editor is initialized on the first add, edit or view and reused
 * afterwards through ChangeRow. A save in the editor completes the list's pending add or edit, and
 * closing it shows the list again. Localization requested before the child controls exist is
 * stored and replayed once they are created.
 */
using System;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Diagnostics;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
	public class STDLegalEntityAddressControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created at most once, so repeated asynchronous ShowData calls while loading do not start
		/// a second worker.
		/// </summary>
		private BackgroundWorker init_worker = null;
		private STDLegalEntityAddressControlOnTab STDLegalEntityAddressControl;
        private TabControl tabControlMain;
        private TabPage tabPageSTDLegalEntityAddressControl;
        private STDLegalEntityAddressRowControl STDLegalEntityAddressRowControl_onTab;
        /// <summary>
        /// Set after the first InitTabControls; later row switches go through ChangeTabControls so
        /// the editor's events are not subscribed a second time.
        /// </summary>
        private bool tabControlsInited_ = false;

		/// <summary>
		/// Set by the add, edit and view handlers and cleared when the editor closes.
		/// </summary>
		private IRow last_row = null;

	
		/// <summary>
		/// Guards FDInitializeComponents so InitializeComponent and the language subscriptions run
		/// only once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Last parameters given to doLocalize, kept so they can be applied once the child controls
		/// exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in=null;
		private bool loaded_=false;

        /// <summary>
        /// Permissions for this collection, cached after the first successful lookup in
        /// checkAllows.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Passing nulls sends construction down the plain InitializeComponent path used by the
		/// designer.
		/// </summary>
		public STDLegalEntityAddressControlTab(): this(null,null)
		{
		}

        public STDLegalEntityAddressControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
			
			// In design mode or without a manager, InitializeComponent runs directly and
			// components_created stays false.
			if(!DesignMode && GUIObjectManager_!=null)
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
				Debug.WriteLine("STDLegalEntityAddressControlTab - controls created");
				InitializeComponent();
				// Replays a localization request that arrived through doLocalize before the
				// controls were created.
				if(localizeParameters_in!=null)
					laterDoLocalize();
				Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));
				STDLegalEntityAddressControl.OnLanguageChanged    += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
				STDLegalEntityAddressRowControl_onTab.OnLanguageChanged   += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);

				components_created=true;
			}
		}
		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}
		public  void ShowData()
		{
			ShowData(true); 
		}

        /// <summary>
        /// Once loaded, only switches back to the list view; otherwise synchronized loads on the
        /// calling thread and unsynchronized loads on a background worker.
        /// </summary>
        public  void ShowData(bool synchronized)
        {
			if(loaded_)
			{
				STDLegalEntityAddressControl. Visible = true;
				this.tabControlMain.Visible=false;
			}
			else
				if(synchronized)
				InitFDControls();
			else
			{
				if(init_worker==null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
        }

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// A worker thread does not take on the interface culture, so it is set here as well.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            
			// InitFDControls detects the worker thread through InvokeRequired and re-runs itself
			// on the UI thread.
			InitFDControls();
		}

		/// <summary>
		/// Marshals to the UI thread if needed, then marks the control loaded and announces it as
		/// the active item only if it has focus.
		/// </summary>
		private void OnEnd_Loading()
		{
			if(InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[0]);
			}
			else
			{
				this.STDLegalEntityAddressRowControl_onTab.Visible = true;

				loaded_=true;
				this.Refresh();
				if(Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl,this));
			}
		}

        /// <summary>
        /// Must run on the UI thread; checkAllows comes before Init because it can set readOnly_,
        /// which Init receives.
        /// </summary>
        private void InitFDControls()
        {
			if(InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(InitFDControls);
				this.Invoke(d, new object[0]);
				return;
			}
			FDInitializeComponents();
            checkAllows();
            // Adds a separator only when the layout path lacks one, e.g. path "Layouts" with mode
            // Edit gives "Layouts\STDLegalEntity.STDLegalEntityAddressTabControl_Edit_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDLegalEntity."+"STDLegalEntityAddressTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\STDLegalEntity." + "STDLegalEntityAddressTabControl_" + documentControl_.Mode + "_.xml";
            this.STDLegalEntityAddressControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));
            this.STDLegalEntityAddressControl.Init(guiManager_, rowCollection_, documentControl_, this.readOnly_, true);
            this.STDLegalEntityAddressControl.OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
            this.STDLegalEntityAddressControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.STDLegalEntityAddressControl_OnExternalStartAdd);
            this.STDLegalEntityAddressControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.STDLegalEntityAddressControl_OnExternalStartEdit);
            this.STDLegalEntityAddressControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.STDLegalEntityAddressControl_OnExternalStartView);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			STDLegalEntityAddressControl.ShowData();
			// The lock serializes OnEnd_Loading for callers locking on this control.
			lock(this)
			{
				OnEnd_Loading();
			}
        }

        /// <summary>
        /// First-time setup of the row editor for the given row; called from the add, edit and view
        /// handlers when tabControlsInited_ is false.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
			FDInitializeComponents();
            checkAllows();
           
            this.STDLegalEntityAddressRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));
           
            this.STDLegalEntityAddressRowControl_onTab.ParentRowCollectionControl = this;
			this.STDLegalEntityAddressRowControl_onTab.Init(this.guiManager_, row, this.rowCollection_, this.documentControl_, this.readOnly_);
            this.STDLegalEntityAddressRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
            this.STDLegalEntityAddressRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.STDLegalEntityAddressRowControl_onTab_OnLanguageChanged);
            this.STDLegalEntityAddressRowControl_onTab.OnClose += new System.EventHandler(this.STDLegalEntityAddressRowControl_onTab_OnClose);
            this.STDLegalEntityAddressRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.STDLegalEntityAddressRowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false,true));
            tabControlsInited_ = true;
			OnEnd_Loading();
		}

        /// <summary>
        /// Reuses the already initialized editor, loading the new row and bringing its tab page to
        /// the front.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
			STDLegalEntityAddressRowControl_onTab.ChangeRow(row,base.ReadOnly);
			tabControlMain.SelectedTab = this.tabPageSTDLegalEntityAddressControl;
		}

		/// <summary>
		/// Looks permissions up only while none are cached; when found and the control is editable,
		/// readOnly_ becomes true if editing is not allowed, and it is never turned back to false
		/// here. Returns whether permissions were found.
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
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
			
			
			if(currentAllows!=null) return true; else return false;

		}
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		/// <summary>
		/// Stores the parameters and applies them at once only if the child controls already exist.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in=localizeParameters;
			
			if(components_created)
				laterDoLocalize();
		}
		/// <summary>
		/// Localizes the list, the tab page caption and the row editor with the stored parameters.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));
			this.STDLegalEntityAddressControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageSTDLegalEntityAddressControl, "tabPageSTDLegalEntityAddressControl");
            this.STDLegalEntityAddressRowControl_onTab.Localize(localizeParameters_in);
		}
		/// <summary>
		/// Chooses between FinishAdd and FinishEdit when the editor reports a save.
		/// </summary>
		private bool is_new = false;
        private bool is_edit = false;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Opens the editor for a newly added row and hides the list behind the tab control.
        /// </summary>
        private void STDLegalEntityAddressControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
			last_row=e.Row;
			is_new=true;
			is_edit=false;


			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);


			STDLegalEntityAddressControl.Visible=false;
			this.tabControlMain.Visible=true;
			this.STDLegalEntityAddressRowControl_onTab.Focus();
		}

		private void STDLegalEntityAddressControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row=e.Row;
			is_new=false;
			is_edit=true;


			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);


			STDLegalEntityAddressControl.Visible=false;
			this.tabControlMain.Visible=true;
			this.STDLegalEntityAddressRowControl_onTab.Focus();
		}
		
		/// <summary>
		/// View sets the same flags as edit, so a save after viewing completes an edit.
		/// </summary>
		private void STDLegalEntityAddressControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row=e.Row;
			is_new=false;
			is_edit=true;


			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);


			STDLegalEntityAddressControl.Visible=false;
			this.tabControlMain.Visible=true;
			this.STDLegalEntityAddressRowControl_onTab.Focus();
		}
		
		/// <summary>
		/// is_new is cleared after the first save, so further saves of the same row are reported to
		/// the list as edits.
		/// </summary>
		private void STDLegalEntityAddressRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if(is_new)
			{
				STDLegalEntityAddressControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new=false;
			}
			else STDLegalEntityAddressControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);

		}

		/// <summary>
		/// Resets the add/edit state and shows the list again.
		/// </summary>
		private void STDLegalEntityAddressRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			last_row=null;
			is_new=false;
			is_edit=false;

			STDLegalEntityAddressControl.Visible =  true;
			this.tabControlMain.Visible=false;
		}

		/// <summary>
		/// Ignored before loading finishes; afterwards cancels leaving the page while the editor
		/// refuses to change its row.
		/// </summary>
		private void tabPageSTDLegalEntityAddressControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!loaded_) return;

			if(!STDLegalEntityAddressRowControl_onTab.CanChangeRow())
				e.Cancel=true;

		}

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Passes the new collection to the list and returns to the list view, leaving any open
		/// editor hidden.
		/// </summary>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection) 
		{
			base.ChangeRowCollection(rowCollection);
			STDLegalEntityAddressControl.ChangeRowCollection(rowCollection);
			STDLegalEntityAddressControl.Visible =  true;
			this.tabControlMain.Visible=false;
		}

		/// <summary>
		/// Any row change from outside also returns the control to the list view.
		/// </summary>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row) 
		{
			base.ChangeRow(row);
			STDLegalEntityAddressControl.Visible =  true;
			this.tabControlMain.Visible=false;

		}

		private void STDLegalEntityAddressRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(STDLegalEntityAddressControlTab));
            this.STDLegalEntityAddressControl = new STDLegalEntityAddressControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDLegalEntityAddressControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDLegalEntityAddressControl.SuspendLayout();
            this.STDLegalEntityAddressRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDLegalEntity.STDLegalEntityAddressRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDLegalEntityAddressControl
            // 
            this.STDLegalEntityAddressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityAddressControl.ExternalRowEditor = true;
            this.STDLegalEntityAddressControl.Location = new System.Drawing.Point(0, 0);
            this.STDLegalEntityAddressControl.Name = "STDLegalEntityAddressControl";
            this.STDLegalEntityAddressControl.Size = new System.Drawing.Size(518, 258);
            this.STDLegalEntityAddressControl.TabIndex = 0;
            this.STDLegalEntityAddressControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDLegalEntityAddressControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDLegalEntityAddressControl
            // 
            this.tabPageSTDLegalEntityAddressControl.Controls.Add(this.STDLegalEntityAddressRowControl_onTab);
            this.tabPageSTDLegalEntityAddressControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDLegalEntityAddressControl.Name = "tabPageSTDLegalEntityAddressControl";
            this.tabPageSTDLegalEntityAddressControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDLegalEntityAddressControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDLegalEntityAddressControl.TabIndex = 0;
            this.tabPageSTDLegalEntityAddressControl.Text = "tabPageSTDLegalEntityAddressControl";
            this.tabPageSTDLegalEntityAddressControl.UseVisualStyleBackColor = true;
            this.tabPageSTDLegalEntityAddressControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDLegalEntityAddressControl_Validating);
            // 
            // STDLegalEntityAddressRowControl_onTab
            // 
            this.STDLegalEntityAddressRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityAddressRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDLegalEntityAddressRowControl_onTab.Name = "STDLegalEntityAddressRowControl_onTab";
            this.STDLegalEntityAddressRowControl_onTab.ShowClose = true;
            this.STDLegalEntityAddressRowControl_onTab.ShowSave = true;
            this.STDLegalEntityAddressRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDLegalEntityAddressRowControl_onTab.TabIndex = 0;
            // 
            // STDLegalEntityAddressControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDLegalEntityAddressControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDLegalEntityAddressControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDLegalEntityAddressControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDLegalEntityAddressControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Parameterless delegate used to marshal InitFDControls and OnEnd_Loading onto the UI
		/// thread.
		/// </summary>
		public delegate void OnEndHandler();
	}
}
