/*
 * Builds and serves the GUI parts of the person journal over the view viewSTDPersonMain. It holds
 * a document manager and a GUI manager, set by the constructor or by Init. On the first read of
 * JournalParametersContainer, it builds and caches a parameters container from the BLL journal
 * manager: every permission off, eight text-sorted columns, one source view and layout file paths.
 * The form, control and filter properties create a new, initialized instance on every read and
 * return null until both managers are set. CallerID changes the journal's code name, and the
 * layout settings file names follow it.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;



using BELLERIA.BLL.Common;

namespace  BELLERIA.GUI.Win.Journal.journal_viewSTDPersonMain__GENERATED
{
	public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
	{
		
		public IDocumentManager Manager
		{
			get { return manager_; }
			set { manager_ = value; }
		}
		
		public IGUIManager GUIManager
		{
			get { return guiManager_; }
			set { guiManager_ = value; }
		}

		/// <summary>
		/// Cached on first read of JournalParametersContainer and never rebuilt. CallerID only
		/// updates its code name and file paths.
		/// </summary>
		protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

		protected IDocumentManager manager_ = null;
		protected IGUIManager guiManager_ = null;
		protected string documentType_ = string.Empty;
		protected string callerID_ = string.Empty;

		public string DocumentType
		{
			get { return documentType_; }
		}

		/// <summary>
		/// Layout helpers that derive the settings file names from the code name and the session's
		/// layouts path.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		protected LayoutHelper layoutHelper_FilterData_ = null;
		public string CallerID
		{ 
		    get { return callerID_; }
		    set 
		    { 
		        callerID_ = value;
				// Reading JournalParametersContainer here builds the container if needed, which
				// requires manager_ to be set. If CallerID is set before the first build,
				// callerID_ is already in the code name and nothing more happens. After a build
				// with id "", the name ends in "_". Setting "A" then gives the name
				// "journal_viewSTDPersonMain__GENERATED_A", new helpers and new file paths, while
				// setting "" again changes nothing.
				if(!JournalParametersContainer.CodeName.EndsWith(("_"+callerID_).ToString()))
				{
					JournalParametersContainer.CodeName = "journal_viewSTDPersonMain__GENERATED" + "_" + callerID_;
					layoutHelper_ = null;
		        	layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDPersonMain__GENERATED" + "_" + callerID_,
		        	                                                                  string.Empty, 
					        		                                              string.Empty,
					        		                                              manager_.SessionInfo.PathLayouts);
		        	layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDPersonMain__GENERATED"+ "_" + callerID_,
		        	                                                                  string.Empty, 
					        		                                              string.Empty,
					        		                                              manager_.SessionInfo.PathLayouts);
					
					
					// The settings, filter layout and filter data paths all follow the new code
					// name. The columns and source stay as built.
					JournalParametersContainer.SettingsFile = layoutHelper_.FileName;
					JournalParametersContainer.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					JournalParametersContainer.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
					
				} 		    
		    } 
		}

		/// <summary>
		/// Created inside the container build, so it is null until JournalParametersContainer is
		/// first read. JournalUserControl passes whatever value it holds at that point.
		/// </summary>
		protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
		
		public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
		{
			get
			{
				// Returns the cached container. The callerID_ value at the first build fixes the
				// initial code name.
				if (journalParametersContainer_ != null) return journalParametersContainer_;

				// manager_ must be non-null here, because its SessionInfo supplies the layouts
				// path.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDPersonMain__GENERATED" + "_" + callerID_,
		        	                                                                  string.Empty, 
					        		                                              string.Empty,
					        		                                              manager_.SessionInfo.PathLayouts);
		        	layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDPersonMain__GENERATED" + "_" + callerID_,
		        	                                                                  string.Empty, 
					        		                                              string.Empty,
					        		                                              manager_.SessionInfo.PathLayouts);
					System.Resources.ResourceManager resources = new ResourceManager(typeof(JournalUserControl));
					
					
					
					string caption = string.Empty;
					
					
					   caption = "STDPerson";
					    
					
					
					
					
					{
                          BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSTDPersonMain__GENERATED.JournalManager(manager_ );
						
						// Wraps the BLL journal's container together with the GUI manager.
						journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
						
						// All eleven permission flags are switched off for this journal.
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
					}
					
					
					journalParametersContainer_.CodeName = "journal_viewSTDPersonMain__GENERATED" + "_" + callerID_;
					journalParametersContainer_.JournalName = "Физическое лицо";

					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					// The filter settings path is the journal helper's extra-properties file. The
					// filter data path comes from the separate JournalFilterData helper.
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                                         
                                         
                
					{
					string journalcolumCaption = string.Empty;
						try
						{
								journalcolumCaption = resources.GetString ("journal_viewSTDPersonMain__GENERATED_Surname.HeaderText");
								if (string.IsNullOrWhiteSpace(journalcolumCaption))
								{
									journalcolumCaption = "Фамилия";
								}
								
						}
						catch{}
					
					// Each of the eight columns is added with its literal header, string sorting
					// and the same two flags true and false. BirthDay is also sorted as a string.
					journalParametersContainer_.AddJournalColumn("Surname",
					                                             "Фамилия",
                                                                 BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				}
                        
                        
                                         
                
					{
					string journalcolumCaption = string.Empty;
						try
						{
								journalcolumCaption = resources.GetString ("journal_viewSTDPersonMain__GENERATED_Note.HeaderText");
								if (string.IsNullOrWhiteSpace(journalcolumCaption))
								{
									journalcolumCaption = "Примечание";
								}
								
						}
						catch{}
					
					journalParametersContainer_.AddJournalColumn("Note",
					                                             "Примечание",
                                                                 BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				}
                        
                        
                                         
                
					{
					string journalcolumCaption = string.Empty;
						try
						{
								journalcolumCaption = resources.GetString ("journal_viewSTDPersonMain__GENERATED_PhoneNumber.HeaderText");
								if (string.IsNullOrWhiteSpace(journalcolumCaption))
								{
									journalcolumCaption = "Телефон";
								}
								
						}
						catch{}
					
					journalParametersContainer_.AddJournalColumn("PhoneNumber",
					                                             "Телефон",
                                                                 BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				}
                        
                        
                                         
                
					{
					string journalcolumCaption = string.Empty;
						try
						{
								journalcolumCaption = resources.GetString ("journal_viewSTDPersonMain__GENERATED_Gender.HeaderText");
								if (string.IsNullOrWhiteSpace(journalcolumCaption))
								{
									journalcolumCaption = "Пол";
								}
								
						}
						catch{}
					
					journalParametersContainer_.AddJournalColumn("Gender",
					                                             "Пол",
                                                                 BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				}
                        
                        
                                         
                
					{
					string journalcolumCaption = string.Empty;
						try
						{
								journalcolumCaption = resources.GetString ("journal_viewSTDPersonMain__GENERATED_EMail.HeaderText");
								if (string.IsNullOrWhiteSpace(journalcolumCaption))
								{
									journalcolumCaption = "E-mail";
								}
								
						}
						catch{}
					
					journalParametersContainer_.AddJournalColumn("EMail",
					                                             "E-mail",
                                                                 BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				}
                        
                        
                                         
                
					{
					string journalcolumCaption = string.Empty;
						try
						{
								journalcolumCaption = resources.GetString ("journal_viewSTDPersonMain__GENERATED_Name.HeaderText");
								if (string.IsNullOrWhiteSpace(journalcolumCaption))
								{
									journalcolumCaption = "Имя";
								}
								
						}
						catch{}
					
					journalParametersContainer_.AddJournalColumn("Name",
					                                             "Имя",
                                                                 BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				}
                        
                        
                                         
                
					{
					string journalcolumCaption = string.Empty;
						try
						{
								journalcolumCaption = resources.GetString ("journal_viewSTDPersonMain__GENERATED_MiddleName.HeaderText");
								if (string.IsNullOrWhiteSpace(journalcolumCaption))
								{
									journalcolumCaption = "Отчество";
								}
								
						}
						catch{}
					
					journalParametersContainer_.AddJournalColumn("MiddleName",
					                                             "Отчество",
                                                                 BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				}
                        
                        
                                         
                
					{
					string journalcolumCaption = string.Empty;
						try
						{
								journalcolumCaption = resources.GetString ("journal_viewSTDPersonMain__GENERATED_BirthDay.HeaderText");
								if (string.IsNullOrWhiteSpace(journalcolumCaption))
								{
									journalcolumCaption = "Дата рождения";
								}
								
						}
						catch{}
					
					journalParametersContainer_.AddJournalColumn("BirthDay",
					                                             "Дата рождения",
                                                                 BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
				}
                        
						IFDFilter filter = null;
                        
                        
                        
						// One source, viewSTDPersonMain, is added with no filter. Each journal
						// column then maps to the view column of the same name.
						journalParametersContainer_.AddSource("viewSTDPersonMain", filter);
						journalParametersContainer_.AddViewColumn("Surname", "viewSTDPersonMain", "Surname");
						journalParametersContainer_.AddViewColumn("Note", "viewSTDPersonMain", "Note");
						journalParametersContainer_.AddViewColumn("PhoneNumber", "viewSTDPersonMain", "PhoneNumber");
						journalParametersContainer_.AddViewColumn("Gender", "viewSTDPersonMain", "Gender");
						journalParametersContainer_.AddViewColumn("EMail", "viewSTDPersonMain", "EMail");
						journalParametersContainer_.AddViewColumn("Name", "viewSTDPersonMain", "Name");
						journalParametersContainer_.AddViewColumn("MiddleName", "viewSTDPersonMain", "MiddleName");
						journalParametersContainer_.AddViewColumn("BirthDay", "viewSTDPersonMain", "BirthDay");
                        
                        // The filter form is built last, on a container that already holds its
                        // columns and source.
                        JournalFilter f = new JournalFilter();
                        f.Init(journalParametersContainer_);
                        journalParametersContainer_.FilterForm = f;
                        
						return journalParametersContainer_;
			}
		}
		
		public System.Windows.Forms.Form JournalForm
		{
			get 
			{ 
				// Returns a new journal form on every read, bound to this manager.
				if(manager_ == null  || guiManager_ == null ) return null;
				JournalForm f = new JournalForm();
				f.Init(this);
				return f; 
			}
		}
		
		public System.Windows.Forms.UserControl JournalUserControl
		{
			get 
			{ 
				if(manager_ == null  || guiManager_ == null ) return null;
				JournalUserControl j = new JournalUserControl();
				// BLLJournalManager is passed as it stands, which is null if the container has not
				// been built yet.
				j.Init(this as IGUIJournalManager,  BLLJournalManager );
				return j;
				
			}
		}


		public DialogResult JournalFilterFormShow()
		{
			// Abort means the managers are not set. Otherwise a new filter form is shown modally.
			if(manager_ == null  || guiManager_ == null ) return DialogResult.Abort;

			Form f = this.JournalFilterForm;
			return f.ShowDialog();
		}

		public Form JournalFilterForm
		{
			get
			{
				if(manager_ == null  || guiManager_ == null ) return null;
			
				JournalFilterForm f = new JournalFilterForm();
				// Reading JournalParametersContainer builds the shared container if it does not
				// exist yet.
				f.Init(JournalParametersContainer);

				return f;
			}
		}

		public UserControl JournalFilterUserControl
		{
			get
			{
				if(manager_ == null  || guiManager_ == null ) return null;
			
				JournalFilterUserControl f = new JournalFilterUserControl();
				// Uses the same shared container as the filter form, building it on first use.
				f.Init(JournalParametersContainer);

				return f;
			}
		}
		
		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{

			// A null argument is rejected without changing the stored managers.
			if (manager == null || guiManager == null) return false;

			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		public void JournalFormShow()
		{
			if(manager_ == null  || guiManager_ == null ) return;
		 
			System.Windows.Forms.Form f = this.JournalForm;
			// Shows a new journal form modally.
			f.ShowDialog();  
		}

		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				// Returns the resource manager of this assembly.
				return BELLERIA.GUI.Win.Journal.journal_viewSTDPersonMain__GENERATED.Properties.Resources.ResourceManager;
			} 
		}

		
		/// <summary>
		/// No null checks here. The factory members test both managers on each use.
		/// </summary>
		public JournalManager(IDocumentManager manager, IGUIManager guiManager)
		{
			manager_ = manager;
			guiManager_ = guiManager;
		}
	}
}
