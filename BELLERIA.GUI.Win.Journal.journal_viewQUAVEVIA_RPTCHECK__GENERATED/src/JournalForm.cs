/*
 * Hosts a journal grid and the documents opened from it as tabs of one dock panel that fills the
 * window. The constructor docks the journal control in the first tab, and Init binds it to a
 * journal manager and makes this form its ParentDockForm, so rows opened or added in the grid come
 * back to ShowDocument. ShowDocument loads the document, builds its typed control and docks it in
 * a new tab that is recorded in OpenedNavigatorForms under a key of id, type name and mode. A
 * repeated request with the same key activates the recorded tab unless a new one is asked for.
 * Requests for separate forms, other controls and journals go to the parent forms host set through
 * IFormsHost.Parent. Closing tabs can close the whole window, as F_FormClosed and Df_FormClosed
 * decide.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA_RPTCHECK__GENERATED
{
    /// <summary>
    /// Window of the journal: the journal control in a dock tab, with the documents opened from it
    /// in further tabs.
    /// </summary>
    public class JournalForm : BELLERIA.GUI.Win.Common.LocalizableFormBase, BELLERIA.GUI.Win.IJournalHost, BELLERIA.GUI.Win.IFormsHost
    {
        /// <summary>
        /// Returns the control created in the constructor, so it is never null, even before Init.
        /// </summary>
        public BELLERIA.GUI.Win.IJournalUserControl IJournalUserControl
        {
            get { return this.journalUserControl1; }
        }

        /// <summary>
        /// The base size handling runs after the current message, once the handle exists.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // Reading Handle creates the handle if needed, since BeginInvoke throws without
                // one; if anything here fails, the catch drops the event and the base handler
                // never runs for it.
                var handle = Handle;
                BeginInvoke((MethodInvoker)(() => base.OnSizeChanged(e)));
            }
            catch { }
        }

        /// <summary>
        /// Set by Init; until then GUIManager and Manager return null.
        /// </summary>
        protected BELLERIA.GUI.Win.IGUIJournalManager journalManager_ = null;
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        protected JournalUserControl journalUserControl1 = null;

        /// <summary>
        /// Every tab, the journal's and each document's, is docked in this panel.
        /// </summary>
        DockPanel dockPanelJournal = new DockPanel();

        /// <summary>
        /// The tab made by the latest ShowDockControl call; each call overwrites it, and Shown
        /// resets its Dock.
        /// </summary>
        private JournalDockContentForm f = null;

        /// <summary>
        /// Set when a ShowDockControl tab closes; from then on, the last recorded document tab to
        /// close also closes the window.
        /// </summary>
        private bool JournalClosed = false;

        /// <summary>
        /// Document tabs by key; a key holds one tab even when NewForm has opened several tabs with
        /// that key.
        /// </summary>
        private Dictionary<String, Form> OpenedNavigatorForms = new Dictionary<string, Form>();

        private BELLERIA.GUI.Win.IFormsHost parentFormsHost = null;

        private System.ComponentModel.IContainer components = null;

        public JournalForm()
        {
            InitializeComponent();
            SuspendLayout();

            dockPanelJournal.ShowDocumentIcon = true;
            dockPanelJournal.Dock = DockStyle.Fill;
            // DockPanelSuite 3 needs a theme before anything is docked.
            dockPanelJournal.Theme = new VS2013BlueTheme();
            // The panel is added only after its theme is set.
            Controls.Add(dockPanelJournal);

            // The control must exist before Localize below, because doLocalize calls its Localize.
            journalUserControl1 = new JournalUserControl();
            ShowDockControl(this.journalUserControl1, "Журнал");

            this.Icon = BELLERIA.Common.IconExManager.Journal;
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
            ResumeLayout();
        }

        /// <summary>
        /// Binds the journal control to the journal manager; call before the form is shown.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IGUIJournalManager journalManager)
        {
            journalManager_ = journalManager;
            journalParametersContainer_ = journalManager_.JournalParametersContainer;

            journalUserControl1.Init(journalManager_);
            // With a parent dock form set, the control hands opened and new rows to this form's
            // ShowDocument.
            journalUserControl1.ParentDockForm = this;
            journalUserControl1.IJournal.NewExternalHandler = true;
        }

        public void ShowDockControl(Control controlToDoc, string Caption)
        {
            ShowDockControl(controlToDoc, Caption, null);
        }

        public void ShowDockControl(Control controlToDoc, string Caption, Icon defIcon)
        {
            // Each call builds a fresh tab, so calling it twice with the same control moves it to
            // the new tab.
            f = new JournalDockContentForm();
            if (defIcon != null)
                f.Icon = defIcon;
            f.Text = Caption;

            controlToDoc.Dock = DockStyle.Fill;
            f.Controls.Add(controlToDoc);
            f.Show(dockPanelJournal);
            // Every tab made here, not only the journal's, can close the window through
            // F_FormClosed.
            f.FormClosed += new FormClosedEventHandler(F_FormClosed);
            f.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Closing the journal tab closes the window when no document tabs are open; otherwise the
        /// last document tab to close does.
        /// </summary>
        void F_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Example: with two document tabs open, closing the journal tab leaves the window open
            // and only sets JournalClosed; closing both document tabs later closes it through
            // Df_FormClosed.
            if ((this.OpenedNavigatorForms == null) || (this.OpenedNavigatorForms.Count == 0))
            {
                this.Close();
            }
            JournalClosed = true;
        }

        /// <summary>
        /// Controls are shown by the parent forms host; this window only passes the request on.
        /// </summary>
        public void ShowControl(Control control, Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
        {
            // With no parent host, the request is dropped.
            if ((this as BELLERIA.GUI.Win.IFormsHost).Parent != null)
                ((this as BELLERIA.GUI.Win.IFormsHost).Parent).ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
        }

        public BELLERIA.GUI.Win.IDocumentControl ShowDocument(BELLERIA.BLL.Document.IDocument document, string documentMode, bool ExternalForm, bool NewForm)
        {
            // The caller's document object is not reused; it is loaded again by id and type name.
            return ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
        }

        /// <summary>
        /// Opens the document in a tab of this window (an open tab of the same document and mode is
        /// activated instead), or hands it to the parent forms host when it is to open in a form.
        /// </summary>
        public BELLERIA.GUI.Win.IDocumentControl ShowDocument(Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
        {
            BELLERIA.GUI.Win.IDocumentControl result = null;

            // InForm means a separate form, which only the parent host can make; without a parent,
            // nothing opens and null is returned.
            if (InForm)
            {
                if ((this as BELLERIA.GUI.Win.IFormsHost).Parent != null)
                    return ((this as BELLERIA.GUI.Win.IFormsHost).Parent).ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
                return null;
            }

            // The saved cursor is restored on each return after this point.
            Cursor c = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // No separator is used: an empty Guid, type "BRIVEVEL" and mode "" give
            // "00000000-0000-0000-0000-000000000000BRIVEVEL".
            String Key = documentGuid.ToString() + documentTypeName + documentMode;

            // Activating an already open tab returns null, not that tab's document control.
            if (!NewForm && OpenedNavigatorForms.ContainsKey(Key))
            {
                OpenedNavigatorForms[Key].Activate();
                Cursor.Current = c;
                return result;
            }

            BELLERIA.BLL.Document.IDocument document_ = null;
            // An empty id opens the dictionary of the type instead of a single document.
            if (documentGuid.Equals(Guid.Empty))
                document_ = Manager.DictionaryByTypeName(documentTypeName, false);
            else
                document_ = Manager.DocumentById(documentTypeName, documentGuid, false);

            BELLERIA.GUI.Win.IDocumentControl document_control = null;
            if (document_ != null)
            {
                // Without a mode, the journal control's GUIManager makes the control; with one,
                // the journal manager's GUIManager picks the control for that mode.
                if (String.IsNullOrWhiteSpace(documentMode))
                    document_control = journalUserControl1.GUIManager.DocumentTypedControl(document_, false, NewForm);
                else
                    document_control = GUIManager.DocumentTypedControl(document_, documentMode, false, NewForm);
            }

            // If either the document or its control is missing, no tab opens and the method
            // returns null.
            if (document_control != null)
            {
                result = document_control;

                JournalDockContentForm df = new JournalDockContentForm();
                df.Text = document_.Summary;
                df.Controls.Add(document_control as Control);
                (document_control as Control).Dock = DockStyle.Fill;

                // The document control can close its own tab, open further documents through this
                // form and is also registered with the journal.
                document_control.OnClose += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnClose);
                document_control.IFormHost = (this as BELLERIA.GUI.Win.IFormsHost);
                df.HostedDocument = document_control;
                journalUserControl1.IJournal.ControlDocument(document_control);

                // When both icon keys exist, the status icon wins because it is set last; e.g.
                // type "BRIVEVEL" with status 2 tries "brivevel", then "brivevel2".
                if ((journalManager_.GUIManager != null) && (journalManager_.GUIManager.WorkPlace != null))
                {
                    // Icon keys are the lower-case type name, then type name plus status id.
                    String TypeName = documentTypeName.ToLower().Trim();
                    if (journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(TypeName))
                        df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[TypeName];
                    String KeyStatus = (TypeName + document_.StatusID.ToString()).ToLower();
                    if (journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(KeyStatus))
                        df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[KeyStatus];
                }

                df.FormClosed += new FormClosedEventHandler(Df_FormClosed);
                df.Show(dockPanelJournal);
                // With NewForm and a key already present, the first tab stays recorded; the new
                // tab still carries the key in its Tag, so Df_FormClosed can record it later.
                if (!OpenedNavigatorForms.ContainsKey(Key))
                    OpenedNavigatorForms.Add(Key, df);
                (document_control as Control).Tag = Key;
                df.Tag = Key;
            }
            Cursor.Current = c;
            return result;
        }

        /// <summary>
        /// Removes the closed document tab; after the journal tab has closed, the last document tab
        /// closes the window.
        /// </summary>
        void Df_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every tab wired to this handler has its key set as its Tag in ShowDocument.
            String Tag = (sender as Form).Tag.ToString();
            if (OpenedNavigatorForms.ContainsKey(Tag))
            {
                // If no other open tab shares the key, the key stays removed and the next request
                // opens a fresh tab.
                OpenedNavigatorForms.Remove(Tag);
                // Another open tab with the same key takes the closed one's place.
                foreach (IDockContent content in dockPanelJournal.Contents)
                {
                    Form other = content as Form;
                    if ((other != null) && (other != sender) && !other.IsDisposed && (other.Tag != null) && Tag.Equals(other.Tag.ToString()))
                    {
                        OpenedNavigatorForms.Add(Tag, other);
                        break;
                    }
                }
            }

            if (JournalClosed && OpenedNavigatorForms.Count == 0)
                this.Close();
        }

        /// <summary>
        /// A document asking to close closes its tab.
        /// </summary>
        private void DocumentUserControl_OnClose(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
        {
            // The document control's parent is its dock tab; the catch drops the request when the
            // sender is not a control hosted in a form.
            try
            {
                (((sender as Control).Parent) as Form).Close();
            }
            catch { }
        }

        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get { return journalManager_ != null ? journalManager_.GUIManager : null; }
        }

        public BELLERIA.GUI.Win.IJournal IJournal
        {
            get { return journalUserControl1 != null ? journalUserControl1.IJournal : null; }
        }

        public BELLERIA.BLL.IDocumentManager Manager
        {
            get { return journalManager_ != null ? journalManager_.Manager : null; }
        }

        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                // Also runs from the constructor, before Init has bound any manager.
                System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
                this.Text = manager.GetString("$this.Text");
            }
            // Passes the same parameters to the journal control, which also localizes its grid and
            // filter form.
            journalUserControl1.Localize(localizeParameters);
        }

        /// <summary>
        /// Journals are opened by the parent forms host.
        /// </summary>
        public BELLERIA.GUI.Win.IJournalUserControl ShowJournal(Guid menuGuid, Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool ExternalForm, bool NewForm)
        {
            // Without a parent host, no journal opens and null is returned.
            if (parentFormsHost != null)
                return parentFormsHost.ShowJournal(menuGuid, journalGuid, journalAlias, journalCaption, DocumentTypeName, ExternalForm, NewForm);
            return null;
        }

        BELLERIA.GUI.Win.IFormsHost BELLERIA.GUI.Win.IFormsHost.Parent
        {
            // Also read by ShowControl and ShowDocument for everything this form does not open
            // itself.
            get { return parentFormsHost; }
            set { parentFormsHost = value; }
        }

        private void JournalForm_Load(object sender, EventArgs e)
        {
            if ((journalUserControl1 != null) && (journalUserControl1.Parent != null) && (this.FindForm() != null))
            {
                // The journal tab takes the window's icon, and the control then reads the journal
                // once.
                if (journalUserControl1.Parent is JournalDockContentForm)
                    (journalUserControl1.Parent as JournalDockContentForm).Icon = this.FindForm().Icon;
                journalUserControl1.JournalForm_Load(this, EventArgs.Empty);
            }
        }

        private void JournalForm_Shown(object sender, EventArgs e)
        {
            // Once the window has been shown, the last tab made by ShowDockControl loses the Fill
            // dock set when it was docked.
            if (f != null)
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
        /// This runs before the constructor adds the dock panel and sets the window's initial size,
        /// its caption from resources and the Load and Shown handlers.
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
