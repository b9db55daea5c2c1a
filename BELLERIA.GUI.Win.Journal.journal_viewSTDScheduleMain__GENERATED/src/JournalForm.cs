/*
 * Hosts a journal inside a docking panel: the journal user control sits in one tab, and each
 * document opened from it gets its own tab in the same panel. Init must be called after
 * construction to hand over the journal manager; until then GUIManager and Manager return null.
 * ShowDocument builds a key from the document id, type name and mode, and uses
 * OpenedNavigatorForms to reuse an open tab. Df_FormClosed keeps that map current as tabs close.
 * The form closes itself once the journal tab has closed and no keyed document tab is left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using WeifenLuo.WinFormsUI.Docking;
using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDScheduleMain__GENERATED
{
  public class JournalForm : BELLERIA.GUI.Win.Common.LocalizableFormBase, BELLERIA.GUI.Win.IJournalHost, BELLERIA.GUI.Win.IFormsHost
  {
    /// <summary>
    /// Returns the journal user control created in the constructor.
    /// </summary>
    public BELLERIA.GUI.Win.IJournalUserControl IJournalUserControl
    {
        get { return this.journalUserControl1; }
    }

    /// <summary>
    /// Defers the base size-change handling to a later pass of the message loop instead of running
    /// it inside the resize itself.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
        try
        {
            // Reading Handle forces the window handle to exist, because BeginInvoke needs one. Any
            // exception from either call is swallowed, and then the base handler does not run.
            var handle = Handle; // create handle
            BeginInvoke((MethodInvoker)(() => base.OnSizeChanged(e)));
        }
        catch { };
        
    }


    /// <summary>
    /// Both are assigned only by Init; the parameters container is taken from the journal manager.
    /// </summary>
    protected BELLERIA.GUI.Win.IGUIJournalManager journalManager_ = null;
    protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

    /// <summary>
    /// The constructor sets this filter's culture to the application culture.
    /// </summary>
    public JournalFilter filter_ = new JournalFilter();

    protected JournalUserControl journalUserControl1 = null;	

    /// <summary>
    /// Fills the form and holds the journal tab and every document tab.
    /// </summary>
    WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelJournal = new WeifenLuo.WinFormsUI.Docking.DockPanel();

    /// <summary>
    /// Tab created by the most recent ShowDockControl call. The constructor's call makes it the
    /// journal tab; F_FormClosed disposes and clears it.
    /// </summary>
    private JournalDockContentForm f = null;

    /// <summary>
    /// Becomes true once the journal tab has closed. From then on Df_FormClosed closes the form
    /// when the last keyed document tab goes.
    /// </summary>
    private bool JournalClosed = false;

    private System.ComponentModel.IContainer components = null;

    public JournalForm()
		{
			InitializeComponent();
			
            SuspendLayout();

            dockPanelJournal.ShowDocumentIcon = true;
            dockPanelJournal.Dock = DockStyle.Fill;
            Controls.Add(dockPanelJournal);
            filter_.CurrentApplicationCulture = Application.CurrentCulture;

            journalUserControl1 = new JournalUserControl();
            // The journal control becomes the first tab here; it is configured later, by Init.
            ShowDockControl(this.journalUserControl1, "Журнал");
            
            this.Icon = BELLERIA.Common.IconExManager.Journal;
            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
		    ResumeLayout();
        }

    #region IJournalHost Members

    /// <summary>
    /// Must run after construction and before any document is opened, because ShowDocument and the
    /// GUIManager and Manager properties read journalManager_. The user control gets the manager
    /// first, then its parent form and the external-handler flag.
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
    /// Same as the three-argument overload with no icon, so the tab keeps its default icon.
    /// </summary>
    public void ShowDockControl(Control controlToDoc, string Caption)
    {
        ShowDockControl(controlToDoc, Caption, null);
    }

    /// <summary>
    /// Wraps a control in a new dock tab that fills the panel and replaces the field f with it.
    /// Every tab made here is wired to F_FormClosed, the handler meant for the journal tab.
    /// </summary>
    public void ShowDockControl(Control controlToDoc, string Caption, Icon defIcon)
    {

        f = new JournalDockContentForm();
        if (defIcon != null)
            f.Icon = defIcon;
        f.Text = Caption;

        controlToDoc.Dock = DockStyle.Fill;
        f.Controls.Add(controlToDoc);
        f.Show(dockPanelJournal);

        f.FormClosed += new FormClosedEventHandler(F_FormClosed);

        f.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// When the journal tab closes with no keyed document tab open, the whole form closes at once.
    /// Otherwise JournalClosed leaves that decision to Df_FormClosed.
    /// </summary>
    void F_FormClosed(object sender, FormClosedEventArgs e)
    {
        if ((this.OpenedNavigatorForms == null) || (this.OpenedNavigatorForms.Count ==0))
        {
            this.Close();
        }
        // f is the tab from the latest ShowDockControl call, which is the journal tab after the
        // constructor's single call.
        f.Dispose();
        f = null;
        //базовый журнал попросили закрыться
        JournalClosed = true;
    }

    /// <summary>
    /// Passes every argument on to the parent forms host set through IFormsHost.Parent, and throws
    /// when no parent is set.
    /// </summary>
    public void ShowControl(Control control, Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
    {
        if ( ( this as BELLERIA.GUI.Win.IFormsHost).Parent != null )
        {
            ((this as BELLERIA.GUI.Win.IFormsHost).Parent).ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
        }
        else
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Splits the document into its id and type name and passes the flags through unchanged.
    /// </summary>
    public BELLERIA.GUI.Win.IDocumentControl ShowDocument(BELLERIA.BLL.Document.IDocument document, string documentMode, bool ExternalForm, bool NewForm)
    {
        return ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
    }

    /// <summary>
    /// With InForm set, the document goes to the parent host. Otherwise it opens in a new tab of
    /// this form's panel. The result is the created document control, or null when an existing tab
    /// was reused or no control was produced.
    /// </summary>
    public BELLERIA.GUI.Win.IDocumentControl ShowDocument(Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
    {
        BELLERIA.GUI.Win.IDocumentControl result = null;

        Cursor c = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;

        // The key is the id text, type name and mode joined without a separator. For example,
        // Guid.Empty, type "X" and an empty mode give "00000000-0000-0000-0000-000000000000X".
        String Key = documentGuid.ToString() + documentTypeName + documentMode;

        if (InForm)
        {
            if ((this as BELLERIA.GUI.Win.IFormsHost).Parent != null)
            {
                return ((this as BELLERIA.GUI.Win.IFormsHost).Parent).ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
            }
            else
            {
                throw new NotImplementedException();
            }
        }
        else
        {


            // Without NewForm, an open tab with the same key is brought forward, the cursor is
            // restored and null is returned.
            if (!NewForm)
            {
                //журнал не хочет открывать документ в новом окне
                //проверяем, возможно, документ уже был открыт.

                if (OpenedNavigatorForms.ContainsKey(Key) && (!NewForm))
                {
                    Form f = OpenedNavigatorForms[Key];

                    f.Activate();
                    Cursor.Current = c;
                    return result;
                }
            }
            //получим сам документ
            BELLERIA.BLL.Document.IDocument document_ = null;

            // An empty Guid loads the dictionary for the type name instead of a document by id.
            if (documentGuid.Equals(Guid.Empty))
            {
                document_ = Manager.DictionaryByTypeName(documentTypeName, false);
            }
            else
            {
                document_ = Manager.DocumentById(documentTypeName, documentGuid, false);
            }

            //пробуем получить форму документа у менеджера

            if (!InForm)
            {
                BELLERIA.GUI.Win.IDocumentControl document_control = null;

                // A blank mode uses the user control's GUI manager overload, which takes no mode.
                // Any other mode goes through this form's GUIManager, which is null before Init.
                if (String.IsNullOrWhiteSpace(documentMode))
                {
                    document_control = journalUserControl1.GUIManager.DocumentTypedControl(document_, false, NewForm);
                }
                else
                {
                    document_control = GUIManager.DocumentTypedControl(document_, documentMode, false, NewForm);
                }

                // If no control comes back, nothing is shown and the method returns null.
                if (document_control != null)
                {
                    // добавим контроль в список открытых окон
                    result = document_control;

                    //создаем dockContentForm
                    JournalDockContentForm f = new JournalDockContentForm();
                    f.Icon = null;
                    f.Text = document_.Summary;
                    f.Controls.Add(document_control as Control);
                    (document_control as Control).Dock = DockStyle.Fill;

                    // Raising OnClose closes the hosting tab, which in turn runs Df_FormClosed.
                    document_control.OnClose += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnClose);
                    document_control.OnDelete += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnDelete);
                    document_control.IFormHost = (this as BELLERIA.GUI.Win.IFormsHost);
                    f.HostedDocument = document_control;
                    journalUserControl1.IJournal.ControlDocument(document_control);
                    
                    // The icon is looked up in the work place: first by the lower-cased, trimmed
                    // type name, then by type name plus status, which overrides it. For example,
                    // type " Task" with StatusID 2 tries "task" and then "task2".
                    if ((journalManager_.GUIManager != null) && (journalManager_.GUIManager.WorkPlace != null))
                    {
                        //иконки

                        String TypeName = documentTypeName.ToLower().Trim();

                        if (journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(TypeName))
                        {
                            f.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[TypeName];
                        }

                        String KeyStatus = (TypeName + document_.StatusID.ToString()).ToLower();

                        if (journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(KeyStatus))
                        {
                            f.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[KeyStatus];
                        }

                    }

                    // Closing the tab removes or hands over its key in Df_FormClosed.
                    f.FormClosed += new FormClosedEventHandler(Df_FormClosed);

                    f.Show(dockPanelJournal);
                    // With NewForm, several tabs can share one key. Only one is stored at a time;
                    // when it closes, another open tab with that key takes its place.
                    if (!OpenedNavigatorForms.ContainsKey(Key))
                    {
                        OpenedNavigatorForms.Add(Key, f);
                    }
                    
                    ((document_control as Control)).Tag = Key;
                    // The tab's Tag is the key that Df_FormClosed reads when this tab closes.
                    f.Tag = Key;


                }
                

            }
        }
        Cursor.Current = c;
        return result;
    }

    void Df_OnClose(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
    {
        try
        {
            String Tag = (sender as Form).Tag.ToString();

            if (OpenedNavigatorForms.ContainsKey(Tag))
            {
                OpenedNavigatorForms.Remove(Tag);

            }
        }
        catch { }
    }

    /// <summary>
    /// Maps each key to the one tab registered for it. The map is used to reuse tabs, and its count
    /// decides when the form may close.
    /// </summary>
    private Dictionary<String, Form> OpenedNavigatorForms = new Dictionary<string, Form>();

    private BELLERIA.GUI.Win.IFormsHost parentFormsHost = null;

    /// <summary>
    /// Removes the closed tab's key, then scans the panel for another live tab carrying the same
    /// tag and registers it, so the key can still be reused.
    /// </summary>
    void Df_FormClosed(object sender, FormClosedEventArgs e)
    {
        String Tag = (sender as Form).Tag.ToString();

        if (OpenedNavigatorForms.ContainsKey(Tag))
        {
            OpenedNavigatorForms.Remove(Tag);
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

        // An empty map closes the form only after the journal tab itself has closed.
        if (JournalClosed)
        {
            if (OpenedNavigatorForms.Count == 0)
            {
                this.Close();
            }
        }
    }

    private void DocumentUserControl_OnDelete(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
    {
    }

    /// <summary>
    /// sender is the document control, and its parent is the dock tab built in ShowDocument;
    /// closing that tab runs Df_FormClosed. Any exception, such as a parent that is not a Form, is
    /// swallowed.
    /// </summary>
    private void DocumentUserControl_OnClose(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
    {
        try
        {
            (((sender as Control).Parent) as Form).Close();
        }
        catch { }
    }

    #endregion

    #region IJournalHost Members


    /// <summary>
    /// Null until Init supplies the journal manager.
    /// </summary>
    public BELLERIA.GUI.Win.IGUIManager GUIManager
    {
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

    public BELLERIA.BLL.IDocumentManager Manager
    {
        get
        {
            if (journalManager_ != null)
                return journalManager_.Manager;

            return null;
        }
    }
    /// <summary>
    /// The title is read from resources only when interface localization is requested; the user
    /// control is localized in every case.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        if (localizeParameters.LocalizeInterface)
        {

            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
            this.Text = manager.GetString("$this.Text");
        }

        journalUserControl1.Localize(localizeParameters);
    }

    #endregion

    #region IJournalHost Members


    public BELLERIA.GUI.Win.IJournalUserControl ShowJournal(Guid menulGuid, Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool ExternalForm, bool NewForm)
    {
        throw new NotImplementedException();
    }

    #endregion
    #region IFormsHost Members

    /// <summary>
    /// Explicit implementation, reachable only through an IFormsHost cast, as ShowControl and
    /// ShowDocument use.
    /// </summary>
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

        #endregion

        /// <summary>
        /// Copies this form's icon to the journal tab, then forwards the load event to the user
        /// control. Nothing happens while the control has no parent.
        /// </summary>
        private void JournalForm_Load(object sender, EventArgs e)
        {
            if ((journalUserControl1 != null) && (journalUserControl1.Parent != null) && (this.FindForm() != null))
            {
                if (journalUserControl1.Parent is JournalDockContentForm)
                {
                    (journalUserControl1.Parent as JournalDockContentForm).Icon =  this.FindForm().Icon;
                }
                journalUserControl1.JournalForm_Load(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clears the Fill docking that ShowDockControl set on the tab held in f, once the form is
        /// visible.
        /// </summary>
        private void JournalForm_Shown(object sender, EventArgs e)
        {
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
        /// Makes the form an MDI container with an 800 by 500 client area and wires the Load and
        /// Shown handlers.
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
