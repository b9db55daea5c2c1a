/*
 * A Windows Forms control that fills itself with one JournalControl and turns that journal's
 * requests to create, open and delete rows into document-manager calls and host-form windows. The
 * constructor builds and localizes the inner journal and subscribes to its events. Init takes the
 * document, GUI and BLL managers from a journal manager, links the filter form, merges any
 * mandatory filter and initializes the inner journal. When the inner journal reports a language
 * change, this control localizes itself and its filter form and raises the change again to its own
 * subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;

using System.Resources;

using BELLERIA;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Common.Types;
using static BELLERIA.Common.IconManager;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.Resources;

using Message = System.Windows.Forms.Message;

namespace BELLERIA.GUI.Win.Journal.journal_viewFDGeneratorTaskMain__GENERATED
{
    public class JournalUserControl : LocalizableControlBase, IJournalUserControl
    {
        public JournalUserControl()
        {
            // Starting with no local filter makes the MandatoryFilter getter fall back to the
            // inner journal's own filter.
            mandatoryFilter_ = null;

            InitializeComponent();

            // Applies the current UI culture at once; doLocalize does work only when the
            // parameters ask for interface localization.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
false,
true,
false));

            // journalControl exists only after InitializeComponent, so these subscriptions must
            // come after it.
            journalControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(journalControl_OnLanguageChanged);
            journalControl.OnBeforeDeleteJournalRow += new JournalRowCancelEventHandler(journalControl_OnBeforeDeleteJournalRow);
            journalControl.OnBeforeOpenJournalRow += new JournalRowCancelEventHandler(JournalControl_OnBeforeOpenJournalRow);
            journalControl.DoOpenJournalRow += new JournalRowEventHandler(JournalControl_DoOpenJournalRow);
            journalControl.DoNewJournalRow += new JournalRowEventHandler(JournalControl_DoNewJournalRow);

            // Init builds this resource manager again only if it is null, so the instance created
            // here is normally the one handed to the grid.
            resources_ = new ComponentResourceManager(typeof(JournalUserControl));
        }


        #region IDocumentManager
        public IDocumentManager Manager { get { return manager_; } set { manager_= value; } }
        public IGUIManager GUIManager { get { return guiManager_; } set { guiManager_ = value; } }
        #endregion
        #region Events
        protected override void OnSizeChanged(System.EventArgs e)
        {
            try
            {
                // Reading Handle creates the window handle if needed, so BeginInvoke can post; the
                // base size handling then runs later from the message loop, and any exception here
                // is swallowed so resizing never throws.
                IntPtr h = this.Handle;
                this.BeginInvoke((System.Windows.Forms.MethodInvoker) delegate() { base.OnSizeChanged(e); });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs only with a host form: it creates a document, checks permissions and cancellation,
        /// then shows it and hands the shown control back to the journal.
        /// </summary>
        private void JournalControl_DoNewJournalRow(object sender, JournalRowEventArgument e)
        {
            if (ParentDockForm != null)
            {
                // The new document gets a fresh Guid, and the row's document type name is used for
                // both type arguments; a null result ends the flow with nothing shown.
                IDocument d = manager_.DocumentNew(System.Guid.NewGuid(), e.DocumentTypeName, e.DocumentTypeName);
                if (d == null) { return; }

                // If the workplace denies write access, the document just created is deleted, so a
                // refused document is never left behind.
                if (GUIManager.WorkPlace != null) 
                    if (GUIManager.WorkPlace.GetDocumentAllows(d).AllowWrite == false) 
                    {
                        manager_.DocumentDelete(d);
                        return; 
                    }

                DocumentCancelEventArgument be =
                    new DocumentCancelEventArgument(d, false);
                // Subscribers on the journal can set Cancel; the document is then deleted and
                // nothing is shown.
                IJournal.Rise_OnAfterNewBeforeShowJournalRow(IJournal, be);
                if (be.Cancel)
                {
                     manager_.DocumentDelete(d); 
                    d = null;
                    return;
                }
                string prms = string.Empty;

                bool newWindow = false;
                // Modifier keys are read when the event fires: Shift asks for a new window and
                // Ctrl asks to open with a view; both can hold at once.
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    newWindow = true;
                }
                bool openwithview = false;
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    openwithview = true;
                }

                IDocumentControl c = (ParentDockForm as IFormsHost).ShowDocument(d, prms, openwithview, newWindow);
                // The shown document control is passed back to the journal.
                journalControl.ControlDocument(c);
            }
        }
        private void JournalControl_OnBeforeOpenJournalRow(object sender, JournalRowCancelEventArgument e)
        {
        }
        /// <summary>
        /// Opens an existing row by its ID and type name, using the same Shift and Ctrl rules as a
        /// new row; nothing happens without a host form.
        /// </summary>
        private void JournalControl_DoOpenJournalRow(object sender, JournalRowEventArgument e)
        {
            if (ParentDockForm != null)
            {
                string prms = string.Empty;

                bool newWindow = false;
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    newWindow = true;
                }
                bool openwithview = false;
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    openwithview = true;
                }

                (ParentDockForm as IFormsHost).ShowDocument(e.DocumentID, e.DocumentTypeName, prms, openwithview, newWindow); 
            }
        }

        /// <summary>
        /// Docking form
        /// </summary>
        public System.Windows.Forms.Form ParentDockForm
        {
            get { return parentDockForm_; }
            // Setting a host form turns the inner journal's OpenExternalHandler on, and clearing
            // it turns the flag off, so the flag always follows whether a host is present.
            set
            {
                parentDockForm_ = value;
                if (value != null)
                {
                    journalControl.OpenExternalHandler = true;
                }
                else
                {
                    journalControl.OpenExternalHandler = false;
                }
            }
        }

        /// <summary>
        /// Hidden from designer serialization; in design mode the getter returns an empty string
        /// and the setter ignores the value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SettingsFile
        {
            get
            {
                if (this.DesignMode == true) return string.Empty;
                if (journalControl != null) return journalControl.SettingsFile;
                return string.Empty;
            }

            set
            {
                if (this.DesignMode == false)
                if (journalControl != null) journalControl.SettingsFile = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SettingsFilterFile
        {
            get
            {
                if (this.DesignMode == true) return string.Empty;
                if (journalControl != null) return journalControl.SettingsFilterFile;
                return string.Empty;
            }

            set
            {
                if (this.DesignMode == false)
                if (journalControl != null) journalControl.SettingsFilterFile = value;
            }
        }

        /// <summary>
        /// Created lazily: a cached manager is returned as is; otherwise one is built only when
        /// both document and GUI managers are set, and its parameters container is cached too; with
        /// either manager missing the result is null.
        /// </summary>
        public IGUIJournalManager JournalManager
        {
            get
            {
                if (journalManager_ != null) return journalManager_;

                if (manager_ == null || guiManager_ == null) return null;
                journalManager_ = new JournalManager(manager_, guiManager_);
                journalParametersContainer_ = JournalManager.JournalParametersContainer;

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
                if (manager_ == null ||
                    guiManager_ == null) return null;

                // Read again on every get, so while both managers are set, a value put in through
                // the setter is replaced by the manager's container.
                journalParametersContainer_ = JournalManager.JournalParametersContainer;
                return journalParametersContainer_;
            }
            set
            {
                journalParametersContainer_ = value;
            }
        }
        protected bool default_localize_was =  false;
        protected string default_localize_language = string.Empty;

        protected ComponentResourceManager resources_  = null;
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IBLLJournalManager BLLJournalManager_ = null;
        protected IGUIJournalManager journalManager_ = null;
        protected IDocumentManager manager_ = null;
        protected IGUIManager guiManager_ = null; 

        /// <summary>
        /// The setter stores the filter and pushes it to the inner journal; Init merges only a
        /// filter already stored here, so it must be set before Init to reach the BLL manager.
        /// </summary>
        public IFDFilter MandatoryFilter
        {
            get { if (mandatoryFilter_ == null) return journalControl.MandatoryFilter; return mandatoryFilter_; }
            set { mandatoryFilter_ = value; journalControl.MandatoryFilter = mandatoryFilter_; }
        } 
        protected IFDFilter mandatoryFilter_ = null;
        protected Form parentDockForm_ = null;

        #endregion

        #region Init

        public void Init(IGUIJournalManager journalManager)
        {
            Init(journalManager, null);
        }
        /// <summary>
        /// A null BLL manager is allowed and means no database session is relied on; the managers
        /// are copied from journalManager before the inner journal is initialized.
        /// </summary>
        public void Init(IGUIJournalManager journalManager, IBLLJournalManager bllJournalManager_)
        {
            // Если пустой указатель, значит расчитывать на БДСессию не нужно.
            BLLJournalManager_ = bllJournalManager_;
            journalManager_ = journalManager;

            manager_ = journalManager.Manager;
            guiManager_ = journalManager.GUIManager;
            journalParametersContainer_ = journalManager.JournalParametersContainer;
            
            // Only a JournalFilterForm is linked back to the inner journal as its source; any
            // other filter form is left as it is.
            if (journalParametersContainer_.FilterForm.DirectFilterForm is JournalFilterForm)
            {
                (journalParametersContainer_.FilterForm.DirectFilterForm as JournalFilterForm).SourceJournal = this.journalControl;
           }

            if (resources_ == null)
            {
                resources_ = new ComponentResourceManager(typeof(JournalUserControl));
            }

            // Overrides the designer settings, which turn dialog style on, and fixes the view to a
            // grid.
            journalControl.OpenDocumentDialogStyle = false;

            journalControl.JournalViewType = JournalViewType.grid;

            {
                if (mandatoryFilter_ != null)
                {
                    // Merging the mandatory filter: if the BLL manager has none, this filter
                    // becomes it; if it already has one, this filter is added to it as a group;
                    // with no BLL manager the null-conditional call skips the merge.
                    if ((BLLJournalManager_ != null) && (BLLJournalManager_.MandatoryFilter == null))
                    {
                        BLLJournalManager_.MandatoryFilter = mandatoryFilter_;
                    }
                    else
                    {
                        BLLJournalManager_?.MandatoryFilter.AddFilterGroup(mandatoryFilter_);
                    }
                }
                // The inner journal gets this control's resource manager before its own Init.
                journalControl.dataGridViewResourceManager = resources_;
                journalControl.Init(journalParametersContainer_, this.BLLJournalManager_);
            }
        }
        #endregion

        /// <summary>
        /// Wired to Load by InitializeComponent; it refreshes the journal unless form_load_was is
        /// set.
        /// </summary>
        public void JournalForm_Load(object sender, System.EventArgs e)
        {
            if (form_load_was) return;
            journalControl.RefreshJournal();
        }

        #region Events
        /// <summary>
        /// Asks the user to confirm a delete and cancels the delete unless OK is pressed.
        /// </summary>
        private void journalControl_OnBeforeDeleteJournalRow(object sender, JournalRowCancelEventArgument e)
        {
            DialogResult result = DialogResult.Cancel;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
            string caption = string.Empty;
            const string c_key = "DIALOG_DELETE_CAPTION";
            const string t_key = "DIALOG_DELETE_TEXT";
            const string key_ORIGINAL = "_ORIGINAL";
            try
            {
                // A lookup that throws is ignored; an empty, blank or null caption then falls back
                // to the key with the _ORIGINAL suffix, and the text does the same below.
                caption = resources.GetString(c_key);
            }
            catch
            { }

            if (string.IsNullOrWhiteSpace(caption))
            {
                caption = resources.GetString(c_key + key_ORIGINAL);
            }
            string text = string.Empty;
            try
            {
                text = resources.GetString(t_key);
            }
            catch
            { }
            if (string.IsNullOrWhiteSpace(text))
            {
                text = resources.GetString(t_key + key_ORIGINAL);
            }
            if (string.IsNullOrWhiteSpace(e.RowSummary) == false)
            {
                // The row summary is appended on a new line and cut to 200 characters: a
                // 250-character summary adds only its first 200.
                if (e.RowSummary.Length < 200) text = text + Environment.NewLine + e.RowSummary;
                else text = text + Environment.NewLine + e.RowSummary.Substring(0, 200);
            }

            
            result = System.Windows.Forms.MessageBox.Show(text, caption,
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);

            if (result == DialogResult.Cancel) { e.Cancel = true; }
        }
        public event BELLERIA.GUI.GUIEvents.LanguageChanged OnLanguageChanged;
        /// <summary>
        /// Subscribers always receive this control as sender, whatever sender was passed in.
        /// </summary>
        public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            if (OnLanguageChanged != null) OnLanguageChanged(this, e);
        }

        private void journalControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            if (journalParametersContainer_ != null)
            {
                if (journalParametersContainer_.FilterForm != null)
                {
                }
            }

            (this as IControlLocalizable).Localize(e.LocalizeParameters);
            Rise_OnLanguageChanged(this, e);
        }
        #endregion

        /// <summary>
        /// Applies this control's resources and gives the grid a new resource manager, then
        /// localizes the inner journal and, when present, the filter form.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalUserControl));
                resources.ApplyResources(this, "$this");
                journalControl.dataGridViewResourceManager = resources;

                (journalControl as IControlLocalizable).Localize(localizeParameters);
                if (journalParametersContainer_ != null)
                if (journalParametersContainer_.FilterForm != null) (journalParametersContainer_.FilterForm as IControlLocalizable).Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Содержимое формы данных
        /// </summary>
        public IJournal IJournal
        {
            get
            {
                // Returns the inner journal, which is the object used when raising its after-new
                // event in the new-row flow.
                return this.journalControl;
            }
        }

        bool form_load_was = false;
        #region Поля формы
        private System.ComponentModel.IContainer components = null;
        private JournalControl journalControl;
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls go through the base
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer defaults: add, open, edit, delete, action, search and settings are off, while
        /// filter and report are on; Init later turns dialog style off and sets the grid view.
        /// </summary>
        private void InitializeComponent()
        {
            this.journalControl = new JournalControl();
            this.SuspendLayout();
            // 
            // journalControlg
            // 
            this.journalControl.ActionExternalHandler = false;
            this.journalControl.AllowAdd = false;
            this.journalControl.AllowOpen = false;
            this.journalControl.AllowEdit = false;
            this.journalControl.AllowDelete = false;
            this.journalControl.AllowAction = false;
            this.journalControl.AllowFilter = true;
            this.journalControl.AllowReport = true;
            this.journalControl.AllowSearch = false;
            this.journalControl.AllowSettings = false;
            this.journalControl.AllowDrop = false;
            this.journalControl.CodeName = "";
            this.journalControl.dataGridViewResourceManager = null;
            this.journalControl.DefaultDocumentType = "";
            this.journalControl.DeleteExternalHandler = false;
            this.journalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journalControl.EnableAutoRefresh = true;
            this.journalControl.ExportExcelExternalHandler = false;
            this.journalControl.FilterForm = null;
            this.journalControl.InterfaceResource = null;
            this.journalControl.Location = new System.Drawing.Point(0, 0);
            this.journalControl.Name = "journalControlg";
            this.journalControl.NewExternalHandler = false;
            this.journalControl.OpenDocumentDialogStyle = true;
            this.journalControl.OpenExternalHandler = false;
            this.journalControl.RefreshInterval = 100000;
            this.journalControl.ReportExternalHandler = false;
            this.journalControl.ShowDocumentName = true;
            this.journalControl.ShowDocumentSummary = true;
            this.journalControl.ShowExported = false;
            this.journalControl.ShowRowSummary = true;
            this.journalControl.Size = new System.Drawing.Size(284, 262);
            this.journalControl.TabIndex = 0;
            this.journalControl.ViewExternalHandler = false;
            // 
            // JournalUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.journalControl);
            this.Name = "journalControl";
            this.Load += new System.EventHandler(this.JournalForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
