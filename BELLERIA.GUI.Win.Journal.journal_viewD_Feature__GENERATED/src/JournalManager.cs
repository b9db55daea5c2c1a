/*
 * Configures and hands out the Feature journal over the viewD_Feature view, together with its
 * filter form and controls. The JournalParametersContainer getter builds the parameter container
 * once and caches it: layout files keyed by the caller ID, 21 display columns, the data source and
 * its column mapping, and a filter form. The document manager must be set before that getter runs,
 * because the getter reads the layout path from the manager's session info. Setting CallerID also
 * runs the getter and then repoints the code name and layout files at the new ID. The form and
 * control properties build a new instance on every read and wire it either to this manager or to
 * the cached container.
 */
using System;
using BELLERIA.BLL.Common;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL; 

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature__GENERATED
{
	public class JournalManager: BELLERIA.GUI.Win.IGUIJournalManager
	{
		/// <summary>
		/// Null until the JournalParametersContainer getter first runs; after that the same
		/// instance is returned and only CallerID changes it.
		/// </summary>
		protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
		/// <summary>
		/// Supplies the session info whose layout path decides where the layout files live; it must
		/// be non-null before the container is built or the caller ID is set.
		/// </summary>
		protected BELLERIA.BLL.IDocumentManager manager_=null;
		protected BELLERIA.GUI.Win.IGUIManager  guiManager_ = null;
		protected string                  documentType_ = string.Empty;
		protected string callerID_ = string.Empty;
		/// <summary>
		/// Layout helpers for the journal grid and for its saved filter data. Both are rebuilt
		/// whenever the caller ID changes the code name.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_=null;
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_= null;
		/// <summary>
		/// Assigned only when the container is first built, and then passed to each new
		/// JournalUserControl.
		/// </summary>
		protected BLL.IBLLJournalManager BLLJournalManager = null;

		public BELLERIA.BLL.IDocumentManager Manager
		{
			get{return manager_;}
			set{manager_=value;}
		}
		public BELLERIA.GUI.Win.IGUIManager GUIManager
		{
			get{return guiManager_;}
			set{guiManager_=value;}
		} 
		public string DocumentType
		{
			get{return documentType_;}
		}
		public string CallerID
		{
			get{return callerID_;}
			set
			{
				// The ID is stored before the container is read below. A first-time build
				// therefore already uses this ID, and the check that follows finds nothing to
				// change.
				callerID_ = value;
				// For a container built earlier under another ID, the code name is rebuilt when it
				// does not end in an underscore plus the new ID. Example: built with an empty ID,
				// the name is journal_viewD_Feature__GENERATED_; setting 7 makes it
				// journal_viewD_Feature__GENERATED_7 and points the three settings files at the
				// new layout names. Setting 7 again changes nothing. Columns, source and filter
				// form stay as first built.
				if(!JournalParametersContainer.CodeName.EndsWith("_"+callerID_))
				{
					JournalParametersContainer.CodeName = "journal_viewD_Feature__GENERATED_"+callerID_;
					layoutHelper_ = null;
					layoutHelper_=new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal,"journal_viewD_Feature__GENERATED_"+callerID_,string.Empty,string.Empty,manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData,"journal_viewD_Feature__GENERATED_"+callerID_, string.Empty,string.Empty, manager_.SessionInfo.PathLayouts);

					// The grid helper provides both the layout file and its extra-properties file;
					// the filter-data helper provides the saved filter file.
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}

			}
		}

        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // The cached container is returned when it exists, so the build below runs at most
                // once per instance.
                if (journalParametersContainer_ != null)
                {

                    return journalParametersContainer_;
                }

                // Both helpers are keyed by the same code name, so each caller ID gets its own
                // layout files under the session's layout path. The build throws if manager_ is
                // null, because it reads SessionInfo.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Feature__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Feature__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Column header texts are looked up in the resources belonging to
                // JournalUserControl.
                System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                string journalName = string.Empty;
                journalName = "Feature";
                // The BLL journal manager supplies the base parameter container, which the GUI
                // container wraps together with the GUI manager.
                BLLJournalManager = new BLL.Journal.journal_viewD_Feature__GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // Every Allow flag is set to false, so the container permits none of add, open,
                // edit, delete, action, filter, report, search, settings, drop or refresh.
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

                // The code name repeats the layout key used above, so the CallerID setter can
                // later detect an ID change from its suffix.
                journalParametersContainer_.CodeName = "journal_viewD_Feature__GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Feature";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                string headerText = string.Empty;


                // Each block looks up the resource key journal_viewD_Feature__GENERATED_ followed
                // by the column name and HeaderText, and uses a fixed English text when the result
                // is missing or blank. The empty catch keeps a failed lookup from stopping the
                // build and leaves headerText unchanged.
                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_FeatureName.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Feature name";
                    }
                }
                catch
                {
                }
                // Each column is added with its key, display text, sort type and two fixed flags.
                // The same key is mapped to a view field further down.
                journalParametersContainer_.AddJournalColumn("FeatureName", "Feature name", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_ProductID.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Product";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ProductID", "Product", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_IsPublic.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Is Public";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsPublic", "Is Public", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_UserRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Feature Owner";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("UserRef", "Feature Owner", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_CreatedBy.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Created By";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("CreatedBy", "Created By", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_CreatedDT.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Created";
                    }
                }
                catch
                {
                }
                // CreatedDT and EditedDT are the only columns given a descending sort type; every
                // other column uses None.
                journalParametersContainer_.AddJournalColumn("CreatedDT", "Created", BLL.ColumnSortType.Desc, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_EditedByRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Edited by";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("EditedByRef", "Edited by", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_EditedDT.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Edited time";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("EditedDT", "Edited time", BLL.ColumnSortType.Desc, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_ColorID.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Color ID";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ColorID", "Color ID", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_PriorityRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Priority";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("PriorityRef", "Priority", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_Estimation.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Estimation (Hours)";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Estimation", "Estimation (Hours)", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_AssignetToRef.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Assigned To";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("AssignetToRef", "Assigned To", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_SurveySent.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "SurveySent";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("SurveySent", "SurveySent", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_UXValidated.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "UX Validated";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("UXValidated", "UX Validated", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_UIReady.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "UI Ready";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("UIReady", "UI Ready", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_ReleaseNotes.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Release Notes";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ReleaseNotes", "Release Notes", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_BlogPost.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Blog Post";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("BlogPost", "Blog Post", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_DocumentationUpdated.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Documentation Updated";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("DocumentationUpdated", "Documentation Updated", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_SalesTeamTraining.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Sales Team Training";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("SalesTeamTraining", "Sales Team Training", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_WebinarScheduled.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Webinar Scheduled";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("WebinarScheduled", "Webinar Scheduled", BLL.ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = componentResourceManager.GetString("journal_viewD_Feature__GENERATED_SocialMediaUpdateReady.HeaderText");
                    if (String.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Social Media Update Ready";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("SocialMediaUpdateReady", "Social Media Update Ready", BLL.ColumnSortType.None, true, false, string.Empty);

                // The source is registered with a null filter, so no filter object is attached to
                // viewD_Feature at this point.
                BELLERIA.IFDFilter filter = null;
                journalParametersContainer_.AddSource("viewD_Feature", filter);

                // Each call pairs a journal column key from above with the field of the same name
                // in viewD_Feature. All 21 keys appear in both lists, in the same order.
                journalParametersContainer_.AddViewColumn("FeatureName", "viewD_Feature", "FeatureName");

                journalParametersContainer_.AddViewColumn("ProductID", "viewD_Feature", "ProductID");

                journalParametersContainer_.AddViewColumn("IsPublic", "viewD_Feature", "IsPublic");

                journalParametersContainer_.AddViewColumn("UserRef", "viewD_Feature", "UserRef");

                journalParametersContainer_.AddViewColumn("CreatedBy", "viewD_Feature", "CreatedBy");

                journalParametersContainer_.AddViewColumn("CreatedDT", "viewD_Feature", "CreatedDT");

                journalParametersContainer_.AddViewColumn("EditedByRef", "viewD_Feature", "EditedByRef");

                journalParametersContainer_.AddViewColumn("EditedDT", "viewD_Feature", "EditedDT");

                journalParametersContainer_.AddViewColumn("ColorID", "viewD_Feature", "ColorID");

                journalParametersContainer_.AddViewColumn("PriorityRef", "viewD_Feature", "PriorityRef");

                journalParametersContainer_.AddViewColumn("Estimation", "viewD_Feature", "Estimation");

                journalParametersContainer_.AddViewColumn("AssignetToRef", "viewD_Feature", "AssignetToRef");

                journalParametersContainer_.AddViewColumn("SurveySent", "viewD_Feature", "SurveySent");

                journalParametersContainer_.AddViewColumn("UXValidated", "viewD_Feature", "UXValidated");

                journalParametersContainer_.AddViewColumn("UIReady", "viewD_Feature", "UIReady");

                journalParametersContainer_.AddViewColumn("ReleaseNotes", "viewD_Feature", "ReleaseNotes");

                journalParametersContainer_.AddViewColumn("BlogPost", "viewD_Feature", "BlogPost");

                journalParametersContainer_.AddViewColumn("DocumentationUpdated", "viewD_Feature", "DocumentationUpdated");

                journalParametersContainer_.AddViewColumn("SalesTeamTraining", "viewD_Feature", "SalesTeamTraining");

                journalParametersContainer_.AddViewColumn("WebinarScheduled", "viewD_Feature", "WebinarScheduled");

                journalParametersContainer_.AddViewColumn("SocialMediaUpdateReady", "viewD_Feature", "SocialMediaUpdateReady");

                // This runs after the columns and source are added, so the container the filter
                // receives already holds them.
                JournalFilter journalFilter = new JournalFilter();
                journalFilter.Init(journalParametersContainer_);

                journalParametersContainer_.FilterForm = journalFilter;

                return journalParametersContainer_;

            }
        }

		/// <summary>
		/// The constructor stores both managers as given, even null. In that case the form and
		/// control properties return null until Init supplies non-null managers.
		/// </summary>
		public JournalManager(BELLERIA.BLL.IDocumentManager manager,BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			manager_=manager;
			guiManager_=guiManager;
		}

		public bool Init(BELLERIA.BLL.IDocumentManager manager,BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			// Init rejects a null argument by returning false, leaving the previously stored
			// managers in place.
			if(manager==null || guiManager==null) return false;
			manager_=manager;
			guiManager_=guiManager;
			return true;
		}

		public void JournalFormShow()
		{
			// Does nothing when either manager is missing; in that case JournalForm would return
			// null.
			if(manager_==null || guiManager_==null) return;
			Form journalForm = JournalForm;
			// The form is shown modally, so this call returns only after the form closes; the
			// dialog result is not used.
			journalForm.ShowDialog();
		}


		
		public Form JournalForm
		{
			get
			{
				// Each read builds and initialises a new form instead of returning a cached one.
				if(manager_==null || guiManager_==null) return null;
				JournalForm journalForm = new JournalForm();
				journalForm.Init(this);
				return journalForm;
			}
		}

		public UserControl JournalUserControl
		{
			get
			{
				if(manager_==null || guiManager_==null) return null;
				
				JournalUserControl journalUserControl = new JournalUserControl();
				// BLLJournalManager is assigned only when JournalParametersContainer is first
				// built. If this property is read before that, the control receives null.
				journalUserControl.Init(this,BLLJournalManager);

				return journalUserControl;
			}
		}



		public DialogResult JournalFilterFormShow()
		{
			// Returns Abort without showing anything when either manager is missing.
			if(manager_==null || guiManager_==null)  return DialogResult.Abort;
			Form journalFilterForm = JournalFilterForm;
			return journalFilterForm.ShowDialog();
		}

		public Form JournalFilterForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;
				JournalFilterForm journalFilterForm = new JournalFilterForm();
				// Reading JournalParametersContainer here builds the container on first use. After
				// that, every filter form and filter control receives the same cached instance.
				journalFilterForm.Init(JournalParametersContainer);
				return journalFilterForm;
			}
		}

		public UserControl JournalFilterUserControl
		{
			get
			{
				if(manager_==null || guiManager_==null) return null;
				JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
				// Like the filter form, this control receives the shared container and builds it
				// if needed, so the manager's session info must already be available.
				journalFilterUserControl.Init(JournalParametersContainer);
				return journalFilterUserControl;
			}
		}


		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				// Returns the project's own generated resources. These are separate from the
				// JournalUserControl resources used for column headers.
				return  BELLERIA.GUI.Win.Journal.journal_viewD_Feature__GENERATED.Properties.Resources.ResourceManager;
			}
		}

	}

}
