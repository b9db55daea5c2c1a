	/*
	 * Supplies the UI with what it needs to show a journal over the viewQ_Document view. That is a
	 * parameters container describing columns, data source, field mapping, permissions and
	 * settings files, plus factories for the journal and filter forms and user controls. The
	 * container is built on the first read of JournalParametersContainer, which also creates the
	 * BLL journal manager, and is cached after that. manager_ and guiManager_ must be set, through
	 * the constructor or Init, before that first read, because building the layout helpers reads
	 * manager_.SessionInfo. Setting CallerID changes the code name and settings files, so each
	 * caller keeps its own saved layout and filters.
	 */
	using BELLERIA;
	using BELLERIA.BLL;
	using BELLERIA.GUI.Common.Types;
	using BELLERIA.GUI.Win;
	using System;
	using BELLERIA.BLL.Common;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.GUI.Win.Journal.journal_viewQ_Document__GENERATED;

	namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Document__GENERATED
	{
		public class JournalManager : IGUIJournalManager
		{
			public BELLERIA.BLL.IDocumentManager Manager
			{
				get
				{
					return this.manager_;
				}
				
				set
				{
					this.manager_ = value;
				}
			}
			
			public BELLERIA.GUI.Win.IGUIManager GUIManager
			{
				get
				{
					return this.guiManager_;
				}
				
				set
				{
					this.guiManager_ = value;
				}
			}
			
			public string DocumentType
			{
				get
				{
					return this.documentType_;
				}
			}
			
			public string CallerID
			{
				get
				{
					return this.callerID_;
				}
				set
				{
					this.callerID_ = value;
					// If the container has not been built yet, reading it here builds it with the
					// new callerID_ already in place, so the name matches and nothing is rebuilt.
					// For example, CallerID "A" gives the code name
					// "journal_viewQ_Document__GENERATED_A". Changing it to "B" fails this check
					// and moves all three settings files to the layouts named for "_B".
					if(!((IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName.EndsWith("_" + this.callerID_))
					{
						((IFDBLLJournalParametersContainer)JournalParametersContainer).CodeName = "journal_viewQ_Document__GENERATED" + "_" + this.callerID_;
						// Two helpers are kept: the journal layout supplies the settings file and
						// the extra-properties filter file, and the filter-data layout supplies
						// the file for saved filter data.
						this.layoutHelper_ = null;
						this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewQ_Document__GENERATED" + "_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
						this.layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewQ_Document__GENERATED" + "_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
						((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
						((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
						((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;
					}
				}
			}
			
			public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
			{
				get
				{
					// Once built, the same container is returned on every later read; the else
					// branch runs only while the field is still null.
					if(this.journalParametersContainer_ != null)
					{
						return this.journalParametersContainer_;
					}
					else
					{
						this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewQ_Document__GENERATED" + "_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
						this.layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewQ_Document__GENERATED" + "_" + this.callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
						// Header texts are looked up in the resources of JournalUserControl, so
						// captions defined there take priority over the literal fallbacks below.
						System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
						
						// BLLJournalManager is assigned only here, so it stays null until this
						// getter has run once.
						this.BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewQ_Document__GENERATED.JournalManager(this.manager_);
						this.journalParametersContainer_ = new FDJournalParametersContainerEx(this.BLLJournalManager.JournalParametersContainer, this.guiManager_);
						
						((IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowAction = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowReport = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowSearch = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;
						((IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;
						
						((IFDBLLJournalParametersContainer)journalParametersContainer_).CodeName = "journal_viewQ_Document__GENERATED" + "_" + this.callerID_;
						((IFDBLLJournalParametersContainer)journalParametersContainer_).JournalName = "Документ";
						((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
						((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
						((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;
						
						#region Add Journal Column
						string columnName = string.Empty;
						// A missing or blank resource falls back to the literal. If the lookup
						// throws, the empty catch leaves columnName as it was: empty for this
						// first column, or the previous header for later ones.
						try
						{
							columnName = resources.GetString("journal_viewQ_Document__GENERATED_Name.HeaderText");
							if(string.IsNullOrWhiteSpace(columnName))
							{
								columnName = "Наименование";
							}
						}
						catch
						{
						}
						((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Name", columnName, ColumnSortType.AsString, true, false, string.Empty);
						// Number sorts as a number and CreatedDT as a date; the other columns sort
						// as strings.
						try
						{
							columnName = resources.GetString("journal_viewQ_Document__GENERATED_Number.HeaderText");
							if(string.IsNullOrWhiteSpace(columnName))
							{
								columnName = "№";
							}
						}
						catch
						{
						}
						((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("Number", columnName, ColumnSortType.AsNumeric, true, false, string.Empty);
						try
						{
							columnName = resources.GetString("journal_viewQ_Document__GENERATED_CreatedBy.HeaderText");
							if(string.IsNullOrWhiteSpace(columnName))
							{
								columnName = "Создал";
							}
						}
						catch
						{
						}
						((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedBy", columnName, ColumnSortType.AsString, true, false, string.Empty);
						try
						{
							columnName = resources.GetString("journal_viewQ_Document__GENERATED_CreatedDT.HeaderText");
							if(string.IsNullOrWhiteSpace(columnName))
							{
								columnName = "Создан";
							}
						}
						catch
						{
						}
						((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("CreatedDT", columnName, ColumnSortType.AsDate, true, false, string.Empty);
						try
						{
							columnName = resources.GetString("journal_viewQ_Document__GENERATED_URL.HeaderText");
							if(string.IsNullOrWhiteSpace(columnName))
							{
								columnName = "URL";
							}
						}
						catch
						{
						}
						((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("URL", columnName, ColumnSortType.AsString, true, false, string.Empty);
						try
						{
							columnName = resources.GetString("journal_viewQ_Document__GENERATED_MainProject.HeaderText");
							if(string.IsNullOrWhiteSpace(columnName))
							{
								columnName = "Основной проект";
							}
						}
						catch
						{
						}
						((IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("MainProject", columnName, ColumnSortType.AsString, true, false, string.Empty);
						#endregion
						#region SQL Sources
						
						#region viewQ_Document
						// The view is registered as the source with a null filter. Each journal
						// column is then mapped to the field of the same name in viewQ_Document,
						// so column keys and view field names must match.
						IFDFilter filter = null;
						((IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewQ_Document", filter);
						#endregion
						
						#region SQL Fields
						 ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Name", "viewQ_Document", "Name");
						 ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Number", "viewQ_Document", "Number");
						 ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedBy", "viewQ_Document", "CreatedBy");
						 ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("CreatedDT", "viewQ_Document", "CreatedDT");
						 ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("URL", "viewQ_Document", "URL");
						 ((IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("MainProject", "viewQ_Document", "MainProject");
						#endregion
						
						#endregion
						// The filter form is initialized with the container before it is attached
						// to it. The finished container is then returned, and later reads take the
						// cached branch.
						JournalFilter filterForm = new JournalFilter();
						filterForm.Init(this.journalParametersContainer_);
						journalParametersContainer_.FilterForm = (IGUIFilter2)filterForm;
						return journalParametersContainer_;
					}
				}
			}
			/// <summary>
			/// This stays null until the first read of JournalParametersContainer.
			/// </summary>
			protected IFDJournalParametersContainer journalParametersContainer_ = null;
			protected BELLERIA.BLL.IDocumentManager manager_ = null;
			protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
			protected string documentType_ = string.Empty;
			/// <summary>
			/// Forms part of the code name and the layout file names; it is empty until CallerID is
			/// set.
			/// </summary>
			protected string callerID_ = string.Empty;
			protected LayoutHelper layoutHelper_ = null;
			protected LayoutHelper layoutHelper_FilterData_ = null;
			
			protected IBLLJournalManager BLLJournalManager = null;
			
			/// <summary>
			/// Stores the managers without checking them; the factory members below check for null
			/// instead.
			/// </summary>
			public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
			{
				this.manager_ = manager;
				this.guiManager_ = guiManager;
			}
			/// <summary>
			/// A null manager or GUI manager is rejected, leaving the current ones unchanged and
			/// returning false.
			/// </summary>
			public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
			{
				if(manager == null || guiManager == null)
					return false;
				
				this.manager_ = manager;
				this.guiManager_ = guiManager;
				return true;
			}
			
			public void JournalFormShow()
			{
				if(this.manager_ == null || this.guiManager_ == null)
					return;
				
				// A new form is created on each call and shown modally, so this blocks until the
				// form closes.
				Form journalForm = this.JournalForm;
				journalForm.ShowDialog();
			}
			
			public Form JournalForm
			{
				get
				{
					if(this.manager_ == null || this.guiManager_ == null)
						return null;
					
					// Each read builds a new form initialized with this manager; nothing is
					// cached.
					JournalForm journalForm = new JournalForm();
					journalForm.Init(this);
					
					return journalForm;
				}
			}
			
			public UserControl JournalUserControl
			{
				get
				{
					if(this.manager_ == null || this.guiManager_ == null)
						return null;
					
					JournalUserControl journalUserControl = new JournalUserControl();
					// BLLJournalManager is passed as it currently stands; it is null unless
					// JournalParametersContainer has been read earlier.
					journalUserControl.Init(this, BLLJournalManager);
					
					return journalUserControl;
				}
			}
			
			public DialogResult JournalFilterFormShow()
			{
				// Abort tells the caller that a manager is missing and no dialog was shown.
				if(this.manager_ == null || this.guiManager_ == null)
					return System.Windows.Forms.DialogResult.Abort;
				
				Form filterForm = this.JournalFilterForm;
				return filterForm.ShowDialog();
			}
			
			public Form JournalFilterForm
			{
				get
				{
					if(this.manager_ == null || this.guiManager_ == null)
						return null;
					
					JournalFilterForm journalFilterForm = new JournalFilterForm();
					// Reading JournalParametersContainer here builds the container if needed, so
					// the filter form always gets a filled-in one.
					journalFilterForm.Init(this.JournalParametersContainer);
					
					return journalFilterForm;
				}
			}
			
			public UserControl JournalFilterUserControl
			{
				get
				{
					if(this.manager_ == null || this.guiManager_ == null)
						return null;
					
					JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
					// As with the filter form, the container is built on demand before it is
					// handed over.
					journalFilterUserControl.Init(this.JournalParametersContainer);
					
					return journalFilterUserControl;
				}
			}
			
			public System.Resources.ResourceManager JournalResourceManager
			{
				get
				{
					// Returns this project's own resources, not the JournalUserControl resources
					// used for the column headers.
					return Properties.Resources.ResourceManager;
				}
			}
			
		}
	}
