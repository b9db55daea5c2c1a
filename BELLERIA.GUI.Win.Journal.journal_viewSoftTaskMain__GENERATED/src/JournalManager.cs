/*
 * Builds and hands out the GUI pieces for the SoftTask journal over the viewSoftTaskMain source.
 * The JournalParametersContainer getter builds one parameters container the first time it is read,
 * then caches it. That build turns off every Allow flag, registers ten columns, binds each to the
 * same-named source column and attaches a filter form. CallerID retargets the container's code
 * name and layout files per caller. The form and control properties create fresh instances and
 * need Manager and GUIManager to be set first.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain__GENERATED
{
    /// <summary>
    /// Implements the GUI journal contract for one fixed journal; manager_ and guiManager_ must be
    /// set, through the constructor or Init, before any property that builds UI is read.
    /// </summary>
    public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
    {
        /// <summary>
        /// Built on the first read of JournalParametersContainer and then reused; CallerID only
        /// renames it and repoints its settings files, it never rebuilds its columns.
        /// </summary>
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
        protected string documentType_ = string.Empty;
        protected string callerID_ = string.Empty;

        /// <summary>
        /// Both helpers are built from the same name. The first supplies the settings file and the
        /// extra-properties file; the second, of JournalFilterData type, supplies the filter-data
        /// file.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Assigned only while the parameters container is first built; before that it is null, and
        /// JournalUserControl passes that null on.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

        public BELLERIA.BLL.IDocumentManager Manager
        {
            set
            {
                manager_ = value;
            }
            get
            {
                return manager_;
            }
        }
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            set
            {
                guiManager_ = value;
            }
            get
            {
                return guiManager_;
            }
        }
        /// <summary>
        /// Nothing in this class assigns documentType_, so unless a derived class does, this
        /// returns an empty string.
        /// </summary>
        public string DocumentType
        {
            get
            {
                return documentType_;
            }
        }
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            // Reading JournalParametersContainer builds the container if needed, so manager_ must
            // already be set. Example: a container built with an empty caller ID is named
            // journal_viewSoftTaskMain__GENERATED_. Setting "A" fails the EndsWith test, so the
            // name becomes ..._A and the three settings files are repointed to ..._A layouts.
            // Setting "A" again, or setting an empty ID on that fresh container, passes the test
            // and changes nothing.
            set
            {
                callerID_ = value;
                //CodeName
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewSoftTaskMain__GENERATED" + "_" + callerID_;
                    layoutHelper_ = null;
                    // The helpers are recreated because their file names are derived from the code
                    // name they are given.
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Everything after this return runs only on the first read and uses whatever
                // callerID_ holds at that moment.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;
                // manager_.SessionInfo.PathLayouts is dereferenced here, so reading this property
                // while manager_ is null throws.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain__GENERATED" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

                ComponentResourceManager resources = new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.JournalUserControl));
                string caption = String.Empty;
                caption = "SoftTask";

                // The GUI container wraps the business-layer manager's own parameters container
                // together with the GUI manager.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSoftTaskMain__GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
                // All eleven Allow flags below are set to false, so each of those capabilities
                // starts disabled for this journal.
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
                journalParametersContainer_.CodeName = "journal_viewSoftTaskMain__GENERATED" + "_" + callerID_;
                journalParametersContainer_.JournalName = "SoftTask";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                                // Each column block below looks up a header under
                                // journal_viewSoftTaskMain__GENERATED_<column>.HeaderText in the
                                // JournalUserControl resources. It falls back to a built-in
                                // caption when the result is blank, and an exception from the
                                // lookup is caught and ignored.
                                string field = String.Empty;
                //Журнал DateOfCreation
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "DateOfCreation" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Дата";
                    }
                }
                catch { }
                // Default sorts across the ten columns: DateOfCreation and DateOfEnd sort
                // descending, Sequence and Weight are unsorted, and the other six sort ascending.
                journalParametersContainer_.AddJournalColumn("DateOfCreation", @"Дата", BELLERIA.BLL.ColumnSortType.Desc, true, false, String.Empty);

                //Журнал Creator
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "Creator" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Инициатор";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("Creator", @"Инициатор", BELLERIA.BLL.ColumnSortType.Asc, true, false, String.Empty);

                //Журнал Name
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "Name" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Кратко";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("Name", @"Кратко", BELLERIA.BLL.ColumnSortType.Asc, true, false, String.Empty);

                //Журнал Sequence
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "Sequence" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"N";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("Sequence", @"N", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                //Журнал IsImportant
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "IsImportant" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Важно";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("IsImportant", @"Важно", BELLERIA.BLL.ColumnSortType.Asc, true, false, String.Empty);

                //Журнал IsQuick
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "IsQuick" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Срочно";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("IsQuick", @"Срочно", BELLERIA.BLL.ColumnSortType.Asc, true, false, String.Empty);

                //Журнал Responsible
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "Responsible" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Ответственный";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("Responsible", @"Ответственный", BELLERIA.BLL.ColumnSortType.Asc, true, false, String.Empty);

                //Журнал Performer
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "Performer" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Исполнитель";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("Performer", @"Исполнитель", BELLERIA.BLL.ColumnSortType.Asc, true, false, String.Empty);

                //Журнал DateOfEnd
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "DateOfEnd" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Нужно выполнить к сроку";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("DateOfEnd", @"Нужно выполнить к сроку", BELLERIA.BLL.ColumnSortType.Desc, true, false, String.Empty);

                //Журнал Weight
                try
                {
                    field = resources.GetString("journal_viewSoftTaskMain__GENERATED" + "_" + "Weight" + ".HeaderText");
                    if (String.IsNullOrWhiteSpace(field))
                    {
                        field = @"Оценка, в баллах";
                    }
                }
                catch { }
                journalParametersContainer_.AddJournalColumn("Weight", @"Оценка, в баллах", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                BELLERIA.IFDFilter filter1 = null;



                journalParametersContainer_.AddSource("viewSoftTaskMain", filter1);

                // Each journal column key is bound to the column of the same name in
                // viewSoftTaskMain, in the order the journal columns were added.
                journalParametersContainer_.AddViewColumn("DateOfCreation", "viewSoftTaskMain", "DateOfCreation");

                journalParametersContainer_.AddViewColumn("Creator", "viewSoftTaskMain", "Creator");

                journalParametersContainer_.AddViewColumn("Name", "viewSoftTaskMain", "Name");

                journalParametersContainer_.AddViewColumn("Sequence", "viewSoftTaskMain", "Sequence");

                journalParametersContainer_.AddViewColumn("IsImportant", "viewSoftTaskMain", "IsImportant");

                journalParametersContainer_.AddViewColumn("IsQuick", "viewSoftTaskMain", "IsQuick");

                journalParametersContainer_.AddViewColumn("Responsible", "viewSoftTaskMain", "Responsible");

                journalParametersContainer_.AddViewColumn("Performer", "viewSoftTaskMain", "Performer");

                journalParametersContainer_.AddViewColumn("DateOfEnd", "viewSoftTaskMain", "DateOfEnd");

                journalParametersContainer_.AddViewColumn("Weight", "viewSoftTaskMain", "Weight");

                
                // The filter form is initialised with the container before being stored on it, so
                // the form and the journal work on the same instance.
                JournalFilter postFormFilter = new JournalFilter();
                postFormFilter.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = postFormFilter;
                
                return journalParametersContainer_;

            }
        }
        /// <summary>
        /// Stores both managers without checking them; unlike Init, nulls are accepted, and the UI
        /// members then return null, return Abort or do nothing.
        /// </summary>
        public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }
        /// <summary>
        /// Returns false and keeps the previous managers when either argument is null; otherwise it
        /// replaces both.
        /// </summary>
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            if (manager == null || guiManager == null)
                return false;

            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }
        /// <summary>
        /// Shows a newly created journal form modally; it returns without showing anything when
        /// either manager is missing.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return;
            Form journal = JournalForm;
            journal.ShowDialog();
        }
        /// <summary>
        /// Creates a new form on every read, so two reads give two separate windows; the form
        /// receives this manager through Init.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalForm journal = new JournalForm();
                journal.Init(this);
                return journal;
            }
        }
        /// <summary>
        /// BLLJournalManager is set only after JournalParametersContainer has been read. Read that
        /// property first if the control needs a non-null business manager.
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalUserControl journal = new JournalUserControl();
                journal.Init(this, BLLJournalManager);
                return journal;
            }
        }
        /// <summary>
        /// Returns Abort without showing anything when either manager is missing; otherwise it
        /// returns whatever the modal filter dialog closes with.
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return DialogResult.Abort;
            Form journal = JournalFilterForm;
            return journal.ShowDialog();
        }
        /// <summary>
        /// Reading JournalParametersContainer here builds the shared container on first use, so the
        /// filter form edits the same instance as the journal.
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalFilterForm journal = new JournalFilterForm();
                journal.Init(JournalParametersContainer);
                return journal;
            }
        }
        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalFilterUserControl journal = new JournalFilterUserControl();
                journal.Init(JournalParametersContainer);
                return journal;
            }
        }

        /// <summary>
        /// Returns the resource manager of this assembly's Properties.Resources, not the
        /// JournalUserControl resources used for the column headers.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain__GENERATED.Properties.Resources.ResourceManager;
            }
        }
}
}
