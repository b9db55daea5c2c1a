/*
 * Sets up the desktop side of one task journal and hands out its windows. On first read,
 * JournalParametersContainer builds the journal description: layout helpers for the settings
 * files, the business-layer journal manager, all Allow flags turned off, ten columns, a source
 * view filtered on one status id, and a filter form; later reads return the same object. Setting
 * CallerID renames the journal and points the settings file paths at helpers for the new id. Forms
 * and user controls are created anew on each access and return null while manager_ or guiManager_
 * is null. manager_ must be set before JournalParametersContainer or CallerID is used, because
 * both read manager_.SessionInfo.
 */
using System;
using System.Text;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Vrabote_GENERATED
{
    public class JournalManager: IGUIJournalManager
    {
        #region IGUIJournalManager
        public IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }
        public BELLERIA.GUI.Win.IGUIManager GUIManager { get { return guiManager_; } set { guiManager_ = value; } }
        public string DocumentType { get { return documentType_; } }
        /// <summary>
        /// callerID_ is stored before JournalParametersContainer is read, so a container built here
        /// already carries the new id and the rename branch is skipped. Only a container built
        /// under an older id is renamed, for example from ..._A to ..._B.
        /// </summary>
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                callerID_ = value;
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewSoftTaskMain_Vrabote_GENERATED_" + callerID_;

                    layoutHelper_ = null;
                    // Rebuilds both layout helpers under the new code name so the settings paths
                    // below follow it; columns and sources already added are left as they are.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Vrabote_GENERATED_" + callerID_,
                        string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);


                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Vrabote_GENERATED_" + callerID_,
                        string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);


                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }
        /// <summary>
        /// Cached after the first read, so the columns, source and filter form are registered once
        /// per instance. BLLJournalManager is also assigned only here.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Vrabote_GENERATED_" + callerID_,
                    string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);


                layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Vrabote_GENERATED_" + callerID_,
                        string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Header texts are looked up among the resources of JournalUserControl, not the
                // project resources exposed by JournalResourceManager.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSoftTaskMain_Vrabote_GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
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

                journalParametersContainer_.CodeName = "journal_viewSoftTaskMain_Vrabote_GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "SoftTask:  'В работе'";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                string headerText = string.Empty;

				// Each block like this reads a localized header for one column; a blank result
				// falls back to the literal text, and any exception from the lookup is ignored,
				// leaving headerText unchanged.
				try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_DateOfEnd.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Нужно выполнить к сроку";
                    }
                }
                catch
                {
                }
                // Of the ten columns, DateOfEnd and DateOfCreation sort descending, Sequence and
                // Weight ascending, and the rest are unsorted.
                journalParametersContainer_.AddJournalColumn("DateOfEnd", "Нужно выполнить к сроку", ColumnSortType.Desc, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_Sequence.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "N";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Sequence", "N", ColumnSortType.Asc, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_IsQuick.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Срочно";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsQuick", "Срочно", ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_Responsible.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Ответственный";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Responsible", "Ответственный", ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_Name.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Кратко";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Name", "Кратко", ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_Creator.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Инициатор";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Creator", "Инициатор", ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_Performer.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Исполнитель";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Performer", "Исполнитель", ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_Weight.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Оценка, в баллах";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("Weight", "Оценка, в баллах", ColumnSortType.Asc, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_IsImportant.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Важно";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("IsImportant", "Важно", ColumnSortType.None, true, false, string.Empty);

                try
                {
                    headerText = resources.GetString("journal_viewSoftTaskMain_Vrabote_GENERATED_DateOfCreation.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText))
                    {
                        headerText = "Дата";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("DateOfCreation", "Дата", ColumnSortType.Desc, true, false, string.Empty);

                IFDFilter filterViewSoftTaskMain = null;
                // The assignment inside the argument keeps the created filter in the local while
                // registering it: the source keeps only rows whose Document_StatusID equals this
                // fixed id.
                journalParametersContainer_.AddSource("viewSoftTaskMain", filterViewSoftTaskMain = FilterHelper.CreateSimpleFilter(filterViewSoftTaskMain, "Document_StatusID", FDFilter_operand.equal, new Guid("9e1bb010-395b-4a66-a89d-6a59abfe84eb")));
                // Binds each journal column to the same-named column of the source; the first
                // argument must match a key passed to AddJournalColumn above.
                journalParametersContainer_.AddViewColumn("DateOfEnd", "viewSoftTaskMain", "DateOfEnd");
                journalParametersContainer_.AddViewColumn("Sequence", "viewSoftTaskMain", "Sequence");
                journalParametersContainer_.AddViewColumn("IsQuick", "viewSoftTaskMain", "IsQuick");
                journalParametersContainer_.AddViewColumn("Responsible", "viewSoftTaskMain", "Responsible");
                journalParametersContainer_.AddViewColumn("Name", "viewSoftTaskMain", "Name");
                journalParametersContainer_.AddViewColumn("Creator", "viewSoftTaskMain", "Creator");
                journalParametersContainer_.AddViewColumn("Performer", "viewSoftTaskMain", "Performer");
                journalParametersContainer_.AddViewColumn("Weight", "viewSoftTaskMain", "Weight");
                journalParametersContainer_.AddViewColumn("IsImportant", "viewSoftTaskMain", "IsImportant");
                journalParametersContainer_.AddViewColumn("DateOfCreation", "viewSoftTaskMain", "DateOfCreation");
                // Built last, after the columns and source are registered, and given the finished
                // container before being attached as its filter form.
                JournalFilter journalSearchForm = new JournalFilter();
                journalSearchForm.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = journalSearchForm;
                
                return journalParametersContainer_;
            }
        }

        #endregion

        /// <summary>
        /// Null until JournalParametersContainer is first read; CallerID's setter relies on that
        /// getter to fill it.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null;
        protected string documentType_ = string.Empty;
        protected string callerID_ = string.Empty;
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;
        /// <summary>
        /// Stays null until JournalParametersContainer has been read, so JournalUserControl passes
        /// null if it is reached first.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;
        

        #region Constructor

        /// <summary>
        /// Stores both managers without checks; the window properties return null until both are
        /// non-null.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        /// <summary>
        /// Returns false and keeps the current managers when either argument is null; otherwise
        /// replaces both.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if(manager == null || guiManager == null)
                return false;

            manager_ = manager;
            guiManager_ = guiManager;

            return true;
        }

        #endregion

        /// <summary>
        /// Does nothing when not initialized; otherwise shows a new journal form modally and
        /// returns once it closes.
        /// </summary>
        public void JournalFormShow()
        {
            if(manager_ == null || guiManager_ == null)
                return;

            System.Windows.Forms.Form journalForm = this.JournalForm;
            journalForm.ShowDialog();
        }

        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                if(manager_ == null || guiManager_ == null)
                    return null;

                // A new form is created on every read, and Init receives this manager.
                JournalForm frm = new JournalForm();
                frm.Init(this);
                return frm;
            }
        }
        
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if(manager_ == null || guiManager_ == null)
                    return null;

                // Receives BLLJournalManager as it stands at this moment, which is null if
                // JournalParametersContainer has not yet been read.
                JournalUserControl uc = new JournalUserControl();
                uc.Init(this, BLLJournalManager);
                return uc;
            }
        }
        
        /// <summary>
        /// Returns DialogResult.Abort when not initialized, otherwise the result of the modal
        /// filter dialog.
        /// </summary>
        public System.Windows.Forms.DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return System.Windows.Forms.DialogResult.Abort;

            System.Windows.Forms.Form journalForm = this.JournalFilterForm;
            return journalForm.ShowDialog();
        }    
    
        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if(manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterForm frm = new JournalFilterForm();
                // Reading JournalParametersContainer here builds the journal description if no
                // earlier call has.
                frm.Init(JournalParametersContainer);
                return frm;
            }
        }

        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if(manager_ == null || guiManager_ == null)
                    return null;

                JournalFilterUserControl uc = new JournalFilterUserControl();
                // Like JournalFilterForm, this builds the journal description on first use and
                // gives the control the shared cached container.
                uc.Init(JournalParametersContainer);
                return uc;
            }
        }

        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // Gives the project's own resources, separate from the component resources used
                // for column headers.
                return BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Vrabote_GENERATED.Properties.Resources.ResourceManager;
            }
        }
    }
}
