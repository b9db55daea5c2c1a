/*
 * Sets up the editor for a rules document: it reads the workplace's read and write permissions,
 * asks subscribers whether the document may open, binds each tab's caption and list control to one
 * collection of the typed document, and then announces the open. Init must run after construction
 * before anything is shown. The close button asks subscribers before closing. Localization is
 * passed on to every tab control.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
    /// <summary>
    /// Объект просмотра и редактирования правил отчёта (BRARELOR). Each piece of the document has a
    /// tab with the list of its rows and a page that edits one row; the calculations, which have no
    /// row control, get the generic grid with its own editor. Rows are saved as they are edited.
    /// </summary>
    public partial class BRARELORObjectControlTab : DocumentControlBase
    {
        /// <summary>
        /// Null means no workplace gave permissions, and nothing is restricted then.
        /// </summary>
        IDocumentAllows current_wp_allows = null;

        public BRARELORObjectControlTab()
            : this(null)
        {
        }

        public BRARELORObjectControlTab(GUIObjectManager manager)
        {
            // Stored before the designer code builds the child controls.
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        /// <summary>
        /// Without read permission the control raises close and stays uninitialized; without write
        /// permission it opens read-only.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            // When there is no manager or workplace, the permissions stay null and nothing is
            // restricted.
            if (guiManager != null && guiManager.WorkPlace != null)
                current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

            if ((current_wp_allows != null) && !current_wp_allows.AllowRead)
            {
                Rise_OnClose(new DocumentArgs(document));
                return;
            }
            // The forced value reaches base.Init below, so every tab control is set up read-only.
            if ((current_wp_allows != null) && !current_wp_allows.AllowWrite)
                readOnly = true;

            // A document of another type returns here without raising open or close events.
            BELLERIA.BLL.Objects.BRARELOR.Document typed = document as BELLERIA.BLL.Objects.BRARELOR.Document;
            if (typed == null)
                return;

            base.Init(guiManager, document, readOnly);
            // When base.Init does not succeed, nothing is raised and the tabs stay empty.
            if (!initialized_) return;

            DocumentCancelArgs da = new DocumentCancelArgs(this.document_);
            Rise_OnBeforeOpen(da);
            // A subscriber can veto opening. Its reason is shown as a warning, the control is
            // marked uninitialized, and close is raised instead of open.
            if (da.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(da.Reason))
                    MessageBox.Show(da.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                initialized_ = false;
                Rise_OnClose(new DocumentArgs(this.document_));
                return;
            }

            // Each caption is set before its control is initialized; the list controls then load
            // their rows with ShowData.
            tabPageBRARELOR.Text = TypeNameCaption(typed.BRARELORCollection.TypeName);
            control_BRARELOR.Init(guiManager, typed.BRARELORCollection, this, readOnly_, true);
            control_BRARELOR.ShowData();
            tabPageBRARELOR_ITEM.Text = TypeNameCaption(typed.BRARELOR_ITEMCollection.TypeName);
            control_BRARELOR_ITEM.Init(guiManager, typed.BRARELOR_ITEMCollection, this, readOnly_, true);
            control_BRARELOR_ITEM.ShowData();
            tabPageBRARELOR_NORM.Text = TypeNameCaption(typed.BRARELOR_NORMCollection.TypeName);
            control_BRARELOR_NORM.Init(guiManager, typed.BRARELOR_NORMCollection, this, readOnly_, true);
            control_BRARELOR_NORM.ShowData();
            tabPageRALDEVIK_BLOCK.Text = TypeNameCaption(typed.RALDEVIK_BLOCKCollection.TypeName);
            control_RALDEVIK_BLOCK.Init(guiManager, typed.RALDEVIK_BLOCKCollection, this, readOnly_, true);
            control_RALDEVIK_BLOCK.ShowData();
            tabPageRALDEVIK_CONTROLS.Text = TypeNameCaption(typed.RALDEVIK_CONTROLSCollection.TypeName);
            control_RALDEVIK_CONTROLS.Init(guiManager, typed.RALDEVIK_CONTROLSCollection, this, readOnly_, true);
            control_RALDEVIK_CONTROLS.ShowData();
            tabPageIXRIFEN_RULE_CALCULATIONS.Text = TypeNameCaption(typed.IXRIFEN_RULE_CALCULATIONSCollection.TypeName);
            // Unlike the other tabs, the calculations control is initialized without a ShowData
            // call here.
            control_IXRIFEN_RULE_CALCULATIONS.Init(guiManager, typed.IXRIFEN_RULE_CALCULATIONSCollection, this, readOnly_, true);

            // Open is raised only after every tab has been bound.
            Rise_OnOpen(new DocumentArgs(this.document_));
        }

        /// <summary>
        /// The caption of a piece is the one its collection gives, else its name.
        /// </summary>
        public override string TypeNameCaption(string TypeName)
        {
            // The document is looked up as a piece collection by key. For example, a piece whose
            // collection has a blank caption, or a call made with no document, falls back to the
            // base caption.
            IRowCollection rows = document_ == null ? null : ((IPieceCollection)document_).PieceByKey(TypeName);
            if (rows != null && !String.IsNullOrWhiteSpace(rows.TypeNameCaption))
                return rows.TypeNameCaption;
            return base.TypeNameCaption(TypeName);
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            DocumentCancelArgs a = new DocumentCancelArgs(this.document_);
            Rise_OnBeforeClose(a);
            // A cancelled close keeps the control open. Any reason is shown in a plain message box
            // with no caption or icon.
            if (a.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(a.Reason))
                    MessageBox.Show(a.Reason);
                return;
            }
            Rise_OnClose(new DocumentArgs(this.document_));
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Each of the six tab controls localizes itself with the same parameters.
            control_BRARELOR.Localize(localizeParameters);
            control_BRARELOR_ITEM.Localize(localizeParameters);
            control_BRARELOR_NORM.Localize(localizeParameters);
            control_RALDEVIK_BLOCK.Localize(localizeParameters);
            control_RALDEVIK_CONTROLS.Localize(localizeParameters);
            control_IXRIFEN_RULE_CALCULATIONS.Localize(localizeParameters);
        }
    }
}
