/*
 * Hosts an FDSTATUS document's status list under a toolbar with a single Close button. The
 * constructor builds the list control with this control as its document control. Init binds the
 * list to the document's FDSTATUSCollection and fills it at once with ShowData. Closing goes
 * through a cancellable OnBeforeClose before OnClose is raised.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
    /// <summary>
    /// Document control of an FDSTATUS document: a Close button over the document's status list
    /// (FDSTATUSControlTab), in which statuses and their steps are added and edited.
    /// </summary>
    public class FDSTATUSObjectControlTab : DocumentControlBase
    {
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonClose;
        private FDSTATUSControlTab control_FDSTATUS;

        public FDSTATUSObjectControlTab() : this(null)
        {
        }

        /// <summary>
        /// GUIObjectManager_ is set before InitializeComponent, which hands it to the status list.
        /// </summary>
        public FDSTATUSObjectControlTab(GUIObjectManager manager)
        {
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        /// <summary>
        /// A document that is not an FDSTATUS Document leaves the control uninitialized.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            // base.Init can already leave initialized_ false, and then the list is not bound.
            base.Init(guiManager, document, readOnly);
            if (!initialized_)
                return;
            BELLERIA.BLL.Objects.FDSTATUS.Document document_typed = document as BELLERIA.BLL.Objects.FDSTATUS.Document;
            if (document_typed == null)
            {
                initialized_ = false;
                return;
            }
            // readOnly_ is the value base.Init stored, not the parameter; the last argument is
            // true, as for the role parts.
            control_FDSTATUS.Init(guiManager, document_typed.FDSTATUSCollection, this, readOnly_, true);
            // The list is filled right away, not deferred until it is first shown.
            control_FDSTATUS.ShowData();
        }

        /// <summary>
        /// A veto from OnBeforeClose keeps the document open.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(args);
            if (args.Cancel)
            {
                // A cancel with an empty or whitespace reason keeps the document open without any
                // message.
                if (!String.IsNullOrWhiteSpace(args.Reason))
                    MessageBox.Show(args.Reason);
                return;
            }
            // Only reached when no handler cancelled.
            Rise_OnClose(new DocumentArgs(document_));
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.control_FDSTATUS = new FDSTATUSControlTab(this.GUIObjectManager, this);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Text = "Закрыть";
            this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
            // 
            // control_FDSTATUS
            // 
            this.control_FDSTATUS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_FDSTATUS.Location = new System.Drawing.Point(0, 25);
            this.control_FDSTATUS.Name = "control_FDSTATUS";
            this.control_FDSTATUS.Size = new System.Drawing.Size(640, 455);
            this.control_FDSTATUS.TabIndex = 1;
            // 
            // FDSTATUSObjectControlTab
            // 
            this.Controls.Add(this.control_FDSTATUS);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FDSTATUSObjectControlTab";
            this.Size = new System.Drawing.Size(640, 480);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
