/*
 * Builds the Windows GUI side of the Company journal over the viewD_Company view. The
 * JournalParametersContainer getter does the real work once: it creates layout helpers for the
 * settings file paths, a BLL journal manager, and a wrapped parameters container with five
 * columns, one source and a filter form, then caches it. CallerID renames that container and
 * rebuilds the layout helpers so settings are stored per caller. The form and user-control getters
 * create a new control on each call, and they return null unless both manager_ and guiManager_
 * have been set.
 */
using System;
using BELLERIA.BLL.Common;
using System.Windows.Forms;

using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Common;

using Docking = WeifenLuo.WinFormsUI.Docking;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Company__GENERATED
{
	/// <summary>
	/// Class implements the interface IGUIJournalManager.
	/// Main class to execute Journal.
	/// </summary>
	public class JournalManager : IGUIJournalManager
	{
		/// <summary>Document Manager with which to work</summary>
		public BELLERIA.BLL.IDocumentManager Manager
		{
			get {return this.manager_;}
			set	{this.manager_=value;}
		}
		
		/// <summary>GUI Manager with which to work</summary>
		public IGUIManager GUIManager
		{
			get {return this.guiManager_;}
			set {this.guiManager_=value;}
		}
		
		/// <summary>Returns the name of the document this journal is made for</summary>
		public string DocumentType 
		{
			get { return this.documentType_;}
		}
		
		/// <summary>
		/// Sets or gets access to CallerID property.
		/// Warning:
		/// Journal must be recreated when such option is changed.
		/// </summary>
		public string CallerID
		{
			get { return this.callerID_; }
			set
			{
				this.callerID_ = value;
				// Reading JournalParametersContainer here builds the container on first use, and
				// it needs manager_ already set. callerID_ is assigned first, so a freshly built
				// container already ends with the new suffix and this branch is skipped. For
				// example, with callerID "Main" the CodeName becomes
				// "journal_viewD_Company__GENERATED_Main". An empty caller ID gives a name ending
				// in "_", which also passes the EndsWith check.
				if (!((BELLERIA.BLL.IFDBLLJournalParametersContainer)(this.JournalParametersContainer)).CodeName.EndsWith("_"+callerID_))
				{
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)(this.JournalParametersContainer)).CodeName = "journal_viewD_Company__GENERATED_"+callerID_;
					this.layoutHelper_=null;
					this.layoutHelper_ = new LayoutHelper(
						LayoutHelper.LayoutTypeEnum.Journal,
						"journal_viewD_Company__GENERATED_" + callerID_,
						string.Empty,
						string.Empty, 
						this.manager_.SessionInfo.PathLayouts);

					// Both helpers are rebuilt under the new name, so the three settings paths
					// assigned below now point at files for this caller ID rather than the
					// previous one.
					this.layoutHelper_FilterData_ = new LayoutHelper(
						LayoutHelper.LayoutTypeEnum.JournalFilterData,
						"journal_viewD_Company__GENERATED_" + callerID_,
						string.Empty,
						string.Empty, 
						this.manager_.SessionInfo.PathLayouts);

					((BELLERIA.BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFile = this.layoutHelper_.FileName;					
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)(this.journalParametersContainer_)).SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;

				}
			}
		}
		
		
		/// <summary>Journal Parameters Container</summary>
		public IFDJournalParametersContainer JournalParametersContainer 
		{
			get 
			{
				// The container is cached, so everything below runs once per JournalManager. Later
				// calls return the same instance until CallerID changes the names inside it.
				if (this.journalParametersContainer_ != null)
					return this.journalParametersContainer_;

				layoutHelper_ = new LayoutHelper(
					LayoutHelper.LayoutTypeEnum.Journal,
					"journal_viewD_Company__GENERATED_" + callerID_,
					string.Empty,
					string.Empty, 
					this.manager_.SessionInfo.PathLayouts);

				layoutHelper_FilterData_ = new LayoutHelper(
					LayoutHelper.LayoutTypeEnum.JournalFilterData,
					"journal_viewD_Company__GENERATED_" + callerID_,
					string.Empty,
					string.Empty, 
					this.manager_.SessionInfo.PathLayouts);

				  

				// Header texts are looked up in the resources of JournalUserControl rather than in
				// Properties.Resources, which JournalResourceManager returns.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
				string columnName=string.Empty;

				columnName="Company";
				

					// BLLJournalManager is created only inside this getter, so JournalUserControl
					// reads JournalParametersContainer before it passes the manager on.
					this.BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Company__GENERATED.JournalManager(this.manager_);
				
				// The GUI container wraps the BLL manager's own parameters container together with
				// the GUI manager. Settings made on it below are therefore what the BLL journal
				// sees.
				this.journalParametersContainer_ = new FDJournalParametersContainerEx(this.BLLJournalManager.JournalParametersContainer, this.guiManager_);
	
				//Following code defines close actions for all Journal's toolbar buttons and context menu items
				
				this.journalParametersContainer_.AllowAdd = false;
				this.journalParametersContainer_.AllowOpen = false;
				this.journalParametersContainer_.AllowEdit = false;
				this.journalParametersContainer_.AllowDelete = false;
				this.journalParametersContainer_.AllowAction = false;
				this.journalParametersContainer_.AllowFilter = false;
				this.journalParametersContainer_.AllowReport = false;
				this.journalParametersContainer_.AllowSearch = false;
				this.journalParametersContainer_.AllowSettings = false;
				this.journalParametersContainer_.AllowDrop = false;
				this.journalParametersContainer_.AllowRefresh = false;

				// The CallerID setter relies on this format: it checks for the "_" + callerID_
				// suffix to decide whether to rename and rebuild.
				this.journalParametersContainer_.CodeName = "journal_viewD_Company__GENERATED_" + callerID_;
				this.journalParametersContainer_.JournalName = "Company";

				// The layout file and its extra-properties file come from the journal helper. The
				// filter-data file comes from the separate JournalFilterData helper.
				this.journalParametersContainer_.SettingsFile = this.layoutHelper_.FileName;
				this.journalParametersContainer_.SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
				this.journalParametersContainer_.SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;

				string columnText = string.Empty;

				try
				{
					// Each column repeats this lookup. A missing or blank resource falls back to
					// the English text, and any exception from the resource lookup is swallowed so
					// the columns are still added.
					columnText=resources.GetString("journal_viewD_Company__GENERATED_CompanyName.HeaderText");
					if ( string.IsNullOrWhiteSpace(columnText))
					{
						columnText="Company Name";
					}
				}
				catch	{}
				// The key passed as the first argument must match the first argument of the
				// AddViewColumn calls below, which map each journal column to the viewD_Company
				// field of the same name.
				this.journalParametersContainer_.AddJournalColumn("CompanyName", 
					"Company Name", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				

				try
				{
					columnText=resources.GetString("journal_viewD_Company__GENERATED_CustomerRef.HeaderText");
					if ( string.IsNullOrWhiteSpace(columnText))
					{
						columnText="Customer";
					}
				}
				catch	{}
				this.journalParametersContainer_.AddJournalColumn("CustomerRef", 
					"Customer", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				

				try
				{
					columnText=resources.GetString("journal_viewD_Company__GENERATED_PackageRef.HeaderText");
					if ( string.IsNullOrWhiteSpace(columnText))
					{
						columnText="Package ID";
					}
				}
				catch	{}
				this.journalParametersContainer_.AddJournalColumn("PackageRef", 
					"Package ID", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				

				try
				{
					columnText=resources.GetString("journal_viewD_Company__GENERATED_IsEnabled.HeaderText");
					if ( string.IsNullOrWhiteSpace(columnText))
					{
						columnText="Is enabled";
					}
				}
				catch	{}
				this.journalParametersContainer_.AddJournalColumn("IsEnabled", 
					"Is enabled", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				

				try
				{
					columnText=resources.GetString("journal_viewD_Company__GENERATED_IsPaid.HeaderText");
					if ( string.IsNullOrWhiteSpace(columnText))
					{
						columnText="Is paid";
					}
				}
				catch	{}
				this.journalParametersContainer_.AddJournalColumn("IsPaid", 
					"Is paid", BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
				
				BELLERIA.IFDFilter filter=null;
				// The view is registered with a null filter.
				this.journalParametersContainer_.AddSource("viewD_Company",filter);

				this.journalParametersContainer_.AddViewColumn("CompanyName", 
				"viewD_Company", "CompanyName");
				this.journalParametersContainer_.AddViewColumn("CustomerRef", 
				"viewD_Company", "CustomerRef");
				this.journalParametersContainer_.AddViewColumn("PackageRef", 
				"viewD_Company", "PackageRef");
				this.journalParametersContainer_.AddViewColumn("IsEnabled", 
				"viewD_Company", "IsEnabled");
				this.journalParametersContainer_.AddViewColumn("IsPaid", 
				"viewD_Company", "IsPaid");
				

				// The filter form is initialised only after the columns and source are in place,
				// so its Init call sees the complete container.
				JournalFilter jFltr=new JournalFilter();
				jFltr.Init(this.journalParametersContainer_);
				this.journalParametersContainer_.FilterForm=jFltr;

				return this.journalParametersContainer_;
			}
		}
		
		/// <summary>Journal Parameters Container</summary>
		protected IFDJournalParametersContainer journalParametersContainer_ = null;
		
		/// <summary>Document DocumentManager</summary>
		protected BELLERIA.BLL.IDocumentManager manager_ = null;
		
		/// <summary>Global GUIManager</summary>
		protected IGUIManager guiManager_ = null;

		/// <summary>Document Type</summary>
		protected string documentType_ = string.Empty;

		/// <summary>Related Caller ID</summary>
		protected string callerID_=string.Empty;

		/// <summary>Journal Setings Helper</summary>
		protected LayoutHelper layoutHelper_=null;

		/// <summary>Journal Filter.Data Setings Helper</summary>
		protected LayoutHelper layoutHelper_FilterData_=null;
					   
		/// <summary>BLL Journal Manager</summary>
		protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="manager">Target Document DocumentManager</param>
		/// <param name="guiManager">Global GUIManager</param>
		public JournalManager(
			BELLERIA.BLL.IDocumentManager manager, 
			IGUIManager guiManager )
		{
			// No null check is made here, unlike Init. Each getter below checks both references
			// before use.
			this.manager_=manager;
			this.guiManager_=guiManager;
		}
	
		/// <summary>
		/// Initializater
		/// </summary>
		/// <param name="manager">Target Document DocumentManager</param>
		/// <param name="guiManager">Global GUIManager</param>
		/// <returns>False if fails to initialize</returns>
		public bool Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guiManager )
		{
			// When either argument is null, false is returned and the previously stored managers
			// are kept unchanged.
			if (manager==null || guiManager ==null)
				return false;

			this.manager_=manager;
			this.guiManager_=guiManager;
			return true;
		}

		/// <summary>
		/// Displays JournalForm for this journal as dialog
		/// </summary>
		public void JournalFormShow()
		{
			if (this.manager_==null || this.guiManager_ ==null )
				return;

			// The form comes from the JournalForm getter, which creates a new instance on every
			// read. Each call therefore shows a fresh modal dialog.
			System.Windows.Forms.Form frm = this.JournalForm;
			frm.ShowDialog();
		}
		
		/// <summary>Form for Journal</summary>
		public Form JournalForm 
		{
			get 
			{
				if (this.manager_==null || this.guiManager_ ==null )
					return null;

				// The caller owns the returned form. It is initialised with this manager, not with
				// the container, so the form reaches the container through this object.
				JournalForm form = new JournalForm();
				form.Init(this);
				return form;
			}
		}

		/// <summary>UserControl for Journal</summary>
		public UserControl JournalUserControl 
		{
			get 
			{
				if (this.manager_==null || this.guiManager_ ==null )
					return null;

				// On first use this also creates the layout helpers and reads manager_.SessionInfo
				// for the layout path.
				IFDJournalParametersContainer container = this.JournalParametersContainer;
				JournalUserControl ucJournalParametersContainer = new JournalUserControl();
				ucJournalParametersContainer.Init(this, this.BLLJournalManager);
				return ucJournalParametersContainer;
			}
		}
	
		
		/// <summary>Displays JournalFilterForm as dialog</summary>
		public DialogResult JournalFilterFormShow()
		{
			// Abort is returned when the managers are unset, which lets callers tell it apart from
			// the result of a dialog the user closed.
			if (this.manager_==null || this.guiManager_ ==null )
				return DialogResult.Abort;

			Form frm = this.JournalFilterForm;
			return frm.ShowDialog();
		}
		
		/// <summary>Form for Journal Filter</summary>
		public Form JournalFilterForm 
		{
			get 
			{
				if (this.manager_==null || this.guiManager_ ==null )
					return null;

				JournalFilterForm frmJournalFilter = new JournalFilterForm();
				// The form is bound to the cached container, so filter changes made in it apply to
				// the same container the journal uses.
				frmJournalFilter.Init( this.JournalParametersContainer);
				return frmJournalFilter;
			}
		}
		
		
		/// <summary>UserControl for Journal's Filter</summary>
		public UserControl JournalFilterUserControl 
		{
			get 
			{
				if (this.manager_==null || this.guiManager_ ==null )
					return null;

				// The user control shares the same cached container as the filter form and the
				// journal.
				JournalFilterUserControl ucJournalFilter = new JournalFilterUserControl();
				ucJournalFilter.Init(this.JournalParametersContainer);
				return ucJournalFilter;
			}
		}
		
		/// <summary>Resource Manager to get Journal's UserControl specific strings</summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			get 
			{
				// The resource manager is the project-wide one, separate from the
				// ComponentResourceManager used for column headers.
				return Properties.Resources.ResourceManager;
			}
		}

	}
}
