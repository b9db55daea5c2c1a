/*
 * Builds the GUI-side settings for a read-only journal over the viewSTDMail_Info view and creates
 * the forms and controls that show it. The JournalParametersContainer getter builds the container
 * lazily the first time it is read: it resolves the layout and filter settings file paths, creates
 * the business-layer journal manager, turns off every user action, declares nine columns and maps
 * each of them to the view, then attaches a filter. The CallerID setter renames the container and
 * rebuilds its settings paths so that each caller keeps its own layout files. The form and control
 * properties create a new instance on each read and return null until both the document manager
 * and the GUI manager are set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Common;

using BELLERIA.GUI.Win.Journal.journal_viewSTDMail_Info__GENERATED;

using BELLERIA.Constants;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDMail_Info__GENERATED
{
    /// <summary>
    /// Must receive a document manager before JournalParametersContainer or CallerID is used,
    /// because both read SessionInfo.PathLayouts from it.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        protected IDocumentManager manager_ = null;
        public IDocumentManager Manager
        {
            get { return this.manager_; }
            set { this.manager_ = value; }
        }

        protected IGUIManager guiManager_ = null;
        public IGUIManager GUIManager
        {
            get { return this.guiManager_; }
            set { this.guiManager_= value; }
        }

        /// <summary>
        /// Nothing here assigns a value, so it keeps its initial value.
        /// </summary>
        protected string documentType_ = String.Empty;
        public string DocumentType
        {
            get { return this.documentType_; }
        }

        protected string callerID_ = String.Empty;
        public string CallerID
        {
            get { return this.callerID_; }
            // The getter below is read after callerID_ is assigned, so a container built by that
            // read already ends with the new id, and the rebuild is skipped. An existing container
            // whose code name lacks "_" + id, for example a container built earlier and then given
            // caller "A", is renamed to end in "_A" and all three settings file paths are pointed
            // at the new layout files.
            set 
            { 
                this.callerID_ = value;

                if (! this.JournalParametersContainer.CodeName.EndsWith("_" + this.callerID_))
                {
                    this.JournalParametersContainer.CodeName = "journal_viewSTDMail_Info__GENERATED_" + this.callerID_;
                    layoutHelper_ = null;
                    this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDMail_Info__GENERATED_" + this.callerID_, 
                        String.Empty, String.Empty, this.manager_.SessionInfo.PathLayouts);

                    this.layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDMail_Info__GENERATED_" + this.callerID_, 
                        String.Empty, String.Empty, this.manager_.SessionInfo.PathLayouts);

                    this.journalParametersContainer_.SettingsFile = this.layoutHelper_.FileName;
                    this.journalParametersContainer_.SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
                    this.journalParametersContainer_.SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;
                }
            }            
        }

        /// <summary>
        /// Layout helpers that derive the settings file names from the code name and the session's
        /// layout path; both are replaced whenever the code name changes.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Assigned only inside the JournalParametersContainer getter, so it stays null until the
        /// container has been built.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
        /// <summary>
        /// Built once and cached; every later read returns the same container, including its filter
        /// form.
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            get 
            {
                if (this.journalParametersContainer_ != null)
                {
                    return this.journalParametersContainer_;
                }
                else
                {
                    
                    // The layout file names must be known before the container is filled, because
                    // its settings file properties are copied from these helpers.
                    this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDMail_Info__GENERATED_" + this.callerID_, 
                        String.Empty, String.Empty, this.manager_.SessionInfo.PathLayouts);
                    this.layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDMail_Info__GENERATED_" + this.callerID_, 
                        String.Empty, String.Empty, this.manager_.SessionInfo.PathLayouts);
                    
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                    string dictGuid = String.Empty;
                    
                    dictGuid = "STDMail";
                    
                    BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSTDMail_Info__GENERATED.JournalManager(this.manager_);
                    // Wraps the business layer's parameter container together with the GUI
                    // manager.
                    this.journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, this.guiManager_);

                    // Every action flag is switched off, so the journal only displays rows.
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

                    this.journalParametersContainer_.CodeName = "journal_viewSTDMail_Info__GENERATED_" + this.callerID_;
                    this.journalParametersContainer_.JournalName = "Сообщение";
                    this.journalParametersContainer_.SettingsFile = this.layoutHelper_.FileName;
                    this.journalParametersContainer_.SettingsFilterFile = this.layoutHelper_.FileNameExtraProperties;
                    this.journalParametersContainer_.SettingsFilterDataFile = this.layoutHelper_FilterData_.FileName;

                    string columnText = string.Empty;

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_TheFromName.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "От имени";
                    }
                }
                catch { }

                // The column is registered under the view field's name; SentDT and CreatedDT sort
                // as dates, every other column sorts as a string.
                this.journalParametersContainer_.AddJournalColumn("TheFromName", "От имени", ColumnSortType.AsString, true, false, string.Empty);

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_SentDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "Отправлено";
                    }
                }
                catch { }

                this.journalParametersContainer_.AddJournalColumn("SentDT", "Отправлено", ColumnSortType.AsDate, true, false, string.Empty);

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_TheBody.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "Сообщение";
                    }
                }
                catch { }

                this.journalParametersContainer_.AddJournalColumn("TheBody", "Сообщение", ColumnSortType.AsString, true, false, string.Empty);

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_Subject.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "Тема";
                    }
                }
                catch { }

                this.journalParametersContainer_.AddJournalColumn("Subject", "Тема", ColumnSortType.AsString, true, false, string.Empty);

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_Sended.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "Отослано";
                    }
                }
                catch { }

                this.journalParametersContainer_.AddJournalColumn("Sended", "Отослано", ColumnSortType.AsString, true, false, string.Empty);

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_IsDelete.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "Удалить после отправки";
                    }
                }
                catch { }

                this.journalParametersContainer_.AddJournalColumn("IsDelete", "Удалить после отправки", ColumnSortType.AsString, true, false, string.Empty);

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_CreatedDT.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "Создано";
                    }
                }
                catch { }

                this.journalParametersContainer_.AddJournalColumn("CreatedDT", "Создано", ColumnSortType.AsDate, true, false, string.Empty);

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_SMTPServer.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "SMTP Server";
                    }
                }
                catch { }

                this.journalParametersContainer_.AddJournalColumn("SMTPServer", "SMTP Server", ColumnSortType.AsString, true, false, string.Empty);

                try 
                {
                    columnText = resources.GetString("journal_viewSTDMail_Info__GENERATED_IsHTML.HeaderText");
                    if (string.IsNullOrWhiteSpace(columnText))
                    {
                        columnText = "Является HTML";
                    }
                }
                catch { }

                this.journalParametersContainer_.AddJournalColumn("IsHTML", "Является HTML", ColumnSortType.AsString, true, false, string.Empty);



                IFDFilter filterParameters_viewSTDMail_Info = null; 
                // The single data source is registered with no filter parameters.
                this.journalParametersContainer_.AddSource("viewSTDMail_Info", filterParameters_viewSTDMail_Info);

                // Each journal column is mapped to the view field of the same name in
                // viewSTDMail_Info.
                this.journalParametersContainer_.AddViewColumn("TheFromName", "viewSTDMail_Info", "TheFromName");
                this.journalParametersContainer_.AddViewColumn("SentDT", "viewSTDMail_Info", "SentDT");
                this.journalParametersContainer_.AddViewColumn("TheBody", "viewSTDMail_Info", "TheBody");
                this.journalParametersContainer_.AddViewColumn("Subject", "viewSTDMail_Info", "Subject");
                this.journalParametersContainer_.AddViewColumn("Sended", "viewSTDMail_Info", "Sended");
                this.journalParametersContainer_.AddViewColumn("IsDelete", "viewSTDMail_Info", "IsDelete");
                this.journalParametersContainer_.AddViewColumn("CreatedDT", "viewSTDMail_Info", "CreatedDT");
                this.journalParametersContainer_.AddViewColumn("SMTPServer", "viewSTDMail_Info", "SMTPServer");
                this.journalParametersContainer_.AddViewColumn("IsHTML", "viewSTDMail_Info", "IsHTML");

                // The filter is set up against the finished container and then stored on it as its
                // filter form.
                JournalFilter journalFilter = new JournalFilter();

                
                journalFilter.Init(this.journalParametersContainer_);


                this.journalParametersContainer_.FilterForm = journalFilter;
                return this.journalParametersContainer_;
                }
            }
        }

        /// <summary>
        /// Takes both managers directly; either may be null, in which case the form and control
        /// properties return null.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            this.manager_ = manager;
            this.guiManager_ = guiManager;
        }

        /// <summary>
        /// Returns false and leaves the current managers unchanged if either argument is null.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if ((manager == null) || (guiManager == null))
                return false;

            this.manager_ = manager;
            this.guiManager_ = guiManager;

            return true;
        }

        #region IDocument Start 
        /// <summary>
        /// Shows a new journal form as a modal dialog; does nothing without both managers.
        /// </summary>
        public void JournalFormShow()
        {
            
            if ((this.manager_ == null) || (this.guiManager_ == null))
                return;

            Form journalForm = this.JournalForm;
            journalForm.ShowDialog();
        }

        /// <summary>
        /// Each read makes a new form whose Init reads JournalParametersContainer, which builds the
        /// container on first use.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if ((this.manager_ == null) || (this.guiManager_ == null))
                    return null;

                JournalForm jf = new JournalForm();
                
                jf.Init(this);
                return jf;
            }
        }

        /// <summary>
        /// Passes BLLJournalManager, which is null unless JournalParametersContainer has already
        /// been read.
        /// </summary>
        public UserControl JournalUserControl
        {
            get
            {
                if ((this.manager_ == null) || (this.guiManager_ == null))
                    return null;

                JournalUserControl jf = new JournalUserControl();
                
                jf.Init(this, BLLJournalManager);
                
                return jf;
            }
        }

        /// <summary>
        /// Returns Abort without showing anything if either manager is missing; otherwise returns
        /// the dialog's result.
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            if ((this.manager_ == null) || (this.guiManager_ == null))
                return DialogResult.Abort;

            Form journalFilterForm = this.JournalFilterForm;
            return journalFilterForm.ShowDialog();
        }

        /// <summary>
        /// Each read makes a new filter form bound to the shared, cached parameter container.
        /// </summary>
        public Form JournalFilterForm
        {
            get
            {
                if ((this.manager_ == null) || (this.guiManager_ == null))
                    return null;

                JournalFilterForm jff = new JournalFilterForm();
                jff.Init(this.JournalParametersContainer);
                return jff;
            }
        }

        /// <summary>
        /// Same as JournalFilterForm, but returns an embeddable control instead of a form.
        /// </summary>
        public UserControl JournalFilterUserControl
        {
            get
            {                
                if ((this.manager_ == null) || (this.guiManager_ == null))
                    return null;

                JournalFilterUserControl jff = new JournalFilterUserControl();
                jff.Init(this.JournalParametersContainer);
                return jff;
            }
        }

        /// <summary>
        /// Returns the resource manager of this assembly's Properties resources.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return Properties.Resources.ResourceManager;
            }
        }
        #endregion IDocument Start 
    }
}
