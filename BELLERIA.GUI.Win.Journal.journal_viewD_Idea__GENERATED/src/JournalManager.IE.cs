using System.Windows.Forms;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Idea__GENERATED
{
	/// <summary>
	///	Class used to manage FDJournal in which is showed data-rows about Document entities of type D_Idea
	/// </summary>
	public class JournalManager : IGUIJournalManager
	{
		#region Properties
		/// <summary>
		/// Property for BLL DocumentManager
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }
		
		/// <summary>
		/// Property for GUI DocumentManager
		/// </summary>			
	    public IGUIManager GUIManager { get { return guiManager_; } set { guiManager_ = value; } }


		/// <summary>
		/// Property for DocumentType
		/// </summary>
        public string DocumentType { get { return documentType_; } }


	    /// <summary>
	    /// Property for callerID
	    /// </summary>
        public string CallerID 
		{ 
			get { return callerID_; } 
			// Reading JournalParametersContainer in the check below builds the container on first
			// use, and that needs manager_ to be set, or SessionInfo throws.
			set 
			{ 
				// callerID_ is stored before the container is read, so a first build already uses
				// the new ID and the check then finds a matching code name.
				callerID_ = value;
				//if at the end of codename is not the same callerID - for example journal_viewDAN_Based_On_1 - we have to reload all information 
				if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					// Only the code name and settings file paths follow the new ID, for example
					// "journal_viewD_Idea__GENERATED_2" for ID "2". Columns, sources and the
					// filter form built earlier are kept.
					JournalParametersContainer.CodeName = "journal_viewD_Idea__GENERATED_" + callerID_;
				
					layoutHelper_ = null;
					// Grid and Filter helpers share the same code name, so layout and filter
					// settings files stay paired per caller.
					layoutHelper_ = new
						BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid,
														"journal_viewD_Idea__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

					layoutHelper_FilterData_ = new
						BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
							"journal_viewD_Idea__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;

					//save information about filter used
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
				
			} 
		}


	    /// <summary>
	    /// Property for JournalParametersContainer
	    /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
	    	// Built once and cached. Later CallerID changes only update the code name and file
	    	// paths, not the columns below.
	    	get
	    	{
                //if container is already initializated return this
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                //Init layoutHelper_
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, "journal_viewD_Idea__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				
				//Init	layoutHelper_FilterData_ 
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Idea__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
	
    			string TranslationFor_PropertyName = string.Empty;
	
				TranslationFor_PropertyName = "D_Idea";
	
                // BLLJournalManager is only set here, so JournalUserControl gets null until this
                // getter has run.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Idea__GENERATED.JournalManager(manager_);
	      		journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
	      		
	      		// Every toolbar action is turned off, which keeps the list read-only.
	      		journalParametersContainer_.AllowAdd = false; 
			journalParametersContainer_.AllowOpen = false; 
			journalParametersContainer_.AllowEdit = false; 
			journalParametersContainer_.AllowDelete = false; 
			journalParametersContainer_.AllowAction = false; 
			journalParametersContainer_.AllowFilter = false; 
			journalParametersContainer_.AllowReport = false; 
			journalParametersContainer_.AllowSearch = false; 
			journalParametersContainer_.AllowSettings = false; 
			journalParametersContainer_.AllowDrop = false; 
			journalParametersContainer_.AllowRefresh = false; 
			journalParametersContainer_.CodeName = "journal_viewD_Idea__GENERATED_" + callerID_;
			journalParametersContainer_.JournalName = "Idea";
			journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
			journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
			journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

			string strTranslation = string.Empty;

//=================================================================
			//Looking for the correct translation key for property Name
			try
			{
				// A lookup that throws or returns blank text is not allowed to stop the column
				// from being added below.
				strTranslation = resources.GetString("journal_viewD_Idea__GENERATED_Name.HeaderText");
				
				if (string.IsNullOrWhiteSpace(strTranslation))
				{
					strTranslation = "Idea name";
				}
			}
			catch
			{
				strTranslation = "Idea name";
			}

				// The key "Name" must match the first argument of the AddViewColumn call for the
				// same field.
				journalParametersContainer_.AddJournalColumn("Name", strTranslation, default(BLL.ColumnSortType), true, false, string.Empty);
			


//=================================================================
			//Looking for the correct translation key for property CustomerRef
			try
			{
				strTranslation = resources.GetString("journal_viewD_Idea__GENERATED_CustomerRef.HeaderText");
				
				if (string.IsNullOrWhiteSpace(strTranslation))
				{
					strTranslation = "Customer";
				}
			}
			catch
			{
				strTranslation = "Customer";
			}

				journalParametersContainer_.AddJournalColumn("CustomerRef", strTranslation, default(BLL.ColumnSortType), true, false, string.Empty);
			


//=================================================================
			//Looking for the correct translation key for property FeatureRef
			try
			{
				strTranslation = resources.GetString("journal_viewD_Idea__GENERATED_FeatureRef.HeaderText");
				
				if (string.IsNullOrWhiteSpace(strTranslation))
				{
					strTranslation = "Feature";
				}
			}
			catch
			{
				strTranslation = "Feature";
			}

				journalParametersContainer_.AddJournalColumn("FeatureRef", strTranslation, default(BLL.ColumnSortType), true, false, string.Empty);
						IFDFilter tmpFilter = null;
// The source carries no fixed filter. Each view column maps a journal column key to the view field
// of the same name.
journalParametersContainer_.AddSource("viewD_Idea", tmpFilter);
journalParametersContainer_.AddViewColumn("Name"	,	"viewD_Idea",	"Name");
journalParametersContainer_.AddViewColumn("CustomerRef"	,	"viewD_Idea",	"CustomerRef");
journalParametersContainer_.AddViewColumn("FeatureRef"	,	"viewD_Idea",	"FeatureRef");

// The filter form is initialised last so that it sees every column and view column already added.
JournalFilter journalFilterForm = new JournalFilter();
journalFilterForm.Init(journalParametersContainer_);
journalParametersContainer_.FilterForm = journalFilterForm;
		          	return journalParametersContainer_;
	    	} 
	    }
	

		/// <summary>
		/// Container with journalParameters
		/// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

		/// <summary>
		/// Protected fields behind the public properties
		/// </summary>
		protected IDocumentManager manager_ = null;	
		protected IGUIManager guiManager_ = null;
		protected string documentType_ = string.Empty;
		protected string callerID_ = string.Empty;

		/// <summary>
		/// helper used to manage layout
		/// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;	
		#endregion

		#region Constructor

		/// <summary>
		/// Default Journal Manager constructor
		/// </summary>
		/// <param name="manager"></param>
		public JournalManager( IDocumentManager manager, IGUIManager guiManager)
			: base()
		{			
			manager_ = manager;
			guiManager_ = guiManager;
		}

		#endregion

	
		/// <summary>
		/// Init journal library
		/// </summary>
		/// <param name="manager"></param>
		/// <param name="guiManager"></param>
		/// <returns></returns>
		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{
			// If either argument is null, nothing is changed and the previous managers stay in
			// place.
			if ((manager == null) || (guiManager == null)) return false;
				manager_ = manager;
				guiManager_ = guiManager;
			return true;
		}

        #region Public Fields
		/// <summary>
		/// Method used to open a modal journal for this DocumentType
		/// </summary>
		public void JournalFormShow()
		{
			// Without both managers this returns silently and no form is shown.
			if ((manager_ == null) || (guiManager_ == null)) return;

			Form tmpForm = this.JournalForm;
			// A new form is built on every call. ShowDialog blocks until it is closed.
			tmpForm.ShowDialog();
		}
		
		/// <summary>
		/// Property that returns an instance of a modeless form with journal preloaded for this DocumentType
		/// </summary>
		public Form JournalForm
		{
			get 
			{ 
				// Each read returns a new, separate form instance.
				if ((manager_ == null) || (guiManager_ == null)) return null;

				JournalForm tmpForm = new JournalForm();
				tmpForm.Init(this);
				
				return tmpForm;
			}
		}

		/// <summary>
		/// Property that returns an instance of UserControl with journal preloaded for this DocumentType
		/// </summary>
		public UserControl JournalUserControl 
		{
			get 
			{ 
				if ((manager_ == null) || (guiManager_ == null)) return null;

				JournalUserControl tmpControl = new JournalUserControl();
				// Passes the BLL manager created by the JournalParametersContainer getter.
				tmpControl.Init(this, BLLJournalManager);

				return tmpControl;
			}
		}	
		#endregion
		#region Public Filter Fields
		
		/// <summary>
		/// Method used to open a filter form for this JournalParametersContainer
		/// </summary>
		public DialogResult JournalFilterFormShow()
		{
			// Abort tells the caller that no dialog was shown.
			if ((manager_ == null) || (guiManager_ == null)) return DialogResult.Abort;

			Form tmpForm = this.JournalFilterForm;
			return tmpForm.ShowDialog();
		}

		/// <summary>
		/// Property that returns an instance of a modeless filter form with journal preloaded for this JournalParametersContainer
		/// </summary>
		public Form JournalFilterForm
		{
			get 
			{ 
				if ((manager_ == null) || (guiManager_ == null)) return null;

				JournalFilterForm tmpForm = new JournalFilterForm();
				// This may trigger the first build of the container and its settings files.
				tmpForm.Init(JournalParametersContainer);

				return tmpForm;
			}
		}


		/// <summary>
		/// Property that returns an instance of UserControl with filter form preloaded for this JournalParametersContainer
		/// </summary>
		public UserControl JournalFilterUserControl
		{
			get 
			{ 
				if ((manager_ == null) || (guiManager_ == null)) return null;

				JournalFilterUserControl tmpControl = new JournalFilterUserControl();
				tmpControl.Init(JournalParametersContainer);

				return tmpControl;
			}
		}

		/// <summary>
		/// Property for JournalResourceManager
		/// </summary>
		/// <returns></returns>
		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				return BELLERIA.GUI.Win.Journal.journal_viewD_Idea__GENERATED.Properties.Resources.ResourceManager;
			}
		}
		#endregion
	}

	
}
