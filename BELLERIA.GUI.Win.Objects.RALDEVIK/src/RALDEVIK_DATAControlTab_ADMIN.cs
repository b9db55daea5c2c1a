/*
 * A WinForms user control that shows a record list and, in a hidden tab, a single-row editor in
 * the same area, and switches between them by visibility. The child controls are built once,
 * guarded by a flag. ShowData loads the list on the calling thread or on a BackgroundWorker, and
 * OnEnd_Loading finishes the load on the UI thread. The list's external add, edit and view events
 * open the editor, which is set up on first use and then reused. The editor's save and close
 * events report back to the list and bring it back into view.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.RALDEVIK;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Summary description for RALDEVIK_DATAControlTab_ADMIN
	/// </summary>
	public class RALDEVIK_DATAControlTab_ADMIN : RowCollectionControlBase
	{
		/// <summary>
		/// Created on the first asynchronous ShowData call, and only while it is null, so repeated
		/// calls never start a second load.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;

		private RALDEVIK_DATAControlOnTab RALDEVIK_DATAControl;

		public delegate void OnEndHandler();

		/// <summary>
		/// Stays false until the editor has been initialized with its first row; after that, the
		/// start handlers only swap rows through ChangeTabControls.
		/// </summary>
		private bool tabControlsInited_ = false;

		IRow last_row = null;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_DATAControl;
		private RALDEVIK_DATARowControl_ADMIN RALDEVIK_DATARowControl_onTab;
	
		/// <summary>
		/// Set after the first FDInitializeComponents pass, so later calls from InitFDControls and
		/// InitTabControls do not rebuild the controls or subscribe twice.
		/// </summary>
		private bool components_created = false;

		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Add sets is_new; edit and view set is_edit. OnAfterSave reads is_new to choose between
		/// FinishAdd and FinishEdit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;
		private System.ComponentModel.IContainer components = null;

		public RALDEVIK_DATAControlTab_ADMIN() : this( null,null )
		{}

		/// <summary>
		/// Holds the last parameters given to doLocalize, so they can be applied once the child
		/// controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		public RALDEVIK_DATAControlTab_ADMIN( IGUIObjectManager guiObjectManager,IDocumentControl documentControl ) : base()
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			if( !DesignMode && GUIObjectManager_ != null )
			{
				this.FDInitializeComponents();
			}
			else
			{
				// In the designer, or with no manager, the controls are built directly, without
				// setting the flag or subscribing to language events.
				InitializeComponent();
			}
		}

		private void FDInitializeComponents()
		{
			if( !this.components_created )
			{
				Debug.WriteLine( "RALDEVIK_DATAControlTab_ADMIN - controls created" );

				this.InitializeComponent();

				// Applies any localization requested before the controls existed, then localizes
				// again with the current culture.
				if( localizeParameters_in != null ) laterDoLocalize();
				Localize( new LocalizeParameters( Application.CurrentCulture,false,true,false ) );

				RALDEVIK_DATAControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged( Control_OnLanguageChanged );
				RALDEVIK_DATARowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged( Control_OnLanguageChanged );

				this.components_created = true;
			}
		}

		private	void Control_OnLanguageChanged( object sender,BELLERIA.GUI.GUIEvents.LanguageChangedArgument e )
		{
			Rise_OnLanguageChanged( sender,e );
		}

		private bool loaded_ = false;
		public bool Loaded { get{ return loaded_; } }

		public void ShowData()
		{
			ShowData( true );
		}

		/// <summary>
		/// Once loaded, this only shows the list and hides the editor tab. Before that, it loads
		/// synchronously or on the worker.
		/// </summary>
		public void ShowData( bool synchronized )
		{			
			if( loaded_ )
			{
				RALDEVIK_DATAControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
			{
				if( synchronized )
				{
					InitFDControls();
				}
				else
				{
					if( init_worker == null )
					{
						init_worker = new BackgroundWorker();

						this.init_worker.DoWork += new DoWorkEventHandler( init_worker_DoWork );									
						init_worker.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Runs on the worker thread. The thread's cultures are set first so that work done by
		/// InitFDControls on this thread uses the interface culture.
		/// </summary>
		private void init_worker_DoWork( object sender,System.ComponentModel.DoWorkEventArgs e )
		{
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}

		/// <summary>
		/// When called from the worker, Invoke re-enters this method on the UI thread and blocks
		/// until it returns. Selection is raised only if this control has focus.
		/// </summary>
		private void OnEnd_Loading()
		{
			if( this.InvokeRequired )
			{
				OnEndHandler tmp = new OnEndHandler( OnEnd_Loading );
				this.Invoke( tmp,new object [] {} );
			}
			else
			{
				this.RALDEVIK_DATARowControl_onTab.Visible = true;

				this.loaded_ = true;
				this.Refresh();

				if( this.Focused ) this.Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl,this ) );
			}
		}
	
		/// <summary>
		/// checkAllows must run before Init, because it can turn readOnly_ to true and Init
		/// receives that value.
		/// </summary>
		private void InitFDControls()
		{
			this.FDInitializeComponents();

			this.checkAllows();

			// This joins the layout folder and file name with exactly one backslash. For example,
			// "Layouts" or "Layouts\" with Mode M both give
			// "Layouts\RALDEVIK.RALDEVIK_DATATabControl_M_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith( "\\" ) ?
				manager_.SessionInfo.PathLayouts + "RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + @"\" + "RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + "_.xml";

			// Strings come from the RALDEVIK_DATAControlTab resources, not from this class's
			// own.
			RALDEVIK_DATAControl.InterfaceResourceSet = new ComponentResourceManager( typeof( RALDEVIK_DATAControlTab ) );
			RALDEVIK_DATAControl.Init( guiManager_,rowCollection_,documentControl_,readOnly_,true );

			( ( IActiveItem )RALDEVIK_DATAControl ).OnItemSelect += new ActiveItemHandler( Piece_OnItemSelect );

			RALDEVIK_DATAControl.OnExternalStartAdd += new RowEventHandler( RALDEVIK_DATAControl_OnExternalStartAdd );
			RALDEVIK_DATAControl.OnExternalStartEdit += new RowEventHandler( RALDEVIK_DATAControl_OnExternalStartEdit );
			RALDEVIK_DATAControl.OnExternalStartView += new RowEventHandler( RALDEVIK_DATAControl_OnExternalStartView );

			( ( IControlLocalizable )this ).Localize( new LocalizeParameters( Application.CurrentCulture,true,true,false,false ) );
			RALDEVIK_DATAControl.ShowData();

			lock( this )
			{
				this.OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs on the first add, edit or view. The save and close handlers are subscribed here,
		/// once, because later starts go through ChangeTabControls.
		/// </summary>
		private void InitTabControls( IRow row )
		{
			this.FDInitializeComponents();
			
			this.checkAllows();

			RALDEVIK_DATARowControl_onTab.InterfaceResourceSet = new ComponentResourceManager( typeof( RALDEVIK_DATAControlTab ) );
			RALDEVIK_DATARowControl_onTab.ParentRowCollectionControl = this;
			RALDEVIK_DATARowControl_onTab.Init( guiManager_,row,rowCollection_,documentControl_,readOnly_ );

			( ( IActiveItem )RALDEVIK_DATARowControl_onTab ).OnItemSelect += new ActiveItemHandler( Piece_OnItemSelect );

			RALDEVIK_DATARowControl_onTab.OnLanguageChanged  += new BELLERIA.GUI.GUIEvents.LanguageChanged( RALDEVIK_DATARowControl_onTab_OnLanguageChanged );
			RALDEVIK_DATARowControl_onTab.OnClose += new EventHandler( RALDEVIK_DATARowControl_onTab_OnClose );
			RALDEVIK_DATARowControl_onTab.OnAfterSave += new RowEventHandler( RALDEVIK_DATARowControl_onTab_OnAfterSave );

			( ( IControlLocalizable )this ).Localize( new LocalizeParameters( Application.CurrentCulture,false,true,false,true ) );

			this.tabControlsInited_ = true;
			this.OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the editor with the new row and brings its tab to the front.
		/// </summary>
		private void ChangeTabControls( IRow row )
		{
			RALDEVIK_DATARowControl_onTab.ChangeRow( row,ReadOnly );

			tabControlMain.SelectedTab = tabPageRALDEVIK_DATAControl;
		}

		/// <summary>
		/// Caches the first matching permission entry. It returns false, and is tried again on the
		/// next call, while documentControl_ is null or no entry matches. It can only tighten
		/// readOnly_: if readOnly_ is false and AllowEdit is false, readOnly_ becomes true; if
		/// readOnly_ is already true, it stays true.
		/// </summary>
		private bool checkAllows()
		{
			if( currentAllows == null )
			{
				if( documentControl_ != null )
				{
					if( documentControl_.AllowedCollections.ContainsKey( typeName_ ) )
					{
						currentAllows = documentControl_.AllowedCollections[ rowCollection_.TypeName ];
			
						if( !readOnly_ )
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}

			if( currentAllows != null ) return true; else return false;
		}

		private void Piece_OnItemSelect( object sender,ActiveItemArgument e )
		{
			Rise_OnItemSelect( e );
		}
		
		/// <summary>
		/// Applies the parameters right away only if the controls exist; otherwise
		/// FDInitializeComponents applies them later.
		/// </summary>
		protected override void doLocalize( LocalizeParameters localizeParameters )
		{
			localizeParameters_in = localizeParameters;
			if( components_created ) laterDoLocalize(); 
		}

		/// <summary>
		/// The tab page text comes from the RALDEVIK_DATAControlTab resources.
		/// </summary>
		private void laterDoLocalize()
		{

			ComponentResourceManager resources = new ComponentResourceManager( typeof( RALDEVIK_DATAControlTab ) );
			( ( LocalizableControlBase )RALDEVIK_DATAControl ).Localize( localizeParameters_in );
			resources.ApplyResources( this.tabPageRALDEVIK_DATAControl,"tabPageRALDEVIK_DATAControl" );
			RALDEVIK_DATARowControl_onTab.Localize( localizeParameters_in );
		}

		/// <summary>
		/// Remembers the row, marks it new, and shows the editor tab in place of the list.
		/// </summary>
		private void RALDEVIK_DATAControl_OnExternalStartAdd( object sender,RowEventArgument e )
		{		
			last_row = e.Row;

			is_new = true;
			is_edit = false;

			if( tabControlsInited_ ) ChangeTabControls( e.Row ); else InitTabControls( e.Row );

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;

			RALDEVIK_DATARowControl_onTab.Focus();
		}

		private void RALDEVIK_DATAControl_OnExternalStartEdit( object sender,RowEventArgument e )
		{		
			last_row = e.Row;

			is_new = false;
			is_edit = true;

			if( tabControlsInited_ ) ChangeTabControls( e.Row ); else InitTabControls( e.Row );

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;

			RALDEVIK_DATARowControl_onTab.Focus();
		}

		/// <summary>
		/// Sets the same flags as edit, so a save from view finishes as an edit.
		/// </summary>
		private void RALDEVIK_DATAControl_OnExternalStartView( object sender,RowEventArgument e )
		{		
			last_row = e.Row;

			is_new = false;
			is_edit = true;

			if( tabControlsInited_ ) ChangeTabControls( e.Row ); else InitTabControls( e.Row );

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;

			RALDEVIK_DATARowControl_onTab.Focus();
		}

		/// <summary>
		/// Only the first save after an add calls FinishAdd, and clearing is_new makes later saves
		/// of that row call FinishEdit.
		/// </summary>
		private void RALDEVIK_DATARowControl_onTab_OnAfterSave( object sender,RowEventArgument e )
		{
			if( is_new )
			{
				RALDEVIK_DATAControl.FinishAdd( e.Row,DialogResult.OK );
				is_new = false;
			}
			else RALDEVIK_DATAControl.FinishEdit( e.Row,DialogResult.OK );
		}

		/// <summary>
		/// Clears the row and mode flags and shows the list again.
		/// </summary>
		private void RALDEVIK_DATARowControl_onTab_OnClose( object sender,EventArgs e )
		{
			last_row = null;

			is_new = false;
			is_edit = false;

			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Before loading, nothing is checked. After loading, the tab is kept if the editor refuses
		/// to let go of its row.
		/// </summary>
		private void tabPageRALDEVIK_DATAControl_Validating( object sender,CancelEventArgs e )
		{
			if( !loaded_ ) return;

			if( !RALDEVIK_DATARowControl_onTab.CanChangeRow() ) e.Cancel = true;
		}

		private void tabControlMain_Click( object sender,EventArgs e )
		{
		}

		/// <summary>
		/// Switching collections always returns to the list view and hides any open editor.
		/// </summary>
		public override void ChangeRowCollection( IRowCollection rowCollection )
		{
			base.ChangeRowCollection( rowCollection );

			RALDEVIK_DATAControl.ChangeRowCollection( rowCollection );

			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow( IRow row )
		{
			base.ChangeRow( row );

			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void RALDEVIK_DATARowControl_onTab_OnLanguageChanged( object sender,BELLERIA.GUI.GUIEvents.LanguageChangedArgument e )
		{
			Rise_OnLanguageChanged( sender,e );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// The list and the tab control are both docked to Fill the same area. Visibility alone
		/// decides which one shows, and the tab control starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager( typeof( RALDEVIK_DATAControlTab_ADMIN ) );
			this.RALDEVIK_DATAControl = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlOnTab( this.GUIObjectManager,this.DocumentControl );
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageRALDEVIK_DATAControl = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_DATAControl.SuspendLayout();
			this.RALDEVIK_DATARowControl_onTab = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATARowControl_ADMIN( this.GUIObjectManager );
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIK_DATAControl
			// 
			this.RALDEVIK_DATAControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_DATAControl.ExternalRowEditor = true;
			this.RALDEVIK_DATAControl.Location = new System.Drawing.Point( 0,0 );
			this.RALDEVIK_DATAControl.Name = "RALDEVIK_DATAControl";
			this.RALDEVIK_DATAControl.Visible = true;
			this.RALDEVIK_DATAControl.Size = new System.Drawing.Size( 518,258 );
			this.RALDEVIK_DATAControl.TabIndex = 0;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add( this.tabPageRALDEVIK_DATAControl );
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point( 0,0 );
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size( 518,258 );
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler( this.tabControlMain_Click );
			// 
			// tabPageRALDEVIK_DATAControl
			// 
			this.tabPageRALDEVIK_DATAControl.Controls.Add( this.RALDEVIK_DATARowControl_onTab );
			this.tabPageRALDEVIK_DATAControl.Location = new System.Drawing.Point( 4,22 );
			this.tabPageRALDEVIK_DATAControl.Name = "tabPageRALDEVIK_DATAControl";
			this.tabPageRALDEVIK_DATAControl.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPageRALDEVIK_DATAControl.Size = new System.Drawing.Size( 510,232 );
			this.tabPageRALDEVIK_DATAControl.TabIndex = 0;
			this.tabPageRALDEVIK_DATAControl.Text = "tabPageRALDEVIK_DATAControl";
			this.tabPageRALDEVIK_DATAControl.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_DATAControl.Validating += new System.ComponentModel.CancelEventHandler( this.tabPageRALDEVIK_DATAControl_Validating );
			// 
			// RALDEVIK_DATARowControl_onTab
			// 
			this.RALDEVIK_DATARowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_DATARowControl_onTab.Location = new System.Drawing.Point( 3,3 );
			this.RALDEVIK_DATARowControl_onTab.Name = "RALDEVIK_DATARowControl_onTab";
			this.RALDEVIK_DATARowControl_onTab.ShowClose = true;
			this.RALDEVIK_DATARowControl_onTab.ShowSave = true;
			this.RALDEVIK_DATARowControl_onTab.Size = new System.Drawing.Size( 504,226 );
			this.RALDEVIK_DATARowControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_DATAControlTab_ADMIN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F,13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.RALDEVIK_DATAControl );
			this.Controls.Add( this.tabControlMain );
			this.Name = "RALDEVIK_DATAControlTab_ADMIN";
			this.Size = new System.Drawing.Size( 518,258 );
			this.RALDEVIK_DATAControl.ResumeLayout( false );
			this.tabControlMain.ResumeLayout( false );
			this.tabPageRALDEVIK_DATAControl.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
