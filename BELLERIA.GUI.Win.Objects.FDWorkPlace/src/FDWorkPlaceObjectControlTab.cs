/*
 * Shows one workplace document on seven tabs: the header in a DocumentControl and six row parts,
 * each in its own control. Init applies the workplace permissions, captions every tab and binds
 * each part to its collection in the typed document before it raises OnOpen. A part is filled the
 * first time its tab is selected. Saving goes from the header control through OnBeforeSave
 * listeners that may cancel it to SaveDocumentDefinition, and OnSave is raised only on success.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.FDWorkPlace;

namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// The workplace document on tabs: its header, the workplace with its entry points (WorkPlace2_2),
    /// its document types, additional documents, applications, implementations and libraries, each in
    /// the part's own control (after FDUserSettingsObjectControlTab of BELLERIA.GUI.Win.Objects.FDUserSettings).
    /// </summary>
    public class FDWorkPlaceObjectControlTab : DocumentControlBase
    {
        private DocumentControl documentControlMain;
        private TabControl tabControlFDWorkPlace;
        private TabPage tabPageDocument;
        private TabPage tabPageWorkPlace2_2;
        private TabPage tabPageWP2_2DocTypes;
        private TabPage tabPageWP2_ADITIONAL_DOCS;
        private TabPage tabPageWP2_FDApplication;
        private TabPage tabPageWP2_2Implementation;
        private TabPage tabPageWP2_2Libs;
        private WorkPlace2_2ControlTab control_WorkPlace2_2;
        private WP2_2DocTypesControlTab control_WP2_2DocTypes;
        private WP2_ADITIONAL_DOCSControlTab control_WP2_ADITIONAL_DOCS;
        private WP2_FDApplicationControlOnTab control_WP2_FDApplication;
        private WP2_2ImplementationControlTab control_WP2_2Implementation;
        private WP2_2LibsControlTab control_WP2_2Libs;

        private BELLERIA.BLL.Objects.FDWorkPlace.Document document_typed;

        public FDWorkPlaceObjectControlTab() : this(null)
        {
        }

        public FDWorkPlaceObjectControlTab(GUIObjectManager manager)
        {
            // Assigned before InitializeComponent builds the six part controls with
            // GUIObjectManager.
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        public override void Init(IGUIManager guiManager, IDocument document)
        {
            // The short overload opens read-only, and the permission check can keep that but never
            // lift it.
            Init(guiManager, document, true);
        }

        /// <summary>
        /// Without read permission of the workplace the control closes; without its write
        /// permission it opens read-only.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            // No workplace, or no answer from it, leaves both checks below off and readOnly as
            // passed.
            IDocumentAllows allows = guiManager.WorkPlace != null ? guiManager.WorkPlace.GetDocumentAllows(document) : null;
            if (allows != null && !allows.AllowRead)
            {
                // Closes before base.Init, so nothing is bound and OnOpen is not raised.
                Rise_OnClose(new DocumentArgs(document));
                return;
            }
            // Example: Init(..., false) with AllowRead true and AllowWrite false opens read-only.
            if (allows != null && !allows.AllowWrite) readOnly = true;

            base.Init(guiManager, document, readOnly);
            document_typed = document as BELLERIA.BLL.Objects.FDWorkPlace.Document;
            // Any other document type marks the control uninitialized and stops before captions
            // and parts.
            if (document_typed == null)
            {
                initialized_ = false;
                return;
            }

            // The header caption follows the current culture; the six part captions come from the
            // document.
            tabPageDocument.Text = Document_Constants.Caption(Application.CurrentCulture);
            tabPageWorkPlace2_2.Text = document_typed.WorkPlace2_2Caption;
            tabPageWP2_2DocTypes.Text = document_typed.WP2_2DocTypesCaption;
            tabPageWP2_ADITIONAL_DOCS.Text = document_typed.WP2_ADITIONAL_DOCSCaption;
            tabPageWP2_FDApplication.Text = document_typed.WP2_FDApplicationCaption;
            tabPageWP2_2Implementation.Text = document_typed.WP2_2ImplementationCaption;
            tabPageWP2_2Libs.Text = document_typed.WP2_2LibsCaption;
            // The grid page hosted here directly reads its captions from this control's resources.
            control_WP2_FDApplication.InterfaceResourceSet = new ComponentResourceManager(typeof(FDWorkPlaceObjectControlTab));
            // Each part gets its own collection and the shared readOnly, so a permission downgrade
            // reaches all six.
            control_WorkPlace2_2.Init(guiManager, document_typed.WorkPlace2_2Collection, this, readOnly, true);
            control_WP2_2DocTypes.Init(guiManager, document_typed.WP2_2DocTypesCollection, this, readOnly, true);
            control_WP2_ADITIONAL_DOCS.Init(guiManager, document_typed.WP2_ADITIONAL_DOCSCollection, this, readOnly, true);
            control_WP2_FDApplication.Init(guiManager, document_typed.WP2_FDApplicationCollection, this, readOnly, true);
            control_WP2_2Implementation.Init(guiManager, document_typed.WP2_2ImplementationCollection, this, readOnly, true);
            control_WP2_2Libs.Init(guiManager, document_typed.WP2_2LibsCollection, this, readOnly, true);
            documentControlMain.Init(guiManager, document, readOnly);
            documentControlMain.OnSave += documentControlMain_OnSave;

            // Raised only once every tab is bound.
            Rise_OnOpen(new DocumentArgs(document_));
        }

        private void documentControlMain_OnSave(object sender, CancelEventArgs e)
        {
            DocumentCancelArgs a = new DocumentCancelArgs(document_);
            // A cancel with a blank Reason stops the save silently; a non-blank Reason is shown
            // first.
            Rise_OnBeforeSave(a);
            if (a.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(a.Reason)) System.Windows.Forms.MessageBox.Show(a.Reason);
                return;
            }
            // OnSave follows only a save that returns true.
            if (document_.SaveDocumentDefinition())
            {
                Rise_OnSave(new DocumentArgs(document_));
            }
        }

        /// <summary>
        /// Each part tab calls ShowData(true) on its control when selected, so data loads on first
        /// view; the header tab is skipped.
        /// </summary>
        private void tabControlFDWorkPlace_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tabPageWorkPlace2_2) control_WorkPlace2_2.ShowData(true);
            else if (e.TabPage == tabPageWP2_2DocTypes) control_WP2_2DocTypes.ShowData(true);
            else if (e.TabPage == tabPageWP2_ADITIONAL_DOCS) control_WP2_ADITIONAL_DOCS.ShowData(true);
            else if (e.TabPage == tabPageWP2_FDApplication) control_WP2_FDApplication.ShowData(true);
            else if (e.TabPage == tabPageWP2_2Implementation) control_WP2_2Implementation.ShowData(true);
            else if (e.TabPage == tabPageWP2_2Libs) control_WP2_2Libs.ShowData(true);
        }

        /// <summary>
        /// Wraps a control, docked to fill, in a named page, so it resizes with the tab control.
        /// </summary>
        private static TabPage Page(string name, Control control)
        {
            TabPage page = new TabPage { Name = name };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            return page;
        }

        /// <summary>
        /// Builds the pages in tab order: header, workplace, document types, additional documents,
        /// applications, implementations, libraries.
        /// </summary>
        private void InitializeComponent()
        {
            documentControlMain = new DocumentControl();
            control_WorkPlace2_2 = new WorkPlace2_2ControlTab(GUIObjectManager, this);
            control_WP2_2DocTypes = new WP2_2DocTypesControlTab(GUIObjectManager, this);
            control_WP2_ADITIONAL_DOCS = new WP2_ADITIONAL_DOCSControlTab(GUIObjectManager, this);
            control_WP2_FDApplication = new WP2_FDApplicationControlOnTab(GUIObjectManager, this);
            control_WP2_2Implementation = new WP2_2ImplementationControlTab(GUIObjectManager, this);
            control_WP2_2Libs = new WP2_2LibsControlTab(GUIObjectManager, this);
            tabControlFDWorkPlace = new TabControl { Name = "tabControlFDWorkPlace", Dock = DockStyle.Fill };
            SuspendLayout();
            tabPageDocument = Page("tabPageDocument", documentControlMain);
            tabPageWorkPlace2_2 = Page("tabPageWorkPlace2_2", control_WorkPlace2_2);
            tabPageWP2_2DocTypes = Page("tabPageWP2_2DocTypes", control_WP2_2DocTypes);
            tabPageWP2_ADITIONAL_DOCS = Page("tabPageWP2_ADITIONAL_DOCS", control_WP2_ADITIONAL_DOCS);
            tabPageWP2_FDApplication = Page("tabPageWP2_FDApplication", control_WP2_FDApplication);
            tabPageWP2_2Implementation = Page("tabPageWP2_2Implementation", control_WP2_2Implementation);
            tabPageWP2_2Libs = Page("tabPageWP2_2Libs", control_WP2_2Libs);
            tabControlFDWorkPlace.TabPages.AddRange(new[] { tabPageDocument, tabPageWorkPlace2_2, tabPageWP2_2DocTypes, tabPageWP2_ADITIONAL_DOCS, tabPageWP2_FDApplication, tabPageWP2_2Implementation, tabPageWP2_2Libs });
            tabControlFDWorkPlace.Selected += tabControlFDWorkPlace_Selected;
            Controls.Add(tabControlFDWorkPlace);
            Name = "FDWorkPlaceObjectControlTab";
            Size = new System.Drawing.Size(800, 500);
            ResumeLayout(false);
        }
    }
}
