/*
 * Shows one user settings document on three tabs: the document header in a DocumentControl, and
 * two row parts, each in its own control. Init checks the workplace permissions, captions every
 * tab and binds each part to its collection in the typed document before it raises OnOpen. A part
 * is filled the first time its tab is selected. Saving starts in the header control, passes
 * OnBeforeSave listeners that may cancel it, and ends in SaveDocumentDefinition; OnSave is raised
 * only when that succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.FDUserSettings;

namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    /// <summary>
    /// The user settings document on tabs: its header, the login they belong to (FDUserSettings) and
    /// its workplaces with their settings and work spaces (FDUSWorkplace), each in the part's own control.
    /// </summary>
    public class FDUserSettingsObjectControlTab : DocumentControlBase
    {
        private DocumentControl documentControlMain;
        private TabControl tabControlFDUserSettings;
        private TabPage tabPageDocument;
        private TabPage tabPageFDUserSettings;
        private TabPage tabPageFDUSWorkplace;
        private FDUserSettingsPieceControlOnTab control_FDUserSettings;
        private FDUSWorkplaceControlTab control_FDUSWorkplace;

        private BELLERIA.BLL.Objects.FDUserSettings.Document document_typed;

        public FDUserSettingsObjectControlTab() : this(null)
        {
        }

        public FDUserSettingsObjectControlTab(GUIObjectManager manager)
        {
            // Assigned first, so the manager is in place when InitializeComponent builds the part
            // controls with GUIObjectManager.
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        public override void Init(IGUIManager guiManager, IDocument document)
        {
            // This overload opens read-only, and the permission check below can keep that but
            // never lift it.
            Init(guiManager, document, true);
        }

        /// <summary>
        /// Without read permission of the workplace the control closes; without its write
        /// permission it opens read-only.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            // allows stays null when there is no workplace or it gives no answer; both checks
            // below are then skipped and readOnly stays as passed.
            IDocumentAllows allows = guiManager.WorkPlace != null ? guiManager.WorkPlace.GetDocumentAllows(document) : null;
            if (allows != null && !allows.AllowRead)
            {
                // Raised before base.Init, so nothing is bound and OnOpen is never raised for a
                // document the user may not read.
                Rise_OnClose(new DocumentArgs(document));
                return;
            }
            // Example: Init(..., false) with AllowRead true and AllowWrite false opens read-only;
            // with AllowWrite true it stays editable.
            if (allows != null && !allows.AllowWrite) readOnly = true;

            base.Init(guiManager, document, readOnly);
            document_typed = document as BELLERIA.BLL.Objects.FDUserSettings.Document;
            // A document of another type leaves the control marked uninitialized, with no
            // captions, no bound parts and no OnOpen.
            if (document_typed == null)
            {
                initialized_ = false;
                return;
            }

            tabPageDocument.Text = Document_Constants.Caption(Application.CurrentCulture);
            tabPageFDUserSettings.Text = document_typed.FDUserSettingsCaption;
            tabPageFDUSWorkplace.Text = document_typed.FDUSWorkplaceCaption;
            // The grid page hosted here directly reads its captions from this control's resources.
            control_FDUserSettings.InterfaceResourceSet = new ComponentResourceManager(typeof(FDUserSettingsObjectControlTab));
            // Both parts get the same readOnly as the header, so a permission downgrade reaches
            // every tab.
            control_FDUserSettings.Init(guiManager, document_typed.FDUserSettingsCollection, this, readOnly, true);
            control_FDUSWorkplace.Init(guiManager, document_typed.FDUSWorkplaceCollection, this, readOnly, true);
            documentControlMain.Init(guiManager, document, readOnly);
            documentControlMain.OnSave += documentControlMain_OnSave;

            Rise_OnOpen(new DocumentArgs(document_));
        }

        private void documentControlMain_OnSave(object sender, CancelEventArgs e)
        {
            DocumentCancelArgs a = new DocumentCancelArgs(document_);
            // Listeners may set Cancel and a Reason. A blank Reason cancels silently; a non-blank
            // one is shown in a message box first.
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
        /// Each part tab calls ShowData(true) on selection, so data loads on first view. The user
        /// settings part returns at once on later selections because it is already loaded. The
        /// header tab needs no call.
        /// </summary>
        private void tabControlFDUserSettings_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tabPageFDUserSettings) control_FDUserSettings.ShowData(true);
            else if (e.TabPage == tabPageFDUSWorkplace) control_FDUSWorkplace.ShowData(true);
        }

        private static TabPage Page(string name, Control control)
        {
            TabPage page = new TabPage { Name = name };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            return page;
        }

        /// <summary>
        /// Builds the pages in the order header, user settings, workplaces. The user settings part
        /// gets the type name FDUserSettings, which picks its layout file. It also gets
        /// ExternalRowEditor false, which it later hands to its grid in place of the grid's own
        /// true.
        /// </summary>
        private void InitializeComponent()
        {
            documentControlMain = new DocumentControl();
            control_FDUserSettings = new FDUserSettingsPieceControlOnTab(GUIObjectManager, this, "FDUserSettings") { ExternalRowEditor = false };
            control_FDUSWorkplace = new FDUSWorkplaceControlTab(GUIObjectManager, this);
            tabControlFDUserSettings = new TabControl { Name = "tabControlFDUserSettings", Dock = DockStyle.Fill };
            SuspendLayout();
            tabPageDocument = Page("tabPageDocument", documentControlMain);
            tabPageFDUserSettings = Page("tabPageFDUserSettings", control_FDUserSettings);
            tabPageFDUSWorkplace = Page("tabPageFDUSWorkplace", control_FDUSWorkplace);
            tabControlFDUserSettings.TabPages.AddRange(new[] { tabPageDocument, tabPageFDUserSettings, tabPageFDUSWorkplace });
            tabControlFDUserSettings.Selected += tabControlFDUserSettings_Selected;
            Controls.Add(tabControlFDUserSettings);
            Name = "FDUserSettingsObjectControlTab";
            Size = new System.Drawing.Size(800, 500);
            ResumeLayout(false);
        }
    }
}
