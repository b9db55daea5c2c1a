using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    /// <summary>
    /// Объект просмотра и редактирования проверочных данных отчёта (BRIVEVEL). The document has one
    /// piece, QUAVEVIA_RPTCHECK: its tab shows the check row with the checked report parts below
    /// it, each part with its tables and each table with its cells. Rows are saved as they are
    /// edited.
    /// </summary>
    public partial class BRIVEVELObjectControlTab : DocumentControlBase
    {
        /// <summary>
        /// Null means no workplace gave permissions, and nothing is restricted then.
        /// </summary>
        IDocumentAllows current_wp_allows = null;

        public BRIVEVELObjectControlTab()
            : this(null)
        {
        }

        public BRIVEVELObjectControlTab(GUIObjectManager manager)
        {
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        /// <summary>
        /// Without read permission the control raises close and stays uninitialized; without write
        /// permission it opens read-only.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            if (guiManager != null && guiManager.WorkPlace != null)
                current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

            if ((current_wp_allows != null) && !current_wp_allows.AllowRead)
            {
                Rise_OnClose(new DocumentArgs(document));
                return;
            }
            if ((current_wp_allows != null) && !current_wp_allows.AllowWrite)
                readOnly = true;

            BELLERIA.BLL.Objects.BRIVEVEL.Document typed = document as BELLERIA.BLL.Objects.BRIVEVEL.Document;
            if (typed == null)
                return;

            base.Init(guiManager, document, readOnly);
            if (!initialized_) return;

            DocumentCancelArgs da = new DocumentCancelArgs(this.document_);
            Rise_OnBeforeOpen(da);
            if (da.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(da.Reason))
                    MessageBox.Show(da.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                initialized_ = false;
                Rise_OnClose(new DocumentArgs(this.document_));
                return;
            }

            tabPageQUAVEVIA_RPTCHECK.Text = TypeNameCaption(typed.QUAVEVIA_RPTCHECKCollection.TypeName);
            control_QUAVEVIA_RPTCHECK.Init(guiManager, typed.QUAVEVIA_RPTCHECKCollection, this, readOnly_, true);
            control_QUAVEVIA_RPTCHECK.ShowData();

            Rise_OnOpen(new DocumentArgs(this.document_));
        }

        /// <summary>
        /// The caption of a piece is the one its collection gives, else its name.
        /// </summary>
        public override string TypeNameCaption(string TypeName)
        {
            IRowCollection rows = document_ == null ? null : ((IPieceCollection)document_).PieceByKey(TypeName);
            if (rows != null && !String.IsNullOrWhiteSpace(rows.TypeNameCaption))
                return rows.TypeNameCaption;
            return base.TypeNameCaption(TypeName);
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            DocumentCancelArgs a = new DocumentCancelArgs(this.document_);
            Rise_OnBeforeClose(a);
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
            control_QUAVEVIA_RPTCHECK.Localize(localizeParameters);
        }
    }
}
