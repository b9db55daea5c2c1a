/*
 * Hosts the SMTP-server journal inside a docking panel and opens documents from it as more docked
 * tabs. The constructor docks the journal control as the first tab. Init then connects that
 * control to the journal manager, whose GUIManager and Manager this form exposes again.
 * ShowDocument either forwards to the parent forms host, or loads the document, builds a typed
 * control for it and docks it in a new tab recorded in OpenedNavigatorForms, so a repeat request
 * reactivates that tab. Once the journal tab and every recorded document tab are closed, whichever
 * closes last also closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.Win.Common;
namespace BELLERIA.GUI.Win.Journal.journal_viewSTD_SMTPServerMain__GENERATED
{
    /// <summary>
    /// Журнал с описанием доп. полей формы
    /// </summary>
    public class JournalForm : BELLERIA.GUI.Win.Common.LocalizableFormBase, IJournalHost, IFormsHost
    {
        public BELLERIA.GUI.Win.IJournalUserControl IJournalUserControl
        {
            get
            { return this.journalUserControl1; }
        }

        /// <summary>
        /// Posts the base size-change handling through BeginInvoke, so it runs after the current
        /// message instead of during the resize. If reading the handle or posting throws, the
        /// exception is dropped and the base handler does not run for that resize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                IntPtr h = this.Handle; // hack : Form must have handle for BeginInvoke
                this.BeginInvoke(new MethodInvoker(delegate { base.OnSizeChanged(e); }));
            }
            catch { }
        }
        protected IGUIJournalManager journalManager_ = null;
        protected IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Its culture is set in the constructor from the application's current culture.
        /// </summary>
        public JournalFilter filter_ = new JournalFilter();
        protected JournalUserControl journalUserControl1 = null;
        private DockPanel dockPanelJournal = new DockPanel();
        /// <summary>
        /// The journal's own dock tab. Each ShowDockControl call replaces it. F_FormClosed disposes
        /// it and sets it to null when that tab closes.
        /// </summary>
        private JournalDockContentForm f = null;
        /// <summary>
        /// Set once the journal tab has closed. After that, Df_FormClosed closes the whole form
        /// when the last recorded document tab goes.
        /// </summary>
        private bool JournalClosed = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Maps a key to the dock tab showing that document. The key joins the guid text, the type
        /// name and the mode, e.g. Guid.Empty, "STDSMTPServer" and mode "" give
        /// "00000000-0000-0000-0000-000000000000STDSMTPServer".
        /// </summary>
        Dictionary<string, System.Windows.Forms.Form> OpenedNavigatorForms = new Dictionary<string, System.Windows.Forms.Form>();

        /// <summary>
        /// Localize has to come after the journal control is created, because doLocalize passes the
        /// call straight on to journalUserControl1.
        /// </summary>
        public JournalForm()
        {
            InitializeComponent();
            SuspendLayout();

            // 
            // dockPanelJournal
            // 
            this.dockPanelJournal.ShowDocumentIcon = true;
            this.dockPanelJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            base.Controls.Add(this.dockPanelJournal);

            filter_.CurrentApplicationCulture = System.Windows.Forms.Application.CurrentCulture;
            journalUserControl1 = new JournalUserControl();
            ShowDockControl(journalUserControl1, "Журнал");
            Icon = BELLERIA.Common.IconExManager.Journal;

            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

            ResumeLayout();
        }

        /// <summary>
        /// инициализация
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IGUIJournalManager journalManager)
        {
            journalManager_ = journalManager;
            journalParametersContainer_ = journalManager_.JournalParametersContainer;

            journalUserControl1.Init(journalManager_);
            journalUserControl1.ParentDockForm = this;
            journalUserControl1.IJournal.NewExternalHandler = true;
        }

        /// <summary>
        /// Passes a null icon, so the tab keeps the default icon of JournalDockContentForm.
        /// </summary>
        public void ShowDockControl(Control controlToDoc, string Caption)
        {
            System.Drawing.Icon icon = null;
            ShowDockControl(controlToDoc, Caption, icon);
        }
        /// <summary>
        /// Every call creates a new tab and overwrites f, so F_FormClosed and JournalForm_Shown act
        /// on the most recently docked tab.
        /// </summary>
        public void ShowDockControl(Control controlToDoc, string Caption, System.Drawing.Icon defIcon)
        {
            f = new JournalDockContentForm();
            if (defIcon != null) f.Icon = defIcon;
            f.Text = Caption;
            controlToDoc.Dock = DockStyle.Fill;
            f.Controls.Add(controlToDoc);
            f.Show(dockPanelJournal);
            f.FormClosed += new FormClosedEventHandler(F_FormClosed);
            f.Dock = DockStyle.Fill;

        }
        /// <summary>
        /// Runs when the journal tab closes. With no document tabs recorded, it closes the whole
        /// form. Otherwise the document tabs stay open and JournalClosed lets Df_FormClosed close
        /// the form later. It disposes the field f rather than the sender.
        /// </summary>
        private void F_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.OpenedNavigatorForms == null || this.OpenedNavigatorForms.Count == 0)
            {
                this.Close();
            }

            f.Dispose();
            f = null;
            JournalClosed = true;
        }

        /// <summary>
        /// Forwards to the forms host assigned through IFormsHost.Parent.
        /// </summary>
        public void ShowControl(Control control, Guid menuGuid, string Caption, bool SingleInstance
             , bool ExternalForm, bool IsDialog)
        {
            if (((IFormsHost)this).Parent != null)
            {
                ((IFormsHost)this).Parent.ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm,
                     IsDialog);
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Unpacks the document's id and type name. The caller's ExternalForm flag is passed into
        /// the InForm parameter.
        /// </summary>
        public BELLERIA.GUI.Win.IDocumentControl ShowDocument(BELLERIA.BLL.Document.IDocument document, string documentMode, bool ExternalForm, bool NewForm)
        {
            return ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
        }

        public BELLERIA.GUI.Win.IDocumentControl ShowDocument(Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
        {
            BELLERIA.GUI.Win.IDocumentControl result = null;
            System.Windows.Forms.Cursor current = System.Windows.Forms.Cursor.Current;
            // The wait cursor shows while the document loads. The saved cursor is put back before
            // each return in the else branch.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            string IndexName = documentGuid.ToString() + documentTypeName + documentMode;

            // With InForm set, the request goes to the parent forms host and nothing is docked
            // here.
            if (InForm)
            {
                if (((IFormsHost)this).Parent != null)
                {
                    return ((IFormsHost)this).Parent.ShowDocument(documentGuid, documentTypeName, documentMode,
                         InForm, NewForm);
                }

                throw new System.NotImplementedException();
            }
            else
            {
                
                // Reuse path: an existing tab with the same key is only activated, and result
                // stays null, so the caller gets null rather than the control.
                if (!NewForm)
                {
                    if (this.OpenedNavigatorForms.ContainsKey(IndexName) && !NewForm)
                    {
                        System.Windows.Forms.Form NowForm = this.OpenedNavigatorForms[IndexName];
                        NowForm.Activate();




                        System.Windows.Forms.Cursor.Current = current;

                        return result;
                    }

                }
                    


                BELLERIA.BLL.Document.IDocument document;

                document = null;
                // An empty guid loads the dictionary for the type name instead of one document by
                // id.
                if (documentGuid.Equals(Guid.Empty))
                {
                    document = Manager.DictionaryByTypeName(documentTypeName, false);
                }
                else
                {
                    document = Manager.DocumentById(documentTypeName, documentGuid, false);
                }

                if (!InForm)
                {
                    BELLERIA.GUI.Win.IDocumentControl CurrentDocumentControl = null;
                    // An empty or blank mode uses the journal control's GUIManager overload
                    // without a mode. Any other mode goes through this form's GUIManager, which
                    // belongs to the journal manager.
                    if (string.IsNullOrWhiteSpace(documentMode))
                    {
                        CurrentDocumentControl = journalUserControl1.GUIManager.DocumentTypedControl(document, false, NewForm);
                    }
                    else
                    {
                        CurrentDocumentControl = GUIManager.DocumentTypedControl(document, documentMode,
                             false, NewForm);
                    }
                    // If no typed control is produced, nothing is docked and null is returned.
                    if (CurrentDocumentControl != null)
                    {
                        result = CurrentDocumentControl;
                        JournalDockContentForm df = new JournalDockContentForm();
                        df.Icon = null;
                        df.Text = document.Summary;
                        df.Controls.Add(CurrentDocumentControl as Control);
                        (CurrentDocumentControl as Control).Dock = DockStyle.Fill;
                        // DocumentUserControl_OnClose closes this tab when the document control
                        // raises OnClose.
                        CurrentDocumentControl.OnClose += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnClose);
                        CurrentDocumentControl.OnDelete += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnDelete);

                        CurrentDocumentControl.IFormHost = this;
                        df.HostedDocument = CurrentDocumentControl;

                        this.journalUserControl1.IJournal.ControlDocument(CurrentDocumentControl);

                        // The type icon is applied first, then a type-plus-status icon overrides
                        // it. For example, type "STDSMTPServer" with a StatusID printing as 2
                        // looks up "stdsmtpserver", then "stdsmtpserver2".
                        if (this.journalManager_.GUIManager != null && this.journalManager_.GUIManager.WorkPlace != null)
                        {
                            string DocumentTypeName = documentTypeName.ToLower().Trim();
                            if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(DocumentTypeName))
                            {
                                df.Icon = this.journalManager_.GUIManager.WorkPlace.ActiveIcons[DocumentTypeName];
                            }
                            string IdentityName = DocumentTypeName + document.StatusID.ToString();
                            if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(IdentityName.ToLower()))
                            {
                                df.Icon = this.journalManager_.GUIManager.WorkPlace.ActiveIcons[IdentityName.ToLower()];
                            }

                        }



                        df.FormClosed += new FormClosedEventHandler(Df_FormClosed);

                        df.Show(dockPanelJournal);

                        // When NewForm opens a second tab under an existing key, the dictionary
                        // keeps the first tab. Both tabs carry the key in Tag, which Df_FormClosed
                        // uses to register the survivor.
                        if (!this.OpenedNavigatorForms.ContainsKey(IndexName))
                        {
                            this.OpenedNavigatorForms.Add(IndexName, df);
                        }
                        (CurrentDocumentControl as Control).Tag = IndexName;
                        df.Tag = IndexName;
                    }
                }
            }
            System.Windows.Forms.Cursor.Current = current;

            return result;
        }
        private void Df_OnClose(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
        {
            try
            {
                string IndexName = (sender as System.Windows.Forms.Form).Tag.ToString();
                if (OpenedNavigatorForms.ContainsKey(IndexName))
                {
                    OpenedNavigatorForms.Remove(IndexName);
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs when a document tab closes. The form closes only if the journal tab closed earlier
        /// and no recorded tab remains.
        /// </summary>
        private void Df_FormClosed(object sender, FormClosedEventArgs e)
        {
            string IndexName = (sender as System.Windows.Forms.Form).Tag.ToString();
            if (OpenedNavigatorForms.ContainsKey(IndexName))
            {
                OpenedNavigatorForms.Remove(IndexName);
                // Another open tab with the same key takes the closed one's place.
                foreach (IDockContent content in dockPanelJournal.Contents)
                {
                    Form other = content as Form;
                    // Tabs already disposed or carrying no Tag are skipped, as is the tab that is
                    // closing.
                    if ((other != null) && (other != sender) && !other.IsDisposed && (other.Tag != null) && IndexName.Equals(other.Tag.ToString()))
                    {
                        OpenedNavigatorForms.Add(IndexName, other);
                        break;
                    }
                }
            }
            if (this.JournalClosed && OpenedNavigatorForms.Count == 0)
            {
                this.Close();
            }
        }

        private void DocumentUserControl_OnDelete(object sender, DocumentArgs e)
        {
        }

        /// <summary>
        /// Closes the form that directly parents the sending control, which is its dock tab. Any
        /// exception, such as a sender that is not a Control, is ignored.
        /// </summary>
        private void DocumentUserControl_OnClose(object sender, DocumentArgs e)
        {
            try
            {
                ((sender as System.Windows.Forms.Control).Parent as System.Windows.Forms.Form).Close();
            }
            catch { }

        }

        #region IJournalHost Members
        /// <summary>
        /// свойство возвращает GUI менеджер
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            // Null until Init has stored a journal manager.
            get
            {
                if (journalManager_ != null)
                    return journalManager_.GUIManager;

                return null;
            }
        }
        public BELLERIA.GUI.Win.IJournal IJournal
        {
            get
            {
                if (journalUserControl1 != null)
                    return journalUserControl1.IJournal;

                return null;
            }
        }

        /// <summary>
        /// свойство возвращает менеджер документов
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                if (journalManager_ != null)
                    return journalManager_.Manager;

                return null;
            }
        }
        #endregion

        /// <summary>
        /// The window title is reloaded from resources only when LocalizeInterface is set. The
        /// journal control is localized in every case.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {

            if (localizeParameters.LocalizeInterface)
            {

                ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalForm));

                this.Text = resources.GetString("$this.Text");
            }

            journalUserControl1.Localize(localizeParameters);
        }

        /// <summary>
        /// Открытие вложенного журнала
        /// </summary>
        public IJournalUserControl ShowJournal(Guid menulGuid, Guid journalGuid, string journalAlias,
             string journalCaption, string DocumentTypeName, bool ExternalForm, bool NewForm)
        {
            throw new System.NotImplementedException();
        }
        #region IFormsHost Members
        BELLERIA.GUI.Win.IFormsHost parentFormsHost = null;
        /// <summary>
        /// Set from outside this class. ShowControl and ShowDocument (in form mode) forward through
        /// it.
        /// </summary>
        BELLERIA.GUI.Win.IFormsHost IFormsHost.Parent
        {
            get
            {
                return parentFormsHost;
            }
            set
            {
                parentFormsHost = value;

            }
        }

        #endregion
        /// <summary>
        /// Событие Загрузки Формы
        /// </summary>
        private void JournalForm_Load(object sender, EventArgs e)
        {
            // Copies this form's icon onto the journal tab, then hands the load event on to the
            // journal control.
            if (journalUserControl1 != null && journalUserControl1.Parent != null && FindForm() != null)
            {
                if (journalUserControl1.Parent is JournalDockContentForm)
                {
                    (journalUserControl1.Parent as JournalDockContentForm).Icon = FindForm().Icon;
                }
                journalUserControl1.JournalForm_Load(this, EventArgs.Empty);
            }
        }

        private void JournalForm_Shown(object sender, EventArgs e)
        {
            // Removes the Fill docking given to tab f in ShowDockControl once the form has been
            // shown.
            f.Dock = DockStyle.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes the form an MDI container sized 800x500, loads its title from resources and
        /// attaches the Load and Shown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IsMdiContainer = true;
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.JournalForm_Load);
            this.Shown += new System.EventHandler(this.JournalForm_Shown);
            this.ClientSize = new System.Drawing.Size(800, 500);
        }
    }
}
