/*
 * Shows an application document as five tab pages, each holding one child control that
 * InitializeComponent creates and Page docks to fill. Init checks the workplace's read and write
 * permissions, casts the document to its typed form, sets the page captions and binds the header
 * and three part controls, and raises OnOpen only if every step succeeds. The versions grid waits
 * until its page is first shown, while the other part pages call ShowData on each selection.
 * Saving goes through the header control's OnSave event, and subscribers can cancel it before the
 * document definition is written.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.FDApplication;

namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    /// <summary>
    /// The application document on tabs: its header, the application itself (FDApplication), its
    /// versions on the generic row list, its object types and workplaces, each part in its own control
    /// (after FDUserSettingsObjectControlTab), loaded when its page is selected.
    /// </summary>
    public class FDApplicationObjectControlTab : DocumentControlBase
    {
        /// <summary>
        /// Header page control. Its OnSave event is the only save path wired up in this class.
        /// </summary>
        private DocumentControl documentControlMain;
        private TabControl tabControlFDApplication;
        private TabPage tabPageDocument;
        private TabPage tabPageFDApplication;
        private TabPage tabPageFDApplicationVersion;
        private TabPage tabPageFDApplicationObjectTypes;
        private TabPage tabPageFDApplicationWorkplaces;
        private FDApplicationControlTab control_FDApplication;
        /// <summary>
        /// Keeps a null RowCollection until its page is first selected. The selection handler tests
        /// that null, so Init runs on it only once.
        /// </summary>
        private RowCollectionControl control_FDApplicationVersion;
        private FDApplicationObjectTypesControlTab control_FDApplicationObjectTypes;
        private FDApplicationWorkplacesControlTab control_FDApplicationWorkplaces;

        /// <summary>
        /// Typed view of document_, set in Init. It is null when the document is of another type,
        /// and the control then stays uninitialized.
        /// </summary>
        private BELLERIA.BLL.Objects.FDApplication.Document document_typed;

        /// <summary>
        /// Designer and parameterless path: the main constructor gets a null manager.
        /// </summary>
        public FDApplicationObjectControlTab() : this(null)
        {
        }

        public FDApplicationObjectControlTab(GUIObjectManager manager)
        {
            // Assigned before InitializeComponent, which reads GUIObjectManager while it
            // constructs the child controls.
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        public override void Init(IGUIManager guiManager, IDocument document)
        {
            // Defaults to read-only. Callers that want an editable view must use the
            // three-argument overload.
            Init(guiManager, document, true);
        }

        /// <summary>
        /// Without read permission of the workplace the control closes; without its write
        /// permission it opens read-only.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            // With no workplace, allows is null and both permission checks are skipped, so
            // readOnly stays as passed.
            IDocumentAllows allows = guiManager.WorkPlace != null ? guiManager.WorkPlace.GetDocumentAllows(document) : null;
            if (allows != null && !allows.AllowRead)
            {
                // Returns before base.Init, so nothing is bound and OnOpen is never raised for a
                // document the user may not read.
                Rise_OnClose(new DocumentArgs(document));
                return;
            }
            if (allows != null && !allows.AllowWrite) readOnly = true;

            base.Init(guiManager, document, readOnly);
            // Any other IDocument type leaves initialized_ false and returns before any child
            // control is touched or OnOpen is raised.
            document_typed = document as BELLERIA.BLL.Objects.FDApplication.Document;
            if (document_typed == null)
            {
                initialized_ = false;
                return;
            }

            tabPageDocument.Text = Document_Constants.Caption(Application.CurrentCulture);
            tabPageFDApplication.Text = document_typed.FDApplicationCaption;
            tabPageFDApplicationVersion.Text = document_typed.FDApplicationVersionCaption;
            tabPageFDApplicationObjectTypes.Text = document_typed.FDApplicationObjectTypesCaption;
            tabPageFDApplicationWorkplaces.Text = document_typed.FDApplicationWorkplacesCaption;
            // The versions' grid, hosted here directly, reads its captions from this control's resources.
            control_FDApplicationVersion.InterfaceResourceSet = new ComponentResourceManager(typeof(FDApplicationObjectControlTab));
            // Each part control gets its own collection from the typed document, with this control
            // as host. The versions collection is bound later, in
            // tabControlFDApplication_Selected.
            control_FDApplication.Init(guiManager, document_typed.FDApplicationCollection, this, readOnly, true);
            control_FDApplicationObjectTypes.Init(guiManager, document_typed.FDApplicationObjectTypesCollection, this, readOnly, true);
            control_FDApplicationWorkplaces.Init(guiManager, document_typed.FDApplicationWorkplacesCollection, this, readOnly, true);
            documentControlMain.Init(guiManager, document, readOnly);
            documentControlMain.OnSave += documentControlMain_OnSave;

            Rise_OnOpen(new DocumentArgs(document_));
        }

        private void documentControlMain_OnSave(object sender, CancelEventArgs e)
        {
            // Any OnBeforeSave subscriber can set Cancel and give a Reason.
            DocumentCancelArgs a = new DocumentCancelArgs(document_);
            Rise_OnBeforeSave(a);
            if (a.Cancel)
            {
                // A cancel with a blank or null reason stops the save without a message.
                if (!String.IsNullOrWhiteSpace(a.Reason)) System.Windows.Forms.MessageBox.Show(a.Reason);
                return;
            }
            // OnSave is raised only when SaveDocumentDefinition returns true. A false result ends
            // silently.
            if (document_.SaveDocumentDefinition())
            {
                Rise_OnSave(new DocumentArgs(document_));
            }
        }

        private void tabControlFDApplication_Selected(object sender, TabControlEventArgs e)
        {
            // Selected fires on every page switch. The part pages reload through ShowData each
            // time, while the versions grid is initialized once, with the guiManager_ and
            // readOnly_ held by the base.
            if (e.TabPage == tabPageFDApplication) control_FDApplication.ShowData(true);
            else if (e.TabPage == tabPageFDApplicationVersion && control_FDApplicationVersion.RowCollection == null)
                control_FDApplicationVersion.Init(guiManager_, document_typed.FDApplicationVersionCollection, this, readOnly_, true);
            else if (e.TabPage == tabPageFDApplicationObjectTypes) control_FDApplicationObjectTypes.ShowData(true);
            else if (e.TabPage == tabPageFDApplicationWorkplaces) control_FDApplicationWorkplaces.ShowData(true);
        }

        /// <summary>
        /// The page text is left unset here; Init fills it from the document's captions.
        /// </summary>
        private static TabPage Page(string name, Control control)
        {
            TabPage page = new TabPage { Name = name };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            return page;
        }

        /// <summary>
        /// The order of the pages added below is the tab order: header, application, versions,
        /// object types, workplaces.
        /// </summary>
        private void InitializeComponent()
        {
            documentControlMain = new DocumentControl();
            control_FDApplication = new FDApplicationControlTab(GUIObjectManager, this);
            // Row by row, as the parts' own lists load: a new document's rows have no data view to bind.
            control_FDApplicationVersion = new RowCollectionControl(GUIObjectManager) { RowLoadStyle = true };
            control_FDApplicationObjectTypes = new FDApplicationObjectTypesControlTab(GUIObjectManager, this);
            control_FDApplicationWorkplaces = new FDApplicationWorkplacesControlTab(GUIObjectManager, this);
            tabControlFDApplication = new TabControl { Name = "tabControlFDApplication", Dock = DockStyle.Fill };
            SuspendLayout();
            tabPageDocument = Page("tabPageDocument", documentControlMain);
            tabPageFDApplication = Page("tabPageFDApplication", control_FDApplication);
            tabPageFDApplicationVersion = Page("tabPageFDApplicationVersion", control_FDApplicationVersion);
            tabPageFDApplicationObjectTypes = Page("tabPageFDApplicationObjectTypes", control_FDApplicationObjectTypes);
            tabPageFDApplicationWorkplaces = Page("tabPageFDApplicationWorkplaces", control_FDApplicationWorkplaces);
            tabControlFDApplication.TabPages.AddRange(new[] { tabPageDocument, tabPageFDApplication, tabPageFDApplicationVersion, tabPageFDApplicationObjectTypes, tabPageFDApplicationWorkplaces });
            tabControlFDApplication.Selected += tabControlFDApplication_Selected;
            Controls.Add(tabControlFDApplication);
            Name = "FDApplicationObjectControlTab";
            Size = new System.Drawing.Size(800, 500);
            ResumeLayout(false);
        }
    }
}
