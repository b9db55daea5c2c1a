/*
 * Shows one role document on a tab control: a header page hosted by a DocumentControl, and one
 * page per part, each holding a control bound to that part's row collection. The constructor
 * builds every page and control up front. Init then checks the workplace's document permissions,
 * captions the pages from the document, and initialises each part control with its collection and
 * this control as parent. Only after that does it raise OnOpen. Part grids are filled lazily,
 * because selecting a page calls that control's ShowData(true). Saving starts from the header
 * control's OnSave, passes through a cancellable OnBeforeSave, and raises OnSave only when the
 * document definition was written.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.FDRoles;

namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    /// <summary>
    /// The role document on tabs: its header, and its parts (activities, members, document rights,
    /// workplaces with their entry points, journal rights), each in the part's own control.
    /// </summary>
    public class FDRolesObjectControlTab : DocumentControlBase
    {
        private DocumentControl documentControlMain;
        private TabControl tabControlFDRoles;
        private TabPage tabPageDocument;
        private TabPage tabPageFDRolesActivity;
        private TabPage tabPageFDRoleMembers;
        private TabPage tabPageFDRoleDocuments;
        private TabPage tabPageFDRolesWorkPlace;
        private TabPage tabPageFDRoleJournals;
        private FDRolesActivityControlTab control_FDRolesActivity;
        private FDRolesPieceControlOnTab control_FDRoleMembers;
        private FDRoleDocumentsControlTab control_FDRoleDocuments;
        private FDRolesWorkPlaceControlTab control_FDRolesWorkPlace;
        private FDRolesPieceControlOnTab control_FDRoleJournals;

        /// <summary>
        /// Set in Init; when the document is not a role document it is null, and Init stops before
        /// any part control is initialised.
        /// </summary>
        private BELLERIA.BLL.Objects.FDRoles.Document document_typed;

        public FDRolesObjectControlTab() : this(null)
        {
        }

        /// <summary>
        /// The manager is stored before InitializeComponent because that method passes
        /// GUIObjectManager to every part control it creates.
        /// </summary>
        public FDRolesObjectControlTab(GUIObjectManager manager)
        {
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        /// <summary>
        /// This two-argument form always opens read-only; write access needs the three-argument
        /// overload with readOnly false.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document)
        {
            Init(guiManager, document, true);
        }

        /// <summary>
        /// Without read permission of the workplace the control closes; without its write
        /// permission it opens read-only.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            // With no workplace on the GUI manager there are no allows to check, so both tests
            // below are skipped and readOnly stays as passed.
            IDocumentAllows allows = guiManager.WorkPlace != null ? guiManager.WorkPlace.GetDocumentAllows(document) : null;
            if (allows != null && !allows.AllowRead)
            {
                // OnClose is raised instead of OnOpen and nothing is initialised, so the part
                // controls stay unbound.
                Rise_OnClose(new DocumentArgs(document));
                return;
            }
            if (allows != null && !allows.AllowWrite) readOnly = true;

            base.Init(guiManager, document, readOnly);
            document_typed = document as BELLERIA.BLL.Objects.FDRoles.Document;
            if (document_typed == null)
            {
                // initialized_ is cleared after base.Init has set up the common state, so callers
                // can tell that the control holds no usable document.
                initialized_ = false;
                return;
            }

            tabPageDocument.Text = Document_Constants.Caption(Application.CurrentCulture);
            tabPageFDRolesActivity.Text = document_typed.FDRolesActivityCaption;
            tabPageFDRoleMembers.Text = document_typed.FDRoleMembersCaption;
            tabPageFDRoleDocuments.Text = document_typed.FDRoleDocumentsCaption;
            tabPageFDRolesWorkPlace.Text = document_typed.FDRolesWorkPlaceCaption;
            tabPageFDRoleJournals.Text = document_typed.FDRoleJournalsCaption;
            // The grid pages hosted here directly read their captions from this control's resources.
            control_FDRoleMembers.InterfaceResourceSet = control_FDRoleJournals.InterfaceResourceSet =
                new ComponentResourceManager(typeof(FDRolesObjectControlTab));
            // Every part control gets the same readOnly flag as the header and this control as its
            // document control, whose Mode the piece controls use to pick their grid layout.
            control_FDRolesActivity.Init(guiManager, document_typed.FDRolesActivityCollection, this, readOnly, true);
            control_FDRoleMembers.Init(guiManager, document_typed.FDRoleMembersCollection, this, readOnly, true);
            control_FDRoleDocuments.Init(guiManager, document_typed.FDRoleDocumentsCollection, this, readOnly, true);
            control_FDRolesWorkPlace.Init(guiManager, document_typed.FDRolesWorkPlaceCollection, this, readOnly, true);
            control_FDRoleJournals.Init(guiManager, document_typed.FDRoleJournalsCollection, this, readOnly, true);
            documentControlMain.Init(guiManager, document, readOnly);
            // Header saves are routed through documentControlMain_OnSave, which adds the
            // before-save veto and writes the definition.
            documentControlMain.OnSave += documentControlMain_OnSave;

            // OnOpen comes last, after every part is bound, so listeners see a fully initialised
            // control.
            Rise_OnOpen(new DocumentArgs(document_));
        }

        private void documentControlMain_OnSave(object sender, CancelEventArgs e)
        {
            // A handler of OnBeforeSave can set Cancel and a Reason; the reason is shown and the
            // document is not saved.
            DocumentCancelArgs a = new DocumentCancelArgs(document_);
            Rise_OnBeforeSave(a);
            if (a.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(a.Reason)) System.Windows.Forms.MessageBox.Show(a.Reason);
                return;
            }
            // OnSave is raised only when SaveDocumentDefinition reports success; on false nothing
            // is shown.
            if (document_.SaveDocumentDefinition())
            {
                Rise_OnSave(new DocumentArgs(document_));
            }
        }

        private void tabControlFDRoles_Selected(object sender, TabControlEventArgs e)
        {
            // For the piece controls, ShowData returns at once after the first load, so
            // reselecting a tab reloads nothing; the header page needs no call.
            if (e.TabPage == tabPageFDRolesActivity) control_FDRolesActivity.ShowData(true);
            else if (e.TabPage == tabPageFDRoleMembers) control_FDRoleMembers.ShowData(true);
            else if (e.TabPage == tabPageFDRoleDocuments) control_FDRoleDocuments.ShowData(true);
            else if (e.TabPage == tabPageFDRolesWorkPlace) control_FDRolesWorkPlace.ShowData(true);
            else if (e.TabPage == tabPageFDRoleJournals) control_FDRoleJournals.ShowData(true);
        }

        /// <summary>
        /// Captions are not set here; Init sets them from the document once it is known.
        /// </summary>
        private static TabPage Page(string name, Control control)
        {
            TabPage page = new TabPage { Name = name };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            return page;
        }

        private void InitializeComponent()
        {
            documentControlMain = new DocumentControl();
            control_FDRolesActivity = new FDRolesActivityControlTab(GUIObjectManager, this);
            control_FDRoleMembers = new FDRolesPieceControlOnTab(GUIObjectManager, this, "FDRoleMembers") { ExternalRowEditor = false };
            control_FDRoleDocuments = new FDRoleDocumentsControlTab(GUIObjectManager, this);
            control_FDRolesWorkPlace = new FDRolesWorkPlaceControlTab(GUIObjectManager, this);
            control_FDRoleJournals = new FDRolesPieceControlOnTab(GUIObjectManager, this, "FDRoleJournals") { ExternalRowEditor = false };
            tabControlFDRoles = new TabControl { Name = "tabControlFDRoles", Dock = DockStyle.Fill };
            SuspendLayout();
            tabPageDocument = Page("tabPageDocument", documentControlMain);
            tabPageFDRolesActivity = Page("tabPageFDRolesActivity", control_FDRolesActivity);
            tabPageFDRoleMembers = Page("tabPageFDRoleMembers", control_FDRoleMembers);
            tabPageFDRoleDocuments = Page("tabPageFDRoleDocuments", control_FDRoleDocuments);
            tabPageFDRolesWorkPlace = Page("tabPageFDRolesWorkPlace", control_FDRolesWorkPlace);
            tabPageFDRoleJournals = Page("tabPageFDRoleJournals", control_FDRoleJournals);
            tabControlFDRoles.TabPages.AddRange(new[] { tabPageDocument, tabPageFDRolesActivity, tabPageFDRoleMembers, tabPageFDRoleDocuments, tabPageFDRolesWorkPlace, tabPageFDRoleJournals });
            tabControlFDRoles.Selected += tabControlFDRoles_Selected;
            Controls.Add(tabControlFDRoles);
            Name = "FDRolesObjectControlTab";
            Size = new System.Drawing.Size(800, 500);
            ResumeLayout(false);
        }
    }
}
