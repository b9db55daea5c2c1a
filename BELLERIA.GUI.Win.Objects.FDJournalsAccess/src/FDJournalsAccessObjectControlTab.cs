/*
 * A document control that shows an FDJournalsAccess document as a Close button on a tool strip
 * above two tab pages, each holding one child control for one of the document's two row
 * collections. The constructor stores the GUI object manager before building the layout, because
 * InitializeComponent passes that manager to both child controls. Init first checks the document's
 * type and then binds and fills both children in turn. The Close button lets subscribers to the
 * before-close event veto the close before the close event is raised.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
    /// <summary>
    /// Document control of an FDJournalsAccess document, which the GUIObjectManager of the part hands out (the part
    /// has none of its own; written in the shape of the FDSTATUS one): a Close button over two tabs, the journal
    /// the document records (FDJournalAccessMainControlTab) and its access rows (FDJournalAccessDataControlTab).
    /// </summary>
    public class FDJournalsAccessObjectControlTab : DocumentControlBase
    {
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonClose;
        private TabControl tabControl1;
        private TabPage tabPageMain;
        private TabPage tabPageData;
        private FDJournalAccessMainControlTab control_FDJournalAccessMain;
        private FDJournalAccessDataControlTab control_FDJournalAccessData;

        /// <summary>
        /// Chains to the main constructor with a null manager, so both child controls are created
        /// without one.
        /// </summary>
        public FDJournalsAccessObjectControlTab() : this(null)
        {
        }

        /// <summary>
        /// GUIObjectManager_ is set before InitializeComponent, which hands it to the part controls.
        /// </summary>
        public FDJournalsAccessObjectControlTab(GUIObjectManager manager)
        {
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        /// <summary>
        /// A document that is not an FDJournalsAccess Document leaves the control uninitialized.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            base.Init(guiManager, document, readOnly);
            // Init stops here if the base Init left the control uninitialized, and the children
            // are then never bound.
            if (!initialized_)
                return;
            BELLERIA.BLL.Objects.FDJournalsAccess.Document document_typed = document as BELLERIA.BLL.Objects.FDJournalsAccess.Document;
            if (document_typed == null)
            {
                initialized_ = false;
                return;
            }
            // Both children use the read-only flag as the base Init left it; ShowData fills each
            // one only after its Init has handed it a collection.
            control_FDJournalAccessMain.Init(guiManager, document_typed.FDJournalAccessMainCollection, this, readOnly_, true);
            control_FDJournalAccessMain.ShowData();
            control_FDJournalAccessData.Init(guiManager, document_typed.FDJournalAccessDataCollection, this, readOnly_, true);
            control_FDJournalAccessData.ShowData();
        }

        /// <summary>
        /// A veto from OnBeforeClose keeps the document open.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            // Subscribers may set Cancel and a Reason on the same args object, and the code reads
            // them back after this call returns.
            Rise_OnBeforeClose(args);
            if (args.Cancel)
            {
                // A veto with an empty or blank reason stays silent and shows no message box.
                if (!String.IsNullOrWhiteSpace(args.Reason))
                    MessageBox.Show(args.Reason);
                return;
            }
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// The fill-docked tab control is added before the tool strip, so the strip is docked to
        /// the top first and the tabs fill the space left under it.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.tabPageData = new System.Windows.Forms.TabPage();
            this.control_FDJournalAccessMain = new FDJournalAccessMainControlTab(this.GUIObjectManager, this);
            this.control_FDJournalAccessData = new FDJournalAccessDataControlTab(this.GUIObjectManager, this);
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButtonClose });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Text = "Закрыть";
            this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
            this.tabControl1.Controls.Add(this.tabPageMain);
            this.tabControl1.Controls.Add(this.tabPageData);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 1;
            this.tabPageMain.Controls.Add(this.control_FDJournalAccessMain);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Text = "Журнал";
            this.tabPageData.Controls.Add(this.control_FDJournalAccessData);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Text = "Доступ";
            this.control_FDJournalAccessMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_FDJournalAccessMain.Name = "control_FDJournalAccessMain";
            this.control_FDJournalAccessData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_FDJournalAccessData.Name = "control_FDJournalAccessData";
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FDJournalsAccessObjectControlTab";
            this.Size = new System.Drawing.Size(640, 480);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
