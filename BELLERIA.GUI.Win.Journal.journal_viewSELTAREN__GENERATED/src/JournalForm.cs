/*
 * Hosts a journal user control and the document views opened from it as tabs in one dock panel.
 * The constructor docks the journal control in its own tab, and Init then hands it the journal
 * manager, on which Manager, GUIManager and ShowDocument depend. ShowDocument loads a document by
 * id, or by type when the id is empty, builds its typed control and opens it in a new tab. That
 * tab is tracked in OpenedNavigatorForms under a key of id, type and mode, so a repeat request
 * reactivates the tracked tab unless NewForm is set. Closing the journal tab and closing tracked
 * tabs share one rule: the form closes once the journal tab is gone and no tracked tab remains,
 * while requests for controls or in-form documents go to the parent IFormsHost.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewSELTAREN__GENERATED
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using WeifenLuo.WinFormsUI.Docking;
    using BELLERIA.BLL;
    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.Win;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.GUI.Common;
    
    public class JournalForm : BELLERIA.GUI.Win.Common.LocalizableFormBase, BELLERIA.GUI.Win.IJournalHost, BELLERIA.GUI.Win.IFormsHost
    {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public BELLERIA.GUI.Win.IJournalUserControl IJournalUserControl
        {
            get
            {
                return this.journalUserControl1;
            }
        }
        
        protected override void OnSizeChanged(System.EventArgs e)
        {
            try
            {
                // Reading Handle forces creation of the window handle, which BeginInvoke needs.
                // The base handler, and with it the SizeChanged event, is then posted to run after
                // the current message instead of inline; if anything here throws, the exception is
                // swallowed and the base handler does not run for this change.
                _ = this.Handle;
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => base.OnSizeChanged(e)));
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Set by Init; until then Manager and GUIManager return null, and ShowDocument depends on
        /// both.
        /// </summary>
        protected BELLERIA.GUI.Win.IGUIJournalManager journalManager_ = null;
        
        /// <summary>
        /// Created with the form and added in the constructor; every tab, the journal's included,
        /// is shown in it.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelJournal = new WeifenLuo.WinFormsUI.Docking.DockPanel();
        
        /// <summary>
        /// Backing store of the explicit IFormsHost.Parent; ShowControl and in-form ShowDocument
        /// calls are forwarded to it.
        /// </summary>
        private BELLERIA.GUI.Win.IFormsHost parentFormsHost = null;
        
        public JournalForm()
        {
            this.InitializeComponent();
            // Layout is suspended while the dock panel is added and the journal tab is created,
            // and it resumes at the end of the constructor.
            this.SuspendLayout();
            this.dockPanelJournal.ShowDocumentIcon = true;
            this.dockPanelJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.dockPanelJournal);
            // filter_ is already set here because its field initializer runs before this body.
            this.filter_.CurrentApplicationCulture = System.Windows.Forms.Application.CurrentCulture;
            // The journal control must exist before Localize, because doLocalize passes the
            // parameters on to it without a null check.
            this.journalUserControl1 = new JournalUserControl();
            ShowDockControl(this.journalUserControl1, "Журнал");
            this.Icon = BELLERIA.Common.IconExManager.Journal;
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            this.ResumeLayout();
        }
        
        /// <summary>
        /// Инициализация журнала.
        /// </summary>
        /// <param name="journalManager">Журнал</param>
        public void Init(BELLERIA.GUI.Win.IGUIJournalManager journalManager)
        {
            this.journalManager_ = journalManager;
            this.journalParametersContainer_ = this.journalManager_.JournalParametersContainer;
            this.journalUserControl1.Init(this.journalManager_);
            this.journalUserControl1.ParentDockForm = this;
            this.journalUserControl1.IJournal.NewExternalHandler = true;
        }
        
        /// <summary>
        /// The tab most recently created by ShowDockControl, which F_FormClosed disposes and
        /// JournalForm_Shown undocks; in the shown code only the journal tab is created this way.
        /// </summary>
        JournalDockContentForm f = null;
        
        public void ShowDockControl(Control controlToDoc, string Caption)
        {
            ShowDockControl(controlToDoc, Caption, null);
        }
        
        public void ShowDockControl(Control controlToDoc, string Caption, System.Drawing.Icon defIcon)
        {
            // Each call creates a new tab and overwrites f; the control is placed in the tab
            // before the tab is shown in the dock panel, and closing the tab runs F_FormClosed.
            this.f = new JournalDockContentForm();
            if (defIcon != null)
                this.f.Icon = defIcon;
            this.f.Text = Caption;
            controlToDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f.Controls.Add(controlToDoc);
            this.f.Show(this.dockPanelJournal);
            this.f.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_FormClosed);
            this.f.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        
        private void F_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the journal tab closes the whole form at once when no tracked document tab
            // is open; otherwise JournalClosed defers that to Df_FormClosed, which closes the form
            // when the last tracked tab closes.
            if ((this.OpenedNavigatorForms == null) || (this.OpenedNavigatorForms.Count == 0))
            {
                this.Close();
            }
            f.Dispose();
            f = null;
            this.JournalClosed = true;
        }
        
        /// <summary>
        /// Set only by F_FormClosed; Df_FormClosed checks it before closing the form.
        /// </summary>
        private bool JournalClosed = false;
        
        /// <summary>
        /// Maps a document key to the single tab tracked for it; tabs opened with NewForm for a key
        /// already present are shown but not added.
        /// </summary>
        private Dictionary<string, System.Windows.Forms.Form> OpenedNavigatorForms = new Dictionary<string, System.Windows.Forms.Form>();
        
        public void ShowControl(System.Windows.Forms.Control control, System.Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
        {
            // Without a parent host this throws NotImplementedException, so a parent must be set
            // before any control is shown through this form.
            if (((BELLERIA.GUI.Win.IFormsHost)this).Parent != null)
            {
                ((BELLERIA.GUI.Win.IFormsHost)this).Parent.ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }
        
        public BELLERIA.GUI.Win.IDocumentControl ShowDocument(BELLERIA.BLL.Document.IDocument document, string documentMode, bool ExternalForm, bool NewForm)
        {
            // The caller's ExternalForm flag is passed on as InForm, so true routes the request to
            // the parent host.
            return ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
        }
        
        public BELLERIA.GUI.Win.IDocumentControl ShowDocument(System.Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
        {
            BELLERIA.GUI.Win.IDocumentControl result = null;
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // The key joins the id text, the type name and the mode with no separator; for type
            // "Invoice" and mode "Edit" it is the 36-character id string followed by
            // "InvoiceEdit", and an empty mode adds nothing.
            string keyString = documentGuid.ToString() + documentTypeName + documentMode;
            if (InForm)
            {
                // With InForm set, the whole request goes to the parent host, and without a parent
                // the call throws.
                if (((BELLERIA.GUI.Win.IFormsHost)this).Parent != null)
                    return ((BELLERIA.GUI.Win.IFormsHost)this).Parent.ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
                throw new System.NotImplementedException();
            }
            if ((!NewForm))
            {
                // A tracked tab for the key is activated instead of opening another one, and null
                // is returned rather than that tab's control.
                if (OpenedNavigatorForms.ContainsKey(keyString) && (!NewForm))
                {
                    System.Windows.Forms.Form alreadyOpenedForm = OpenedNavigatorForms[keyString];
                    alreadyOpenedForm.Activate();
                    Cursor.Current = oldCursor;
                    return result;
                }
            }
            BELLERIA.BLL.Document.IDocument dict;
            dict = null;
            // An empty id loads the type's dictionary through DictionaryByTypeName; any other id
            // loads that document through DocumentById.
            if (documentGuid.Equals(System.Guid.Empty))
            {
                dict = Manager.DictionaryByTypeName(documentTypeName, false);
            }
            else
            {
                dict = Manager.DocumentById(documentTypeName, documentGuid, false);
            }
            if (!InForm)
            {
                BELLERIA.GUI.Win.IDocumentControl DocForm = null;
                // A blank mode asks the journal control's GUIManager for the default typed
                // control, and any other mode asks this form's GUIManager for that mode; a null
                // result opens no tab, and the method returns null.
                if (string.IsNullOrWhiteSpace(documentMode))
                {
                    DocForm = this.journalUserControl1.GUIManager.DocumentTypedControl(dict, false, NewForm);
                }
                else
                {
                    DocForm = GUIManager.DocumentTypedControl(dict, documentMode, false, NewForm);
                }
                if ((DocForm != null))
                {
                    result = DocForm;
                    JournalDockContentForm df = new JournalDockContentForm();
                    df.Icon = null;
                    df.Text = dict.Summary;
                    df.Controls.Add(DocForm as Control);
                    (DocForm as Control).Dock = System.Windows.Forms.DockStyle.Fill;
                    // Close requests from the document control close its hosting tab through
                    // DocumentUserControl_OnClose, and the control gets this form as its
                    // IFormHost.
                    DocForm.OnClose += DocumentUserControl_OnClose;
                    DocForm.OnDelete += DocumentUserControl_OnDelete;
                    DocForm.IFormHost = this;
                    df.HostedDocument = DocForm;
                    journalUserControl1.IJournal.ControlDocument(DocForm);
                    if (((this.journalManager_.GUIManager != null) 
                                && (this.journalManager_.GUIManager.WorkPlace != null)))
                    {
                        // Icons apply only when the GUI manager has a WorkPlace: the type icon is
                        // applied first and a state icon overrides it. For type " Order " with
                        // StatusID 2, the keys looked up are "order" and then "order2".
                        string docName = documentTypeName.ToLower().Trim();
                        if (journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(docName))
                        {
                            df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[docName];
                        }
                        string docStateName = (documentTypeName.ToLower().Trim() + dict.StatusID.ToString()).ToLower();
                        if (journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(docStateName))
                        {
                            df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[docStateName];
                        }
                    }
                    // The close handler is attached before Show, and after Show the key is stored
                    // in both Tags; Df_FormClosed reads the tab's Tag to find the entry to remove.
                    df.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Df_FormClosed);
                    df.Show(this.dockPanelJournal);
                    // With NewForm, a second tab for an existing key is not tracked but carries
                    // the same Tag; when the tracked tab closes, the other takes its place.
                    if (!OpenedNavigatorForms.ContainsKey(keyString))
                    {
                        OpenedNavigatorForms.Add(keyString, df);
                    }
                    (DocForm as Control).Tag = keyString;
                    df.Tag = keyString;
                }
            }
            Cursor.Current = oldCursor;
            return result;
        }
        
        private void Df_OnClose(object sender, DocumentArgs e)
        {
            try
            {
                string keyString = (((Control)(sender as System.Windows.Forms.Form)).Tag).ToString();
                if (OpenedNavigatorForms.ContainsKey(keyString))
                {
                    OpenedNavigatorForms.Remove(keyString);
                }
            }
            catch
            {
            }
        }
        
        private void Df_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Reads the key that ShowDocument stored in the closing tab's Tag.
            string keyString = (((Control)(sender as System.Windows.Forms.Form)).Tag).ToString();
            if (OpenedNavigatorForms.ContainsKey(keyString))
            {
                OpenedNavigatorForms.Remove(keyString);
                // Another open tab with the same key takes the closed one's place.
                foreach (IDockContent content in dockPanelJournal.Contents)
                {
                    Form other = content as Form;
                    if ((other != null) && (other != sender) && !other.IsDisposed && (other.Tag != null) && keyString.Equals(other.Tag.ToString()))
                    {
                        OpenedNavigatorForms.Add(keyString, other);
                        break;
                    }
                }
            }
            // Once the journal tab has closed, the form closes as soon as no key is tracked; the
            // promotion above keeps the form open while a tab with the same key remains.
            if ((this.JournalClosed && (OpenedNavigatorForms.Count == 0)))
            {
                this.Close();
            }
        }
        
        private void DocumentUserControl_OnDelete(object sender, DocumentArgs e)
        {
        }
        
        private void DocumentUserControl_OnClose(object sender, DocumentArgs e)
        {
            // The document control's Parent is its hosting tab, so closing that tab runs
            // Df_FormClosed; if the parent is missing or is not a Form, the resulting exception is
            // swallowed and nothing closes.
            try
            {
                ((((Control)sender).Parent) as System.Windows.Forms.Form).Close();
            }
            catch
            {
            }
        }
        
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get
            {
                // Null before Init; ShowDocument uses this for any non-blank mode.
                if ((journalManager_ != null))
                    return journalManager_.GUIManager;
                else
                    return null;
            }
        }
        
        public BELLERIA.GUI.Win.IJournal IJournal
        {
            get
            {
                if ((journalUserControl1 != null))
                    return journalUserControl1.IJournal;
                else
                    return null;
            }
        }
        
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                // Null before Init; ShowDocument needs it to load documents by type or id.
                if ((journalManager_ != null))
                    return journalManager_.Manager;
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Журнал вызвал фильтр на открытие . по контролам хранится значение фильтра
        /// </summary>
        public JournalFilter filter_ = new JournalFilter();
        
        protected JournalUserControl journalUserControl1 = null;
        
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            // Only the form caption is read from resources on an interface pass, while the journal
            // control is localized on every pass with the same parameters.
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
                this.Text = resources.GetString("$this.Text");
            }
            journalUserControl1.Localize(localizeParameters);
        }
        
        public BELLERIA.GUI.Win.IJournalUserControl ShowJournal(System.Guid menulGuid, System.Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool ExternalForm, bool NewForm)
        {
            throw new System.NotImplementedException();
        }
        
        BELLERIA.GUI.Win.IFormsHost BELLERIA.GUI.Win.IFormsHost.Parent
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
        
        private void JournalForm_Load(object sender, System.EventArgs e)
        {
            // Runs only once the journal control sits in its tab and the form can be found; the
            // journal tab then takes the form's icon, and the control receives this Load as its
            // own.
            if (((journalUserControl1 != null) 
                        && ((journalUserControl1.Parent != null) 
                        && (this.FindForm() != null))))
            {
                if ((journalUserControl1.Parent is JournalDockContentForm))
                {
                    (journalUserControl1.Parent as JournalDockContentForm).Icon = this.FindForm().Icon;
                }
                journalUserControl1.JournalForm_Load(this, System.EventArgs.Empty);
            }
        }
        
        private void JournalForm_Shown(object sender, System.EventArgs e)
        {
            // Reverts the Fill docking that ShowDockControl set on the journal tab, once the form
            // is first shown.
            this.f.Dock = System.Windows.Forms.DockStyle.None;
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is disposed whenever disposing
            // is true.
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
        #endregion
    }
}
