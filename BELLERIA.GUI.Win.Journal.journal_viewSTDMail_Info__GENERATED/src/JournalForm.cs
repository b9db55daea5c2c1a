/*
 * Hosts a journal in a window with tabs and opens documents from it as further tabs. The
 * constructor builds a DockPanel and shows the journal control as its first tab; Init must then be
 * called to attach the IGUIJournalManager that supplies the document and GUI managers.
 * ShowDocument either hands the request to the parent IFormsHost or opens the document in a new
 * docked tab, remembering each tab in OpenedNavigatorForms under a key built from document id,
 * type and mode so that a repeat request reuses the open tab. The JournalClosed flag and that
 * dictionary together decide when the whole window closes: only after the journal tab and every
 * document tab are gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;

using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDMail_Info__GENERATED
{
    /// <summary>
    /// Acts as the journal's host (IJournalHost) and as a forms host, passing requests it does not
    /// handle itself up to the parent set through IFormsHost.Parent.
    /// </summary>
    public class JournalForm : LocalizableFormBase, IJournalHost, IFormsHost
    {
        /// <summary>
        /// Exposes the embedded journal control; it is created in the constructor, so it is never
        /// null after construction.
        /// </summary>
        public IJournalUserControl IJournalUserControl
        {
            get
            {
                return this.journalUserControl1;
            }
        }
        /// <summary>
        /// Touching Handle forces the window handle to exist, which BeginInvoke needs; the base
        /// size handling then runs later on the UI message loop instead of inside the resize call,
        /// and any exception from either step is swallowed.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                IntPtr h = this.Handle;

                BeginInvoke(new MethodInvoker(delegate ()
                {
                    base.OnSizeChanged(e);                                        
                }));
            }
            catch { }
        }

        #region fields
        /// <summary>
        /// The IGUIJournalManager object specifies the behaviour of this objecttype in the userinterface
        /// </summary>
        protected IGUIJournalManager journalManager_ = null;

        /// <summary>
        /// Taken from the journal manager in Init; null until then.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        public JournalFilter filter_ = new JournalFilter();

        /// <summary>
        /// The journal control shown in the first tab; created in the constructor and wired to the
        /// manager in Init.
        /// </summary>
        protected JournalUserControl journalUserControl1 = null;
        
        
        /// <summary>
        /// Every tab, the journal tab and each document tab, is a JournalDockContentForm shown in
        /// this panel.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelJournal = new WeifenLuo.WinFormsUI.Docking.DockPanel();
        /// <summary>
        /// Tab most recently created by ShowDockControl; F_FormClosed and JournalForm_Shown act on
        /// whatever tab this refers to at the time.
        /// </summary>
        private JournalDockContentForm f = null;
        /// <summary>
        /// Set once the journal tab has closed; from then on, closing the last document tab closes
        /// the whole form.
        /// </summary>
        bool JournalClosed = false;

        /// <summary>
        /// Open document tabs, keyed by document guid text + type name + mode; holds at most one
        /// tab per key.
        /// </summary>
        Dictionary<string, Form> OpenedNavigatorForms = new Dictionary<string, Form>();

        #endregion

        /// <summary>
        /// Backing field for the explicit IFormsHost.Parent; null means ShowControl and in-form
        /// ShowDocument throw, and ShowJournal returns null.
        /// </summary>
        private IFormsHost parentFormsHost = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The dock panel must be docked and added to Controls before ShowDockControl, because that
        /// call shows the new tab inside it.
        /// </summary>
        public JournalForm()
        {
            InitializeComponent();

            // 
            // этот код всегда должен быть последним в конструкторе
            //

            this.SuspendLayout();

            
            this.dockPanelJournal.ShowDocumentIcon = true;
            this.dockPanelJournal.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.dockPanelJournal);
            this.filter_.CurrentApplicationCulture = Application.CurrentCulture;
            // The journal control exists before Init runs, so Init only has to attach the manager
            // to it.
            this.journalUserControl1 = new JournalUserControl();
            ShowDockControl(this.journalUserControl1, "Журнал");
            
            this.Icon = BELLERIA.Common.IconExManager.Journal;

            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            
            this.ResumeLayout();
        }

        /// <summary>
        /// Must run before documents are opened, since ShowDocument reads Manager and GUIManager,
        /// which stay null until journalManager_ is set here.
        /// </summary>
        public void Init(IGUIJournalManager journalManager)
        {
            this.journalManager_ = journalManager;
            this.journalParametersContainer_ = this.journalManager_.JournalParametersContainer;
            this.journalUserControl1.Init(this.journalManager_);
            this.journalUserControl1.ParentDockForm = this;
            this.journalUserControl1.IJournal.NewExternalHandler = true;
        }

        public void ShowDockControl(Control controlToDoc, string Caption)
        {
            ShowDockControl(controlToDoc, Caption, null);
        }

        /// <summary>
        /// Wraps the control in a new tab that fills it, shows the tab in the dock panel and stores
        /// it in f, replacing any previous value of f.
        /// </summary>
        public void ShowDockControl(Control controlToDoc, string Caption, Icon defIcon)
        {
            this.f = new JournalDockContentForm();

            if (defIcon != null) this.f.Icon = defIcon;

            this.f.Text = Caption;
            controlToDoc.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f.Controls.Add(controlToDoc);
            this.f.Show(this.dockPanelJournal);

            // The handler is attached after Show, so only closing after that point is seen by
            // F_FormClosed.
            this.f.FormClosed += this.F_FormClosed;
            this.f.Dock = global::System.Windows.Forms.DockStyle.Fill;

        }

        /// <summary>
        /// Called when the journal tab closes. If no document tabs are open the whole form closes
        /// at once; otherwise JournalClosed is set so that Df_FormClosed closes the form when the
        /// last document tab goes.
        /// </summary>
        private void F_FormClosed(object? sender, FormClosedEventArgs e)
        {
            if (this.OpenedNavigatorForms == null || this.OpenedNavigatorForms.Count == 0)
            {
                this.Close();
            }

            this.f.Dispose();
            this.f = null;
            this.JournalClosed = true;

        }

        /// <summary>
        /// Only forwards to the parent host; with no parent it throws an ApplicationException.
        /// </summary>
        public void ShowControl(Control control, Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
        {
            if (((IFormsHost)this).Parent != null)
            {
                ((IFormsHost)this).Parent.ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
            }
            else
            {
                throw new ApplicationException("BELLERIA.GUI.Win.Journal.FileJournal.ShowControl(control, menuGuid, Caption, SingleInstance, IsDialog): не определен Host формы");
            }
            
        }
        
        /// <summary>
        /// Shortcut that passes the document's id and type name to the overload below.
        /// </summary>
        public IDocumentControl ShowDocument(IDocument document, string documentMode, bool ExternalForm, bool NewForm)
        {
            return this.ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
        }

        /// <summary>
        /// The returned control is null when an existing tab is reused and when no control could be
        /// made for the document, so callers cannot tell those two cases apart.
        /// </summary>
        public IDocumentControl ShowDocument(Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
        {
            IDocumentControl result = null;

            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // No separator is put between the parts; for type "Mail" and mode "view" the key is
            // the guid text followed by "Mailview".
            string formKey = documentGuid.ToString() + documentTypeName + documentMode;

            // In-form requests are passed to the parent host unchanged, and nothing is opened
            // here.
            if (InForm)
            {
                if (((IFormsHost)this).Parent != null)
                {
                    return ((IFormsHost)this).Parent.ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
                }
                else
                {
                    throw new ApplicationException("BELLERIA.GUI.Win.Journal.FileJournal.ShowDocument(documentGuid, documentTypeName, NewForm): не определен Host формы");
                }
            }
            else
            {
                // Without NewForm, a tab already open for the same key is brought to the front and
                // no new control is created.
                if (NewForm == false)
                {
                    if (OpenedNavigatorForms.ContainsKey(formKey) && (NewForm == false))
                    {
                        Form openedForm = OpenedNavigatorForms[formKey];
                        
                        openedForm.Activate();

                        Cursor.Current = tmpCursor;

                        return result;
                    }
                }

                IDocument doc = null;
                // An empty guid means "no particular document", so the document comes from
                // DictionaryByTypeName; any other guid loads that document by id.
                if (documentGuid.Equals(Guid.Empty))
                {
                    doc = this.Manager.DictionaryByTypeName(documentTypeName, false);
                }
                else
                {
                    doc = this.Manager.DocumentById(documentTypeName, documentGuid, false);
                }
                
                if (InForm == false)
                {
                    IDocumentControl dc = null;
                    // With no mode the journal control's GUI manager picks the control; with a
                    // mode, the manager from journalManager_ is asked for a control in that mode.
                    if (String.IsNullOrWhiteSpace(documentMode))
                    {
                        dc = (this.journalUserControl1.GUIManager.DocumentTypedControl(doc, false, NewForm));
                    }
                    else
                    {
                        dc = (this.GUIManager.DocumentTypedControl(doc, documentMode, false, NewForm));
                    }
                
                    if (dc != null)
                    {
                        result = dc;

                        // The new tab is titled with the document's summary and holds the document
                        // control filled to its size.
                        JournalDockContentForm df = new JournalDockContentForm();
                        df.Icon = null;

                        df.Text = doc.Summary;
                        df.Controls.Add(dc as Control);
                        (dc as Control).Dock = DockStyle.Fill;
                        // A close request from the document closes its tab through
                        // DocumentUserControl_OnClose, which then runs Df_FormClosed.
                        dc.OnClose += (this.DocumentUserControl_OnClose);
                        dc.OnDelete += (this.DocumentUserControl_OnDelete);

                        // Makes further requests from the document, such as opening more
                        // documents, come back to this form.
                        dc.IFormHost = this;

                        df.HostedDocument = dc;

                        // Lets the journal take control of the newly opened document.
                        this.journalUserControl1.IJournal.ControlDocument(dc);

                        if ((this.journalManager_.GUIManager != null) && (this.journalManager_.GUIManager.WorkPlace != null))
                        {                                            

                            // A per-type icon is looked up first, then a per-type-and-status icon
                            // that overrides it; for type " Mail " with StatusID 3 the keys are
                            // "mail" and then "mail3".
                            string key = documentTypeName.ToLower().Trim();

                            if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(key))
                            {                               
                                df.Icon = this.journalManager_.GUIManager.WorkPlace.ActiveIcons[key];
                            }

                            string keyStatusTyped = (key + doc.StatusID.ToString()).ToLower();

                            if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(keyStatusTyped))
                            {                               
                                df.Icon = this.journalManager_.GUIManager.WorkPlace.ActiveIcons[keyStatusTyped];
                            }
                        }

                        // Df_FormClosed is attached to every document tab; it keeps
                        // OpenedNavigatorForms in line with the tabs that are open.
                        df.FormClosed += this.Df_FormClosed;
                        df.Show(this.dockPanelJournal);

                        // With NewForm a second tab may open under a key that is already present;
                        // the dictionary keeps the first tab, and Df_FormClosed falls back to the
                        // other tab when that one closes.
                        if (OpenedNavigatorForms.ContainsKey(formKey) == false)
                        {
                            OpenedNavigatorForms.Add(formKey, df);
                        }

                        (dc as Control).Tag = formKey;
                        // Both the control and its tab carry the key, which is how Df_FormClosed
                        // finds the dictionary entry when the tab closes.
                        df.Tag = formKey;

                    }

                }

                Cursor.Current = tmpCursor;
                return result;
            }
        }

        private void Df_OnClose(object sender, DocumentArgs e)
        {
            try
            {

                string formKey = ((sender as Form).Tag.ToString());
                if (OpenedNavigatorForms.ContainsKey(formKey))
                {
                    OpenedNavigatorForms.Remove(formKey);
                }
            }
            catch { }

        }

        /// <summary>
        /// Removes the closed tab's key, then searches the dock panel for another live tab with the
        /// same Tag and registers it in its place, so that a later request for that key reuses it.
        /// </summary>
        private void Df_FormClosed(object sender, FormClosedEventArgs e)
        {
            string formKey = ((sender as Form).Tag.ToString());
            if (OpenedNavigatorForms.ContainsKey(formKey))
            {
                OpenedNavigatorForms.Remove(formKey);
                // Another open tab with the same key takes the closed one's place.
                foreach (WeifenLuo.WinFormsUI.Docking.IDockContent content in dockPanelJournal.Contents)
                {
                    Form other = content as Form;
                    if ((other != null) && (other != sender) && !other.IsDisposed && (other.Tag != null) && formKey.Equals(other.Tag.ToString()))
                    {
                        OpenedNavigatorForms.Add(formKey, other);
                        break;
                    }
                }
            }

            // Closes the whole form only once the journal tab is already closed and no document
            // tabs remain.
            if (this.JournalClosed && (this.OpenedNavigatorForms.Count == 0))
            {
                this.Close();
            }

        }

        private void DocumentUserControl_OnDelete(object sender, DocumentArgs e)
        {
        }

        /// <summary>
        /// The document control sits directly in its tab, so closing its parent form closes the
        /// tab; failures are swallowed.
        /// </summary>
        private void DocumentUserControl_OnClose(object sender, DocumentArgs e)
        {
            try
            {
                ((sender as Control).Parent as Form).Close();
            }
            catch { }
        }

        #region IJournalHost Members

        /// <summary>
        /// Null until Init has set journalManager_.
        /// </summary>
        public IGUIManager GUIManager
        {
            get 
            {
                if (this.journalManager_ != null)
                    return this.journalManager_.GUIManager;
                else
                    return null;
            }
        }

        #endregion

        #region IJournalUserControl Members

        /// <summary>
        /// Reads through to the embedded control's journal.
        /// </summary>
        public IJournal IJournal
        {
            get 
            {
                if (this.journalUserControl1 != null)
                    return this.journalUserControl1.IJournal;
                else
                    return null;
            }
        }

        /// <summary>
        /// Document manager of the attached journal manager; null until Init.
        /// </summary>
        public IDocumentManager Manager
        {
            get 
            {
                if (this.journalManager_ != null)
                    return this.journalManager_.Manager;
                else
                    return null;
            }
        }

        #endregion

        #region LocalizableFormBase (часть сгенерированная и зарезервированная)

        /// <summary>
        /// Retitles the form from resources only when interface text is to be localized, but always
        /// passes the parameters on to the journal control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)            
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
                this.Text = resources.GetString("$this.Text");
            }       
            
            this.journalUserControl1.Localize(localizeParameters);
        }
        #endregion

        #region IFormsHost 

        /// <summary>
        /// Journals are opened by the parent host; without one nothing opens.
        /// </summary>
        public IJournalUserControl ShowJournal(Guid menuGuid, Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool ExternalForm, bool NewForm)
        {
            if (this.parentFormsHost != null)
                return this.parentFormsHost.ShowJournal(menuGuid, journalGuid, journalAlias, journalCaption, DocumentTypeName, ExternalForm, NewForm);
            return null;
        }

        IFormsHost IFormsHost.Parent 
        {
            get
            {
                return this.parentFormsHost;
            }
            set
            {
                this.parentFormsHost = value;
            }
        }
        #endregion

        /// <summary>
        /// Gives the journal tab the form's icon, then passes the Load event on to the journal
        /// control, but only once that control has been placed in a parent.
        /// </summary>
        private void JournalForm_Load(object sender, EventArgs e)
        {
            if ((this.journalUserControl1 != null) && (this.journalUserControl1.Parent != null) && (this.FindForm() != null))
            {
                if (this.journalUserControl1.Parent is JournalDockContentForm)
                {
                    (this.journalUserControl1.Parent as JournalDockContentForm).Icon = this.FindForm().Icon;
                }
                
                this.journalUserControl1.JournalForm_Load(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs when the form is first shown and clears the Fill docking that ShowDockControl set
        /// on the tab held in f.
        /// </summary>
        private void JournalForm_Shown(object sender, EventArgs e)
        {
            this.f.Dock = DockStyle.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the title from resources, the 800 by 500 client size, MDI container mode, and the
        /// Load and Shown handlers.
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
