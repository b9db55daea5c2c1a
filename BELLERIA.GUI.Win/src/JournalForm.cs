/*
 * A Form that hosts one JournalControl and exposes it as an IJournalForm and an
 * IControlLocalizable. It forwards initialization, localization and the GUIManager, Manager,
 * Initialized and ReadOnly properties straight to the control. Apart from the show methods and the
 * two cultures, everything is read from or passed to the control, so the control's state is the
 * form's state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;


using BELLERIA.GUI.Win.Journal;

using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    public partial class JournalForm : Form, IJournalForm, IControlLocalizable
    {
        /// <summary>
        /// Returned only through the explicit IControlLocalizable properties. Nothing in this class
        /// assigns them, so they stay null unless a derived class sets them.
        /// </summary>
        protected CultureInfo currentDataBaseCulture_ = null;
        protected CultureInfo currentInterfaceCulture_ = null;

        public JournalForm()
        {
            InitializeComponent();
        }

        private DialogResult form_result = DialogResult.OK;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
            this.journalControlJournal = new BELLERIA.GUI.Win.Journal.JournalControl();
            this.SuspendLayout();
            // 
            // journalControlJournal
            // 
            this.journalControlJournal.ActionExternalHandler = false;
            this.journalControlJournal.AllowAction = false;
            this.journalControlJournal.AllowDelete = true;
            this.journalControlJournal.AllowReport = true;
            this.journalControlJournal.AllowFilter = false;
            this.journalControlJournal.AllowAdd = true;
            this.journalControlJournal.AllowOpen = true;
            this.journalControlJournal.AllowRefresh = true;
            this.journalControlJournal.AllowReport = true;
            this.journalControlJournal.AllowSearch = true;
            this.journalControlJournal.AllowSettings = false;
            this.journalControlJournal.DefaultDocumentType = "";
            this.journalControlJournal.DeleteExternalHandler = false;
            resources.ApplyResources(this.journalControlJournal, "journalControlJournal");
            this.journalControlJournal.EnableAutoRefresh = true;
            this.journalControlJournal.ExportExcelExternalHandler = false;
            this.journalControlJournal.FilterForm = null;
            this.journalControlJournal.Name = "journalControlJournal";
            this.journalControlJournal.NewExternalHandler = false;
            this.journalControlJournal.OpenDocumentDialogStyle = false;
            this.journalControlJournal.OpenExternalHandler = false;
            this.journalControlJournal.RefreshInterval = 100000;
            this.journalControlJournal.ReportExternalHandler = false;
            this.journalControlJournal.ShowDocumentName = true;
            this.journalControlJournal.ShowDocumentSummary = true;
            this.journalControlJournal.ShowExported = true;
            this.journalControlJournal.ShowRowSummary = true;
            this.journalControlJournal.ViewExternalHandler = false;
            // 
            // JournalForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.journalControlJournal);
            this.Name = "JournalForm";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private BELLERIA.GUI.Win.Journal.JournalControl journalControlJournal;

        /// <summary>
        /// Looks the document up by its type name and ID and does nothing when the manager finds
        /// none. Otherwise it opens a modeless typed form whose read-only state follows the
        /// control's ReadOnly.
        /// </summary>
        private void AAAjournalControlJournal_OnOpenDocument(object sender, BELLERIA.GUI.GUIEvents.DocumentInfoEventArgument e)
        {
            IDocument document = Manager.DocumentById(e.DocumentInfo.TypeName, e.DocumentInfo.ID);
            if (document == null) return;
            IDocumentForm form = GUIManager.DocumentTypedForm(document, ReadOnly);
            form.Show();
        }

        /// <summary>
        /// Same lookup as the open handler, but the form is always read-only, whatever ReadOnly
        /// says.
        /// </summary>
        private void AAAjournalControlJournal_OnViewDocument(object sender, BELLERIA.GUI.GUIEvents.DocumentInfoEventArgument e)
        {
            IDocument document = Manager.DocumentById(e.DocumentInfo.TypeName, e.DocumentInfo.ID);
            if (document == null) return;
            IDocumentForm form = GUIManager.DocumentTypedForm(document, true);
            form.Show();
        }

        public Form GetWindowsForm()
        {
            return this;
        }

        /// <summary>
        /// Explicit, so the control is reachable as an IJournal only through the interface.
        /// </summary>
        IJournal IJournalForm.Journal
        {
            get { return this.journalControlJournal; }
        }

        public DialogResult ShowDialogForm()
        {
            base.ShowDialog();
            return form_result;
        }

        /// <summary>
        /// Show returns at once, so the returned value says nothing about how the user leaves the
        /// form.
        /// </summary>
        public DialogResult ShowForm()
        {
            base.Show();
            return form_result;
        }

        public IGUIManager GUIManager
        {
            get
            {
                return journalControlJournal.GUIManager;
            }
        }

        public bool Initialized
        {
            get
            {
                return journalControlJournal.Initialized;
            }
        }

        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                return journalControlJournal.Manager;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return journalControlJournal.ReadOnly;
            }
        }

        public void Init(IFDJournalParametersContainer journalParameters)
        {
            journalControlJournal.Init(journalParameters);
        }

        public void Localize(LocalizeParameters localizeParameters)
        {
            doLocalize(localizeParameters);
        }

        /// <summary>
        /// Virtual hook behind Localize; the base version casts the control to IControlLocalizable
        /// to reach its explicitly implemented Localize.
        /// </summary>
        protected virtual void doLocalize(LocalizeParameters localizeParameters)
        {
            ((IControlLocalizable)journalControlJournal).Localize(localizeParameters);
        }

        CultureInfo IControlLocalizable.CurrentDataBaseCulture { get { return currentDataBaseCulture_; } }
        CultureInfo IControlLocalizable.CurrentInterfaceCulture { get { return currentInterfaceCulture_; } }

        /// <summary>
        /// Routes the interface's Close to Form.Close.
        /// </summary>
        void IJournalForm.Close() => base.Close();
    }
}
