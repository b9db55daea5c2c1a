/*
 * Builds and hands out the Windows Forms side of a journal over the viewD_Feature view, limited to
 * rows with one fixed Document_StatusID. The JournalParametersContainer getter builds the
 * parameters container once, on first read, and caches it. That container wraps a BLL journal
 * manager and carries the permission flags, columns, data source, settings file names and filter
 * form. The form, user control and filter properties each return a new control bound to this
 * manager or to that container. manager_ must be set before the container is first read, because
 * building it reads manager_.SessionInfo.PathLayouts.
 */
#define DEBUG
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;

using BELLERIA.GUI.Win;

using BELLERIA.GUI.Common.Types;

using BELLERIA.BLL.Journal.journal_viewD_Feature_FDraft_GENERATED;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FDraft_GENERATED
{
    /// <summary>
    /// GUI journal manager for this Feature journal; the properties and methods below all read the
    /// protected fields declared further down.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        #region public methods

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

        public string DocumentType
        {
            get { return documentType_; }
        }

        /// <summary>
        /// Setting a caller ID gives the journal its own code name and its own layout and filter
        /// files, so each caller keeps separate settings.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                callerID_ = value;
                // Reading JournalParametersContainer here builds the container on first use, and
                // the build already uses the new callerID_, so the branch is skipped. Example: the
                // container is built with "A" and the caller is later set to "B". The code name
                // ends in "_A", not "_B", so the code name and file names are rebuilt for "B".
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    // The code name must follow the same pattern as in the container getter, or
                    // the EndsWith test above would fire on every set.
                    JournalParametersContainer.CodeName = "journal_viewD_Feature_FDraft_GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    // The layout helpers are rebuilt because their file names are derived from the
                    // code name passed to them.
                    layoutHelper_ =
                        new LayoutHelper
                        (BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal,
                        "journal_viewD_Feature_FDraft_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ =
                        new LayoutHelper
                        (BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
                        "journal_viewD_Feature_FDraft_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                   	// Only the three settings file paths are updated. The columns, source and
                   	// filter form built earlier stay as they are.
                   	journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
			journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
			journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

		/// <summary>
		/// Lazy builder of the journal definition. Every call after the first returns the cached
		/// instance, so the steps below run at most once per manager.
		/// </summary>
		public IFDJournalParametersContainer JournalParametersContainer
		{
			get 
			{
				// Once the field is set, this early return also keeps the nested
				// JournalParametersContainer read further down from rebuilding the container.
				if (journalParametersContainer_ != null)
					return journalParametersContainer_;
				System.ComponentModel.ComponentResourceManager resources_ = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
				string tmpString = string.Empty;
				// Both helpers use the same code name but different layout types. The Journal
				// helper supplies the settings file and the extra-properties file, and the
				// JournalFilterData helper supplies the filter-data file.
				layoutHelper_ =
					new LayoutHelper
					(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal,
					"journal_viewD_Feature_FDraft_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ =
					new LayoutHelper
					(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
					"journal_viewD_Feature_FDraft_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);


				tmpString = "Feature";
				// This is the only place the BLL manager is created. JournalUserControl passes
				// this field on, so the container has to have been read before that control is
				// requested.
				BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Feature_FDraft_GENERATED.JournalManager(manager_);


				// The GUI container wraps the BLL manager's container together with the GUI
				// manager, so the settings below are applied to that wrapped container.
				journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

				// Each of these eleven Allow flags is switched off for this journal.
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


				// Same code name as the layout helpers above; the CallerID setter compares against
				// it.
				journalParametersContainer_.CodeName = "journal_viewD_Feature_FDraft_GENERATED_" + callerID_;
				journalParametersContainer_.JournalName = "Feature:  'Draft'";
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;



				string column_FeatureName_text = string.Empty;
				try
				{
					column_FeatureName_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_FeatureName.HeaderText");
					if (string.IsNullOrWhiteSpace(column_FeatureName_text))
						column_FeatureName_text = "Feature name";
				}
				catch { }
				// Each column is registered under a key that must match the first argument of an
				// AddViewColumn call below. Most columns sort as strings; CreatedDT and EditedDT
				// sort as dates and Estimation sorts as a number.
				journalParametersContainer_.AddJournalColumn("FeatureName", "Feature name", ColumnSortType.AsString, true, false, string.Empty);

				string column_ProductID_text = string.Empty;
				try
				{
					column_ProductID_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_ProductID.HeaderText");
					if (string.IsNullOrWhiteSpace(column_ProductID_text))
						column_ProductID_text = "Product";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("ProductID", "Product", ColumnSortType.AsString, true, false, string.Empty);

				string column_IsPublic_text = string.Empty;
				try
				{
					column_IsPublic_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_IsPublic.HeaderText");
					if (string.IsNullOrWhiteSpace(column_IsPublic_text))
						column_IsPublic_text = "Is Public";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("IsPublic", "Is Public", ColumnSortType.AsString, true, false, string.Empty);

				string column_UserRef_text = string.Empty;
				try
				{
					column_UserRef_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_UserRef.HeaderText");
					if (string.IsNullOrWhiteSpace(column_UserRef_text))
						column_UserRef_text = "Feature Owner";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("UserRef", "Feature Owner", ColumnSortType.AsString, true, false, string.Empty);

				string column_CreatedBy_text = string.Empty;
				try
				{
					column_CreatedBy_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_CreatedBy.HeaderText");
					if (string.IsNullOrWhiteSpace(column_CreatedBy_text))
						column_CreatedBy_text = "Created By";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("CreatedBy", "Created By", ColumnSortType.AsString, true, false, string.Empty);

				string column_CreatedDT_text = string.Empty;
				try
				{
					column_CreatedDT_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_CreatedDT.HeaderText");
					if (string.IsNullOrWhiteSpace(column_CreatedDT_text))
						column_CreatedDT_text = "Created";
				}
				catch { }
				// Date sort type, so this column orders chronologically rather than by its text.
				journalParametersContainer_.AddJournalColumn("CreatedDT", "Created", ColumnSortType.AsDate, true, false, string.Empty);

				string column_EditedByRef_text = string.Empty;
				try
				{
					column_EditedByRef_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_EditedByRef.HeaderText");
					if (string.IsNullOrWhiteSpace(column_EditedByRef_text))
						column_EditedByRef_text = "Edited by";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("EditedByRef", "Edited by", ColumnSortType.AsString, true, false, string.Empty);

				string column_EditedDT_text = string.Empty;
				try
				{
					column_EditedDT_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_EditedDT.HeaderText");
					if (string.IsNullOrWhiteSpace(column_EditedDT_text))
						column_EditedDT_text = "Edited time";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("EditedDT", "Edited time", ColumnSortType.AsDate, true, false, string.Empty);

				string column_ColorID_text = string.Empty;
				try
				{
					column_ColorID_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_ColorID.HeaderText");
					if (string.IsNullOrWhiteSpace(column_ColorID_text))
						column_ColorID_text = "Color ID";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("ColorID", "Color ID", ColumnSortType.AsString, true, false, string.Empty);

				string column_PriorityRef_text = string.Empty;
				try
				{
					column_PriorityRef_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_PriorityRef.HeaderText");
					if (string.IsNullOrWhiteSpace(column_PriorityRef_text))
						column_PriorityRef_text = "Priority";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("PriorityRef", "Priority", ColumnSortType.AsString, true, false, string.Empty);

				string column_Estimation_text = string.Empty;
				try
				{
					column_Estimation_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_Estimation.HeaderText");
					if (string.IsNullOrWhiteSpace(column_Estimation_text))
						column_Estimation_text = "Estimation (Hours)";
				}
				catch { }
				// Numeric sort type, so for example 10 sorts after 9, not before it as text would.
				journalParametersContainer_.AddJournalColumn("Estimation", "Estimation (Hours)", ColumnSortType.AsNumeric, true, false, string.Empty);

				string column_AssignetToRef_text = string.Empty;
				try
				{
					column_AssignetToRef_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_AssignetToRef.HeaderText");
					if (string.IsNullOrWhiteSpace(column_AssignetToRef_text))
						column_AssignetToRef_text = "Assigned To";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("AssignetToRef", "Assigned To", ColumnSortType.AsString, true, false, string.Empty);

				string column_SurveySent_text = string.Empty;
				try
				{
					column_SurveySent_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_SurveySent.HeaderText");
					if (string.IsNullOrWhiteSpace(column_SurveySent_text))
						column_SurveySent_text = "SurveySent";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("SurveySent", "SurveySent", ColumnSortType.AsString, true, false, string.Empty);

				string column_UXValidated_text = string.Empty;
				try
				{
					column_UXValidated_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_UXValidated.HeaderText");
					if (string.IsNullOrWhiteSpace(column_UXValidated_text))
						column_UXValidated_text = "UX Validated";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("UXValidated", "UX Validated", ColumnSortType.AsString, true, false, string.Empty);

				string column_UIReady_text = string.Empty;
				try
				{
					column_UIReady_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_UIReady.HeaderText");
					if (string.IsNullOrWhiteSpace(column_UIReady_text))
						column_UIReady_text = "UI Ready";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("UIReady", "UI Ready", ColumnSortType.AsString, true, false, string.Empty);

				string column_ReleaseNotes_text = string.Empty;
				try
				{
					column_ReleaseNotes_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_ReleaseNotes.HeaderText");
					if (string.IsNullOrWhiteSpace(column_ReleaseNotes_text))
						column_ReleaseNotes_text = "Release Notes";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("ReleaseNotes", "Release Notes", ColumnSortType.AsString, true, false, string.Empty);

				string column_BlogPost_text = string.Empty;
				try
				{
					column_BlogPost_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_BlogPost.HeaderText");
					if (string.IsNullOrWhiteSpace(column_BlogPost_text))
						column_BlogPost_text = "Blog Post";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("BlogPost", "Blog Post", ColumnSortType.AsString, true, false, string.Empty);

				string column_DocumentationUpdated_text = string.Empty;
				try
				{
					column_DocumentationUpdated_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_DocumentationUpdated.HeaderText");
					if (string.IsNullOrWhiteSpace(column_DocumentationUpdated_text))
						column_DocumentationUpdated_text = "Documentation Updated";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("DocumentationUpdated", "Documentation Updated", ColumnSortType.AsString, true, false, string.Empty);

				string column_SalesTeamTraining_text = string.Empty;
				try
				{
					column_SalesTeamTraining_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_SalesTeamTraining.HeaderText");
					if (string.IsNullOrWhiteSpace(column_SalesTeamTraining_text))
						column_SalesTeamTraining_text = "Sales Team Training";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("SalesTeamTraining", "Sales Team Training", ColumnSortType.AsString, true, false, string.Empty);

				string column_WebinarScheduled_text = string.Empty;
				try
				{
					column_WebinarScheduled_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_WebinarScheduled.HeaderText");
					if (string.IsNullOrWhiteSpace(column_WebinarScheduled_text))
						column_WebinarScheduled_text = "Webinar Scheduled";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("WebinarScheduled", "Webinar Scheduled", ColumnSortType.AsString, true, false, string.Empty);

				string column_SocialMediaUpdateReady_text = string.Empty;
				try
				{
					column_SocialMediaUpdateReady_text = resources_.GetString("journal_viewD_Feature_FDraft_GENERATED_SocialMediaUpdateReady.HeaderText");
					if (string.IsNullOrWhiteSpace(column_SocialMediaUpdateReady_text))
						column_SocialMediaUpdateReady_text = "Social Media Update Ready";
				}
				catch { }
				journalParametersContainer_.AddJournalColumn("SocialMediaUpdateReady", "Social Media Update Ready", ColumnSortType.AsString, true, false, string.Empty);



				// Registers viewD_Feature as the data source with one equality filter on
				// Document_StatusID against a fixed Guid. This goes through the property, not the
				// field, but the field is already assigned, so the getter returns at once.
				JournalParametersContainer.AddSource("viewD_Feature",
					FilterHelper.CreateSimpleFilter(null, "Document_StatusID", FDFilter_operand.equal, new Guid("02316587-e7a2-4a92-8fcf-e1a49c857545")));
				// Each call binds a journal column key to the same-named field of viewD_Feature.
				// Together these cover the keys added with AddJournalColumn above.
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

				// The filter form is initialised last, after the columns and source exist, and is
				// then stored on the container.
				JournalFilter filter2 = new JournalFilter();
				filter2.Init(journalParametersContainer_);
				journalParametersContainer_.FilterForm = filter2;
				return journalParametersContainer_;
			}
		}

        #endregion

        #region protected members

        /// <summary>
        /// Cached result of the JournalParametersContainer getter; it stays null until that getter
        /// first runs.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Supplies SessionInfo.PathLayouts to the layout helpers and is passed to the BLL journal
        /// manager. The constructor, Init and the Manager setter can all replace it.
        /// </summary>
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
        protected string documentType_ = string.Empty;
        /// <summary>
        /// Stays empty unless CallerID is set, which gives code names ending in a bare underscore.
        /// </summary>
        protected string callerID_ = string.Empty;
        /// <summary>
        /// Replaced both when the container is first built and when a new caller ID is set.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Assigned only in the JournalParametersContainer getter.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;

        #endregion

        #region constructors
        /// <summary>
        /// Stores both managers as given, without null checks. The member methods below check for
        /// null themselves and return early.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        /// <summary>
        /// Rejects a null argument by returning false and keeping the current values; otherwise it
        /// overwrites both and returns true.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null)
                return false;
            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }


        /// <summary>
        /// Does nothing when either manager is missing; otherwise it blocks until the modal journal
        /// form closes.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null) return;
            Form journalForm = this.JournalForm;
            journalForm.ShowDialog();
        }
        /// <summary>
        /// Builds a new form on every read, or returns null when either manager is missing.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalForm journalForm = new JournalForm();
                journalForm.Init(this);
                return journalForm;
            }
        }
        /// <summary>
        /// Builds a new control on every read and hands it this manager and the cached BLL manager.
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalUserControl journalUserControl = new JournalUserControl();
                journalUserControl.Init(this, BLLJournalManager);
                return journalUserControl;
            }
        }
        /// <summary>
        /// Returns Abort when either manager is missing; otherwise it returns the result of the
        /// modal filter form.
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null) return DialogResult.Abort;
            Form journalFilterForm = this.JournalFilterForm;
            return journalFilterForm.ShowDialog();
        }
        /// <summary>
        /// Reading JournalParametersContainer here builds the container on first use, so the filter
        /// form always receives a complete definition.
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalFilterForm journalFilterForm = new JournalFilterForm();
                journalFilterForm.Init(JournalParametersContainer);
                return journalFilterForm;
            }
        }
        /// <summary>
        /// Same lazy build as the filter form, but this returns a control to embed rather than a
        /// separate dialog.
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;
                JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
                journalFilterUserControl.Init(JournalParametersContainer);
                return journalFilterUserControl;
            }
        }
        /// <summary>
        /// Returns the resource manager that belongs to this journal's project, not the
        /// JournalUserControl resources used while building the container.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return global::BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FDraft_GENERATED.Properties.Resources.ResourceManager;
            }
        }

        #endregion
    }

}
