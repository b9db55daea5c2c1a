/*
 * Builds and hands out the configuration and windows for a journal of Feature records from the
 * view viewD_Feature, limited to rows whose Document_StatusID equals a fixed status GUID. The
 * JournalParametersContainer getter does the main work once, lazily. It makes layout helpers for
 * the settings file paths, creates the business-layer journal manager and wraps its container,
 * then switches off every Allow flag. It also registers twenty-one columns with their view
 * mappings and the status filter, and attaches a JournalFilter. The form and control properties
 * create a new window or control on every read, and each receives this manager or that container.
 * Manager and GUIManager must be set first, and CallerID renames an already built container and
 * repoints its settings files.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Constants;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FSuccess_GENERATED
{
    public class JournalManager : IGUIJournalManager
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
        /// Read-only; returns documentType_, which starts as an empty string.
        /// </summary>
        public string DocumentType
        {
            get { return documentType_; }
        }
        /// <summary>
        /// Gives this journal its own layout and filter files per caller. The setter stores the
        /// value first, then reads JournalParametersContainer. If the container was not built yet,
        /// that read builds it with the new ID, the EndsWith test below then passes, and nothing
        /// more happens.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                callerID_ = value;
                // Only an already built container with another caller's suffix is renamed and
                // repointed. Example: built with ID A, its CodeName ends in "_A"; setting B fails
                // this test, so the code name becomes journal_viewD_Feature_FSuccess_GENERATED_B
                // and the three settings paths come from new helpers for that name. Columns,
                // source, filter form and the business-layer manager stay as first built.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewD_Feature_FSuccess_GENERATED_" + callerID_;

                    // Both helpers are rebuilt from the new name and
                    // manager_.SessionInfo.PathLayouts, so manager_ must be set before CallerID
                    // changes.
                    layoutHelper_ = null;
                    layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal,
                            "journal_viewD_Feature_FSuccess_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    layoutHelper_FilterData_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
                            "journal_viewD_Feature_FSuccess_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // The main layout file and its extra-properties file both come from
                    // layoutHelper_; the filter-data file comes from the separate
                    // JournalFilterData helper.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                }
            }
        }

        /// <summary>
        /// Builds the container on the first read and returns the same instance afterwards, so the
        /// steps below run once per JournalManager. manager_ must be set, because the build uses
        /// its SessionInfo and passes it to the business-layer manager.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // The layout helpers are made first because the settings file paths assigned
                // further down are read from them.
                layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal,
                        "journal_viewD_Feature_FSuccess_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                layoutHelper_FilterData_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData,
                        "journal_viewD_Feature_FSuccess_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Header captions are looked up in the resources of the shared JournalUserControl
                // type, not in this project's own resources returned by JournalResourceManager.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.JournalUserControl));
                string returnString = string.Empty;

                returnString = "Feature";

                // Creates the business-layer journal manager and keeps it in BLLJournalManager,
                // which JournalUserControl later passes on. Its container is wrapped below
                // together with the GUI manager.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Feature_FSuccess_GENERATED.JournalManager(manager_);

                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // Every user action is switched off: adding, opening, editing, deleting, actions,
                // filtering, reports, search, settings, drag and drop, and refresh.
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

                // Same name pattern as in the CallerID setter, whose EndsWith test depends on this
                // suffix.
                journalParametersContainer_.CodeName = "journal_viewD_Feature_FSuccess_GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Feature:  'Success'";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                
                string HeaderText = string.Empty;


                // Each column follows the same pattern. It tries to read a localized header, falls
                // back to the English caption when the entry is missing or blank, and swallows any
                // lookup exception so the build goes on. The column is then added with the English
                // caption.
                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_FeatureName.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Feature name";
                    }
                }
                catch { }
                // The column key FeatureName reappears in AddViewColumn below, which ties it to
                // the view column of the same name.
                journalParametersContainer_.AddJournalColumn("FeatureName", "Feature name", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_ProductID.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Product";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("ProductID", "Product", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_IsPublic.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Is Public";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("IsPublic", "Is Public", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_UserRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Feature Owner";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("UserRef", "Feature Owner", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_CreatedBy.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Created By";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("CreatedBy", "Created By", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_CreatedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Created";
                    }
                }
                catch { }
                // CreatedDT and EditedDT sort as dates and Estimation as a number; all other
                // columns sort as strings.
                journalParametersContainer_.AddJournalColumn("CreatedDT", "Created", ColumnSortType.AsDate, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_EditedByRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Edited by";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("EditedByRef", "Edited by", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_EditedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Edited time";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("EditedDT", "Edited time", ColumnSortType.AsDate, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_ColorID.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Color ID";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("ColorID", "Color ID", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_PriorityRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Priority";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("PriorityRef", "Priority", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_Estimation.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Estimation (Hours)";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("Estimation", "Estimation (Hours)", ColumnSortType.AsNumeric, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_AssignetToRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Assigned To";
                    }
                }
                catch { }
                // AssignetToRef is used as both the column key and the view column name, while its
                // caption reads Assigned To.
                journalParametersContainer_.AddJournalColumn("AssignetToRef", "Assigned To", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_SurveySent.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "SurveySent";
                    }
                }
                catch { }
                // SurveySent has no spaced caption, so its fallback and caption are the column key
                // itself.
                journalParametersContainer_.AddJournalColumn("SurveySent", "SurveySent", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_UXValidated.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "UX Validated";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("UXValidated", "UX Validated", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_UIReady.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "UI Ready";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("UIReady", "UI Ready", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_ReleaseNotes.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Release Notes";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("ReleaseNotes", "Release Notes", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_BlogPost.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Blog Post";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("BlogPost", "Blog Post", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_DocumentationUpdated.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Documentation Updated";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("DocumentationUpdated", "Documentation Updated", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_SalesTeamTraining.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Sales Team Training";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("SalesTeamTraining", "Sales Team Training", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_WebinarScheduled.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Webinar Scheduled";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("WebinarScheduled", "Webinar Scheduled", ColumnSortType.AsString, true, false, string.Empty);

                try
                {
                    HeaderText = resources.GetString("journal_viewD_Feature_FSuccess_GENERATED_SocialMediaUpdateReady.HeaderText");
                    if (string.IsNullOrWhiteSpace(HeaderText))
                    {
                        HeaderText = "Social Media Update Ready";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("SocialMediaUpdateReady", "Social Media Update Ready", ColumnSortType.AsString, true, false, string.Empty);

                // tmp_filter starts null, is passed into CreateSimpleFilter and receives the
                // result in the same expression.
                IFDFilter tmp_filter = null;

                // Registers viewD_Feature as the data source, limited to rows whose
                // Document_StatusID equals the fixed GUID below.
                journalParametersContainer_.AddSource("viewD_Feature", tmp_filter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(
                                                        tmp_filter, 
                                                        "Document_StatusID", 
                                                        FDFilter_operand.equal, 

                                                         new Guid("3360902f-ad42-4a4f-ad49-9d562631fb74")
                            ));
                // Maps each journal column key to the viewD_Feature column it reads from; the key
                // and the view column name are identical for all twenty-one columns.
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


                // The filter form is created and initialised only after columns, source and view
                // mappings are in place, then stored on the container as its FilterForm.
                JournalFilter jf = new JournalFilter();
                jf.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = jf;

                return journalParametersContainer_;
            }

        }

        /// <summary>
        /// Built lazily by the JournalParametersContainer getter; null until then.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
        protected string documentType_ = string.Empty;

        /// <summary>
        /// Part of the code name and file names. It is empty until CallerID is set, so a container
        /// built before that uses a name ending in the bare underscore.
        /// </summary>
        protected string callerID_ = string.Empty;

        protected BLL.Common.LayoutHelper layoutHelper_ = null;

        protected BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

		/// <summary>
		/// Set only in the JournalParametersContainer getter.
		/// </summary>
		protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

        
        /// <summary>
        /// Stores both managers as given without checking for null; the public members below treat
        /// a null in either as not ready.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        /// <summary>
        /// Replaces both managers only when neither is null; otherwise it returns false and keeps
        /// the current ones. It does not rebuild a container that already exists.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null) return false;
            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }

        /// <summary>
        /// Shows a new journal form modally, or does nothing when either manager is missing.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null) return;

            Form j = JournalForm;
            j.ShowDialog();
        }

        /// <summary>
        /// Each read makes a new JournalForm bound to this manager, or returns null when either
        /// manager is missing.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalForm j = new JournalForm();
                j.Init(this);
                return j;
            }
        }

        /// <summary>
        /// Each read makes a new control and passes BLLJournalManager as it stands. That field is
        /// set only inside the JournalParametersContainer getter, so unless the container has been
        /// read first, the control receives null.
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalUserControl juc = new JournalUserControl();
                juc.Init((IGUIJournalManager)this, BLLJournalManager);
                return juc;
            }
        }

        /// <summary>
        /// Returns Abort when either manager is missing; otherwise it returns the result of the
        /// modal filter form.
        /// </summary>
        public System.Windows.Forms.DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null) return DialogResult.Abort;

            Form f = JournalFilterForm;
            return f.ShowDialog();

        }

        /// <summary>
        /// Reading JournalParametersContainer here builds the container on first use, so opening
        /// the filter form can trigger the whole build.
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterForm j = new JournalFilterForm();
                j.Init(JournalParametersContainer);
                return j;
            }
        }

        /// <summary>
        /// Like JournalFilterForm, but returns a new embeddable control bound to the same
        /// container.
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterUserControl juc = new JournalFilterUserControl();
                juc.Init(JournalParametersContainer);
                return juc;
            }
        }

        /// <summary>
        /// Returns this project's own resource manager, separate from the JournalUserControl
        /// resources used for the column headers.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FSuccess_GENERATED.Properties.Resources.ResourceManager;
            }
        }

    }


}
