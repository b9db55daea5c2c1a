using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA__GENERATED
{
    /// <summary>
    /// The journal as a control: the generic journal grid bound to this journal's parameters and
    /// its BLL journal manager. Call Init before use.
    /// </summary>
    public partial class JournalUserControl : LocalizableControlBase, IControlLocalizable, IJournalUserControl
    {
        /// <summary>
        /// Set after the first load, so the journal is read once on Load.
        /// </summary>
        bool form_load_was = false;

        protected System.ComponentModel.ComponentResourceManager resources_ = null;

        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        protected IBLLJournalManager BLLJournalManager_ = null;

        protected IGUIJournalManager journalManager_ = null;

        protected IDocumentManager manager_ = null;

        protected IGUIManager guiManager_ = null;

        protected BELLERIA.IFDFilter mandatoryFilter_ = null;

        protected System.Windows.Forms.Form parentDockForm_ = null;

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
        /// The base handler runs later through BeginInvoke, once the handle exists.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                IntPtr tmp_handle_ = this.Handle;
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    base.OnSizeChanged(e);
                }));
            }
            catch { }
        }

        /// <summary>
        /// The form that hosts the control; documents of the journal open in it (it must be an
        /// IFormsHost). While it is set the journal hands opening to this control.
        /// </summary>
        public Form ParentDockForm
        {
            get { return parentDockForm_; }
            set
            {
                parentDockForm_ = value;
                journalControl.OpenExternalHandler = (value != null);
            }
        }

        public IGUIJournalManager JournalManager
        {
            get
            {
                // Created once, and only after both Manager and GUIManager are set.
                if (journalManager_ != null)
                    return journalManager_;
                if (this.manager_ == null || this.guiManager_ == null)
                    return null;
                journalManager_ = new JournalManager(this.manager_, this.guiManager_);
                journalParametersContainer_ = journalManager_.JournalParametersContainer;
                return journalManager_;
            }
            set
            {
                journalManager_ = value;
            }
        }

        public IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (this.manager_ == null || this.guiManager_ == null)
                    return null;
                journalParametersContainer_ = JournalManager.JournalParametersContainer;
                return journalParametersContainer_;
            }
        }

        public BELLERIA.IFDFilter MandatoryFilter
        {
            get
            {
                return (mandatoryFilter_ == null) ? journalControl.MandatoryFilter : mandatoryFilter_;
            }
            set
            {
                mandatoryFilter_ = value;
                journalControl.MandatoryFilter = mandatoryFilter_;
            }
        }

        public JournalUserControl()
            : base()
        {
            InitializeComponent();

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

            journalControl.OnLanguageChanged += new LanguageChanged(journalControl_OnLanguageChanged);
            journalControl.OnBeforeDeleteJournalRow += new JournalRowCancelEventHandler(journalControl_OnBeforeDeleteJournalRow);
            journalControl.DoOpenJournalRow += new JournalRowEventHandler(JournalControl_DoOpenJournalRow);
            journalControl.DoNewJournalRow += new JournalRowEventHandler(JournalControl_DoNewJournalRow);

            resources_ = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
        }

        /// <summary>
        /// Creates a document of the row's type and shows it in the host form, unless the rights of
        /// the workplace or a subscriber of OnAfterNewBeforeShowJournalRow refuse it; a refused
        /// document is deleted again.
        /// </summary>
        private void JournalControl_DoNewJournalRow(object sender, JournalRowEventArgument e)
        {
            if (this.ParentDockForm == null)
                return;

            BELLERIA.BLL.Document.IDocument document = manager_.DocumentNew(System.Guid.NewGuid(), e.DocumentTypeName, e.DocumentTypeName);
            if (document == null)
                return;

            if (this.GUIManager.WorkPlace != null)
            {
                if (!this.GUIManager.WorkPlace.GetDocumentAllows(document).AllowWrite)
                {
                    manager_.DocumentDelete(document);
                    return;
                }
            }

            DocumentCancelEventArgument e_new = new DocumentCancelEventArgument(document, false);
            this.IJournal.Rise_OnAfterNewBeforeShowJournalRow(this.IJournal, e_new);
            if (e_new.Cancel)
            {
                this.Manager.DocumentDelete(document);
                return;
            }

            // Alt opens the document in a form of its own, Ctrl in a new tab.
            bool newForm = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            bool inForm = (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
            IDocumentControl documentControl = (ParentDockForm as IFormsHost).ShowDocument(document, string.Empty, inForm, newForm);
            journalControl.ControlDocument(documentControl);
        }

        /// <summary>
        /// Shows the row's document in the host form, with the same modifier keys as a new row.
        /// </summary>
        private void JournalControl_DoOpenJournalRow(object sender, JournalRowEventArgument e)
        {
            if (this.ParentDockForm == null)
                return;

            bool newForm = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            bool inForm = (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
            (ParentDockForm as IFormsHost).ShowDocument(e.DocumentID, e.DocumentTypeName, string.Empty, inForm, newForm);
        }

        public void Init(IGUIJournalManager journalManager)
        {
            Init(journalManager, null);
        }

        /// <summary>
        /// Binds the grid to the journal's parameters; with a BLL journal manager the grid reads
        /// its data through it, and a mandatory filter set before is handed to it.
        /// </summary>
        public void Init(IGUIJournalManager journalManager, IBLLJournalManager bllJournalManager_)
        {
            this.BLLJournalManager_ = bllJournalManager_;
            this.journalManager_ = journalManager;

            manager_ = journalManager.Manager;
            guiManager_ = journalManager.GUIManager;
            this.journalParametersContainer_ = journalManager.JournalParametersContainer;

            // The filter form of this journal filters this grid.
            if (journalParametersContainer_.FilterForm != null
                && journalParametersContainer_.FilterForm.DirectFilterForm is JournalFilterForm)
            {
                (journalParametersContainer_.FilterForm.DirectFilterForm as JournalFilterForm).SourceJournal = this.journalControl;
            }

            if (resources_ == null)
                resources_ = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

            journalControl.OpenDocumentDialogStyle = false;
            journalControl.JournalViewType = BELLERIA.GUI.Win.JournalViewType.grid;

            if (mandatoryFilter_ != null && this.BLLJournalManager_ != null)
            {
                if (this.BLLJournalManager_.MandatoryFilter == null)
                    this.BLLJournalManager_.MandatoryFilter = mandatoryFilter_;
                else
                    this.BLLJournalManager_.MandatoryFilter.AddFilterGroup(mandatoryFilter_);
            }

            // The grid reads its column captions from this resource manager.
            journalControl.dataGridViewResourceManager = resources_;
            journalControl.Init(journalParametersContainer_, this.BLLJournalManager_);
        }

        /// <summary>
        /// Reads the journal the first time the hosting form loads.
        /// </summary>
        public void JournalForm_Load(object sender, EventArgs e)
        {
            if (form_load_was)
                return;
            form_load_was = true;
            journalControl.RefreshJournal();
        }

        /// <summary>
        /// Asks before a row is deleted; anything but OK cancels the delete.
        /// </summary>
        private void journalControl_OnBeforeDeleteJournalRow(object sender, JournalRowCancelEventArgument e)
        {
            ComponentResourceManager resources_dlg_ = new ComponentResourceManager(typeof(JournalUserControl));

            string caption = resources_dlg_.GetString("DIALOG_DELETE_CAPTION");
            if (String.IsNullOrWhiteSpace(caption))
                caption = resources_dlg_.GetString("DIALOG_DELETE_CAPTION_ORIGINAL");
            string text = resources_dlg_.GetString("DIALOG_DELETE_TEXT");
            if (String.IsNullOrWhiteSpace(text))
                text = resources_dlg_.GetString("DIALOG_DELETE_TEXT_ORIGINAL");

            // At most the first 200 characters of the row summary are shown.
            if (!String.IsNullOrWhiteSpace(e.RowSummary))
            {
                if (e.RowSummary.Length < 200)
                    text += System.Environment.NewLine + e.RowSummary;
                else
                    text += System.Environment.NewLine + e.RowSummary.Substring(0, 200);
            }

            if (System.Windows.Forms.MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Relocalizes this control, then passes the event on to this control's subscribers.
        /// </summary>
        private void journalControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            (this as IControlLocalizable).Localize(e.LocalizeParameters);
            Rise_OnLanguageChanged(this, e);
        }

        public event LanguageChanged OnLanguageChanged;

        public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            if (OnLanguageChanged != null)
            {
                OnLanguageChanged(this, e);
            }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources_local_ = new ComponentResourceManager(typeof(JournalUserControl));

                resources_local_.ApplyResources(this, "$this");
                this.journalControl.dataGridViewResourceManager = resources_local_;
                this.journalControl.Localize(localizeParameters);

                if (this.journalParametersContainer_ != null
                    && this.journalParametersContainer_.FilterForm != null
                    && this.journalParametersContainer_.FilterForm.DirectFilterForm is IControlLocalizable)
                    (this.journalParametersContainer_.FilterForm.DirectFilterForm as IControlLocalizable).Localize(localizeParameters);
            }
        }

        public IJournal IJournal
        {
            get { return this.journalControl; }
        }
    }
}
