/*
 * Builds a read-only journal over the viewD_Feature view, limited to rows with one fixed
 * Document_StatusID, and hands out forms and controls bound to it. The JournalParametersContainer
 * getter does all of the setup once and caches it. It creates layout helpers named after the code
 * name plus the caller ID, and a BLL journal manager whose container the GUI container wraps. It
 * then adds the columns, the filtered source, the view-column mappings and a filter form. The
 * CallerID setter reads that container and, when the caller changes, renames it and points its
 * settings files at the new caller's files. Every form and control getter returns null until both
 * managers are set.
 */
using System;
using System.Text;
using System.Data;
using BELLERIA.BLL;
using BELLERIA.BLL.Journal.journal_viewD_Feature_FCancel_GENERATED;
using BELLERIA.Constants;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using System.Security.Policy;
using System.ComponentModel;
using BELLERIA.GUI.Common;
using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.Common.Types;
using System.Runtime.InteropServices;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FCancel_GENERATED
{
    /// <summary>
    /// Builds the read-only journal for one fixed document status and hands out its forms and
    /// controls. Grid and filter layout files are keyed per caller, so each caller keeps its own
    /// layout.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        #region properties

        /// <summary>
        /// The setter does no null check, unlike Init. The container build and the CallerID setter
        /// both read manager_.SessionInfo.PathLayouts, so a null stored here makes them throw. Once
        /// the container is built, changing the manager does not rebuild it or its BLL journal
        /// manager.
        /// </summary>
        public IDocumentManager Manager 
        {
            get { return manager_; }
            set { manager_ = value; }
        }

        /// <summary>
        /// The container captures guiManager_ when it is built. Assigning a different GUI manager
        /// afterwards does not reach a container that already exists.
        /// </summary>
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
        /// Setting a new caller renames the container and swaps in layout helpers keyed to the new
        /// caller. A repeat of the same caller is skipped because the code name already ends with
        /// "_" plus that ID.
        /// </summary>
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                // callerID_ is stored before the container is read below. So if this assignment is
                // the one that triggers the build, the code name already ends with "_" plus this
                // ID, and the rebuild branch is skipped. For an empty ID the suffix checked is
                // "_", which every code name built here ends with.
                callerID_ = value;
                // This reads JournalParametersContainer, so the first assignment builds the whole
                // container (for the previous caller ID) before the suffix check. It also needs
                // manager_ to be set, or the lazy build throws.
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    // For example, caller ID "Main" gives the code name
                    // "journal_viewD_Feature_FCancel_GENERATED_Main". The next assignment of
                    // "Main" then passes the suffix test and changes nothing.
                    JournalParametersContainer.CodeName = "journal_viewD_Feature_FCancel_GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    // The Journal-type helper supplies both the grid settings file and the
                    // extra-properties file used as the filter settings. The separate
                    // JournalFilterData helper supplies the saved filter data file.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Feature_FCancel_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Feature_FCancel_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    // The container must point at the new caller's files. Otherwise it keeps
                    // reading and writing the layouts of the previous caller.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// Lazily builds the container once and caches it. Later reads return the cached instance,
        /// so column and filter setup below runs only once per manager.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get 
            {
                // A non-null field means the build has already run, so the whole setup below
                // happens at most once per instance.
                if (journalParametersContainer_ != null) return journalParametersContainer_;
                // File names depend on callerID_ at build time. With an empty caller ID the name
                // ends in a bare underscore, and the CallerID setter later rebuilds the helpers.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewD_Feature_FCancel_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewD_Feature_FCancel_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Header captions are looked up in the resources of JournalUserControl, keyed as
                // code prefix plus field name plus ".HeaderText". The JournalResourceManager
                // property does not take part in this lookup.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalUserControl));

                string tableName = string.Empty;

                
                tableName = "Feature";
                // The BLL journal manager gets manager_ as it is at build time. Its own container
                // is the inner container that the GUI container below wraps.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewD_Feature_FCancel_GENERATED.JournalManager(manager_);
                // The GUI container wraps the BLL container, so BLLJournalManager exists only
                // after this getter has run. JournalUserControl passes it on and gets null if the
                // container was never read.
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                // Every toolbar action is off, which keeps this journal a plain list with no add,
                // edit, filter or refresh.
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
                // Must match the "_" + callerID_ suffix test in the CallerID setter, or that
                // setter rebuilds on every assignment.
                journalParametersContainer_.CodeName = "journal_viewD_Feature_FCancel_GENERATED_" + callerID_;
                // This is the fixed display title. Unlike CodeName, it does not change with the
                // caller ID.
                journalParametersContainer_.JournalName = "Feature:  'Cancel'";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                
                string strCaption = string.Empty;


                // A missing resource or lookup failure is swallowed and the English default is
                // used. Note that strCaption is not passed to AddJournalColumn; each column gets
                // its literal English header.
                try 
                { 
                    // ResourceManager.GetString returns null for a name that is not in the
                    // resources, and the whitespace check treats that the same as a blank caption.
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_FeatureName.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Feature name";
                    }
                } 
                catch { }

                // The first argument is the column key. Each key must reappear as the first
                // argument of an AddViewColumn call below, and the column order here is the order
                // in which they are added.
                journalParametersContainer_.AddJournalColumn("FeatureName", "Feature name", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_ProductID.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Product";
                    }
                } 
                catch { }

                // Every try block below follows the same pattern: look up a caption, fall back to
                // the English text, then add the column with its literal header.
                journalParametersContainer_.AddJournalColumn("ProductID", "Product", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_IsPublic.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Is Public";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("IsPublic", "Is Public", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_UserRef.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Feature Owner";
                    }
                } 
                catch { }

                // The key UserRef gets the header "Feature Owner", so the key and the header text
                // differ for this column.
                journalParametersContainer_.AddJournalColumn("UserRef", "Feature Owner", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_CreatedBy.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Created By";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("CreatedBy", "Created By", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_CreatedDT.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Created";
                    }
                } 
                catch { }

                // Date columns sort descending so the newest records come first. Estimation sorts
                // ascending.
                journalParametersContainer_.AddJournalColumn("CreatedDT", "Created", ColumnSortType.Desc, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_EditedByRef.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Edited by";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("EditedByRef", "Edited by", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_EditedDT.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Edited time";
                    }
                } 
                catch { }

                // EditedDT uses the same descending sort as CreatedDT, so both date columns order
                // the same way.
                journalParametersContainer_.AddJournalColumn("EditedDT", "Edited time", ColumnSortType.Desc, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_ColorID.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Color ID";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("ColorID", "Color ID", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_PriorityRef.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Priority";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("PriorityRef", "Priority", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_Estimation.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Estimation (Hours)";
                    }
                } 
                catch { }

                // Estimation is the only column added with ColumnSortType.AsNumeric. All the other
                // columns use None or Desc.
                journalParametersContainer_.AddJournalColumn("Estimation", "Estimation (Hours)", ColumnSortType.AsNumeric, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_AssignetToRef.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Assigned To";
                    }
                } 
                catch { }

                // "AssignetToRef" is the field name as it stands. It must match the view column
                // added below, so keep the spelling in both places.
                journalParametersContainer_.AddJournalColumn("AssignetToRef", "Assigned To", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_SurveySent.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "SurveySent";
                    }
                } 
                catch { }

                // The header is the key itself with no space, so what the grid shows is exactly
                // the field name.
                journalParametersContainer_.AddJournalColumn("SurveySent", "SurveySent", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_UXValidated.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "UX Validated";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("UXValidated", "UX Validated", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_UIReady.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "UI Ready";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("UIReady", "UI Ready", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_ReleaseNotes.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Release Notes";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("ReleaseNotes", "Release Notes", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_BlogPost.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Blog Post";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("BlogPost", "Blog Post", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_DocumentationUpdated.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Documentation Updated";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("DocumentationUpdated", "Documentation Updated", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_SalesTeamTraining.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Sales Team Training";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("SalesTeamTraining", "Sales Team Training", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_WebinarScheduled.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Webinar Scheduled";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("WebinarScheduled", "Webinar Scheduled", ColumnSortType.None, true, false, string.Empty);


                try 
                { 
                    strCaption = resources.GetString("journal_viewD_Feature_FCancel_GENERATED_SocialMediaUpdateReady.HeaderText"); 
                    if (string.IsNullOrWhiteSpace(strCaption))
                    {
                        strCaption = "Social Media Update Ready";
                    }
                } 
                catch { }

                journalParametersContainer_.AddJournalColumn("SocialMediaUpdateReady", "Social Media Update Ready", ColumnSortType.None, true, false, string.Empty);



                
                // Restricts the view to records whose Document_StatusID is this single status GUID.
                IFDFilter Filter = null;
                //Create filter for the view
                journalParametersContainer_.AddSource("viewD_Feature", Filter = FilterHelper.CreateSimpleFilter(Filter, 
                                                       "Document_StatusID", FDFilter_operand.equal,
                                                     new Guid("d11b50e1-151b-4454-a0e4-75e5417dbb27")));

                // Each journal column key maps to the same-named column of viewD_Feature. A key
                // with no view column here would have no data source.
                journalParametersContainer_.AddViewColumn("FeatureName", "viewD_Feature", "FeatureName");


                // The mappings are added in the same order as the journal columns. Each names the
                // same field in both the key and the view-column position.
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


                // The key here must be spelled exactly like the AssignetToRef journal column
                // above, or the mapping would not match it.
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


                
                // The filter form is bound to the finished container, so it must come after all
                // columns and sources are added.
                JournalFilter filter = new JournalFilter();
                // Init receives the container after every column, source and mapping has been
                // added. Only after that is the filter stored back on the container as its
                // FilterForm.
                filter.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = filter;

                // The same instance goes to every later reader: the filter form, the filter user
                // control and the CallerID setter.
                return journalParametersContainer_;
            }
        }
        #endregion

        #region private fields
        /// <summary>
        /// Stays null until JournalParametersContainer is first read. The CallerID setter and the
        /// filter getters rely on that read to build it.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;

        protected string documentType_ = string.Empty;
        /// <summary>
        /// Starts empty, so a container built before any caller is set gets a code name and file
        /// names ending in a bare "_".
        /// </summary>
        protected string callerID_ = string.Empty;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Stays null until the container is built. JournalUserControl passes whatever value it
        /// holds at that moment.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;
        #endregion

        /// <summary>
        /// The constructor only stores the two managers, without null checks, and builds nothing.
        /// SessionInfo is not touched until the container is first read.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }


        /// <summary>
        /// Rejects null arguments and leaves the current managers unchanged, returning false.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null) return false;
            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }

        public void JournalFormShow()
        {
            // Silently does nothing until both managers are set, matching the null guards on the
            // form getters.
            if (manager_ == null || guiManager_ == null) return;

            // The guard above makes sure JournalForm does not return null here. ShowDialog blocks
            // until the form closes, and its result is discarded.
            Form frm = JournalForm;
            frm.ShowDialog();
        }

        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                // Every read creates a new form, so callers should keep the instance instead of
                // reading the property twice.
                JournalForm jForm = new JournalForm();
                // The form receives the whole manager, not just the container, so it can reach the
                // container and the other members through this instance.
                jForm.Init(this);

                return jForm;
            }
        }

        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalUserControl jUserControl = new JournalUserControl();
                // This getter never reads JournalParametersContainer. Assigning CallerID or
                // reading the container before this call is what makes BLLJournalManager non-null,
                // since the setter also triggers the build.
                jUserControl.Init(this, BLLJournalManager);
                return jUserControl;
            }
        }

        public DialogResult JournalFilterFormShow()
        {
            // Abort signals that no dialog was shown because the managers are missing.
            if (manager_ == null || guiManager_ == null) return DialogResult.Abort;

            Form frm = JournalFilterForm;
            // The filter dialog's result is passed back unchanged. Callers can tell it apart from
            // the Abort returned above only if the dialog itself never returns Abort.
            return frm.ShowDialog();
        }


        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                // A new filter form is created on each read. All of them share the one cached
                // container.
                JournalFilterForm jFilterForm = new JournalFilterForm();
                // Reading JournalParametersContainer here may trigger the one-time container
                // build.
                jFilterForm.Init(JournalParametersContainer);

                return jFilterForm;
            }
        }

        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterUserControl jFilterUserControl = new JournalFilterUserControl();
                // The user control receives the same cached container as JournalFilterForm and the
                // JournalFilter stored in its FilterForm.
                jFilterUserControl.Init(JournalParametersContainer);

                return jFilterUserControl;
            }
        }
        public ResourceManager JournalResourceManager 
        { 
            // Returns this project's own Properties.Resources manager, which is created once and
            // then shared for the whole process. It is separate from the ComponentResourceManager
            // used for the column captions.
            get { return BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FCancel_GENERATED.Properties.Resources.ResourceManager; }
        }
    }
}
