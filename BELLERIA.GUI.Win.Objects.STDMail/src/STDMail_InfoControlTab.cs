/*
 * Hosts an STDMail_InfoControlOnTab that fills the tab and loads it lazily, either on the calling
 * thread or on a background worker created once. Component creation, deferred localization and the
 * language-change relay happen on first need through FDInitializeComponents, guarded by
 * components_created. InitFDControls then resolves permissions, builds the layout settings path,
 * initializes the inner control with the row collection and ends loading. loaded_ turns true only
 * when loading ends, after which ShowData returns at once. last_row tracks the row last shown or
 * the collection's first row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.Resources;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;

using System.Threading;
using System.Diagnostics;

using BELLERIA.GUI.Common;



namespace BELLERIA.GUI.Win.Objects.STDMail
{
	public partial class STDMail_InfoControlTab : RowCollectionControlBase
	{

		private BackgroundWorker init_worker = null;

		public delegate void OnEndHandler();

		private bool tabControlsInited_ = false;
		private IRow last_row = null;

		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;


		private bool loaded_ = false;
		public bool Loaded { get { return loaded_; } }

		GUIRowCollectionAccess currentAllows = null;

		public STDMail_InfoControlTab() : this( null, null ) {}

		public STDMail_InfoControlTab( IGUIObjectManager guiObjectManager, IDocumentControl documentControl )
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// At design time, or without a GUI object manager, only the designer layout is built,
			// so no localization or language relay is set up.
			if ( (!this.DesignMode) && ( GUIObjectManager_ != null ) )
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
			// components_created keeps the designer controls from being created twice when both
			// the constructor and InitFDControls reach this method.
			if ( ! components_created )
			{
				Debug.WriteLine( "STDMail_InfoControlTab - controls created" );
				InitializeComponent();
				// Parameters that doLocalize stored before the controls existed are applied now.
				if ( localizeParameters_in != null ) 
					laterDoLocalize();
				Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false ) );
				STDMail_InfoControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged( Control_OnLanguageChanged );
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged( object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e )
		{
			Rise_OnLanguageChanged( sender, e );
		}

		public void ShowData()
		{
			ShowData( true );
		}

		public void ShowData( bool synchronized )
		{
			// Once loaded, further calls do nothing. A non-synchronized call runs the load on a
			// BackgroundWorker created at most once, so repeat calls while it runs start nothing
			// new.
			if ( loaded_ )
			{
				return;
			}
			if ( synchronized )
			{
				InitFDControls();
				return;
			}
			if ( init_worker == null )
			{
				init_worker = new BackgroundWorker();
				init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
				init_worker.RunWorkerAsync();
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread is given the manager's interface culture for both formatting and
			// resources, so loading there uses the same culture as the interface.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}
		
		private void OnEnd_Loading()
		{
			// Off the UI thread the call is re-posted there with Invoke, so setting loaded_,
			// Refresh and the selection event all happen on the UI thread.
			if ( this.InvokeRequired )
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[] { });
			}
			else
			{
				loaded_ = true;
				this.Refresh();
				if ( this.Focused )
					Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this ) );

			}
		}
		private void InitFDControls()
		{
			FDInitializeComponents();
			checkAllows();
			// The settings path joins PathLayouts and a name built from the document control's
			// Mode, adding a backslash only when PathLayouts lacks one. For example, PathLayouts
			// "Layouts" with a Mode that prints as M gives
			// Layouts\STDMail.STDMail_InfoTabControl_M_.xml.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith( @"\" ) ?
				manager_.SessionInfo.PathLayouts + @"STDMail.STDMail_InfoTabControl_" + documentControl_.Mode + @"_.xml" :
				manager_.SessionInfo.PathLayouts + @"\STDMail.STDMail_InfoTabControl_" + documentControl_.Mode + @"_.xml";

			// last_row stays unchanged when the collection is empty.
			if ( rowCollection_.Count > 0 )
				last_row = rowCollection_[ 0 ];
			STDMail_InfoControl.InterfaceResourceSet = new ComponentResourceManager( typeof( STDMail_InfoControlTab ) );
			// The inner control receives the same collection, document control and read-only flag,
			// which checkAllows may have just changed.
			STDMail_InfoControl.Init( guiManager_, rowCollection_, documentControl_, readOnly_, true );
			STDMail_InfoControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler( Piece_OnItemSelect );
			( this as IControlLocalizable ).Localize( new LocalizeParameters( Application.CurrentCulture, true, true, false, false ) );
			STDMail_InfoControl.ShowData();
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		private void InitTabControls( IRow row )
		{
			FDInitializeComponents();
			checkAllows();
			if ( rowCollection_.Count > 0 )
				last_row = rowCollection_[ 0 ];
		}

		private void ChangeTabControls( IRow row )
		{
			last_row = row;
		}

		private bool checkAllows()
		{
			// The permission entry is looked up once and cached, and later calls only report
			// whether one was found. readOnly_ can change only from false to true, when the entry
			// disallows editing, and never back.
			if ( currentAllows == null )
			{
				if ( documentControl_ != null )
				{
					if ( documentControl_.AllowedCollections.ContainsKey( typeName_ ) )
					{
						currentAllows = documentControl_.AllowedCollections[ rowCollection_.TypeName ];
						if ( ! readOnly_ ) 
						{
							readOnly_ = ! currentAllows.AllowEdit;
						}
					}
				}
			}
			if ( currentAllows != null )
				return true;
			return false;
		}

		private void Piece_OnItemSelect( object sender, ActiveItemArgument e )
		{
			Rise_OnItemSelect( e );
		}

		protected override void doLocalize( LocalizeParameters localizeParameters )
		{
			// Parameters are always stored but applied only once the components exist. Earlier
			// requests wait for FDInitializeComponents.
			localizeParameters_in = localizeParameters;
			if ( components_created )
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager( typeof( STDMail_InfoControlTab ) );
			STDMail_InfoControl.Localize( localizeParameters_in );
		}

		public override void ChangeRowCollection( IRowCollection rowCollection )
		{
			// last_row is taken from the collection held before base.ChangeRowCollection replaces
			// it.
			if ( rowCollection_.Count > 0 )
				last_row = rowCollection_[ 0 ];

			base.ChangeRowCollection( rowCollection );
		}

		public override void ChangeRow( IRow row )
		{
			// The base change runs first, then the inner control is moved to the same row.
			base.ChangeRow( row );
			last_row = row;
			STDMail_InfoControl.ChangeRow( row );
		}

		private void STDMail_InfoRowControl_onTab_OnLanguageChanged( object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e )
		{
			Rise_OnLanguageChanged( sender, e );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;


		#endregion
	}
}
