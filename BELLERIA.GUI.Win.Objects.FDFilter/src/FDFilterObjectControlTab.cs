/*
 * Shows an FDFilter document as a Close button over two tab pages, each filled by a part control
 * that edits one collection of the document. The constructor stores the manager and builds the
 * controls, and Init must follow: it checks the document type, then binds and shows the filters
 * and the field groups. Closing first asks listeners through OnBeforeClose and raises OnClose only
 * when none of them cancelled.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.GUI.Win.Objects.FDFilter
{
    /// <summary>
    /// Document control of an FDFilter document, which the GUIObjectManager of the part hands out (the part
    /// names it but holds none; written in the shape of the FDSTATUS one): a Close button over two tabs, the filter
    /// (FiltersControlTab) and its field groups with their fields (FilterFieldGroupControlTab).
    /// </summary>
    public class FDFilterObjectControlTab : DocumentControlBase
    {
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonClose;
        private TabControl tabControl1;
        private TabPage tabPageMain;
        private TabPage tabPageData;
        /// <summary>
        /// Edits the document's FiltersCollection on the first tab page; it is made in
        /// InitializeComponent with this control's manager and with this control as its document
        /// control.
        /// </summary>
        private FiltersControlTab control_Filters;
        private FilterFieldGroupControlTab control_FilterFieldGroup;

        public FDFilterObjectControlTab() : this(null)
        {
        }

        /// <summary>
        /// GUIObjectManager_ is set before InitializeComponent, which hands it to the part controls.
        /// </summary>
        public FDFilterObjectControlTab(GUIObjectManager manager)
        {
            GUIObjectManager_ = manager;
            InitializeComponent();
        }

        /// <summary>
        /// A document that is not an FDFilter Document leaves the control uninitialized.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            base.Init(guiManager, document, readOnly);
            // The base can refuse the document; its decision stands and nothing else gets bound.
            if (!initialized_)
                return;
            BELLERIA.BLL.Objects.FDFilter.Document document_typed = document as BELLERIA.BLL.Objects.FDFilter.Document;
            if (document_typed == null)
            {
                initialized_ = false;
                return;
            }
            // Each part is bound with readOnly_ as the base stored it and shown at once, so both
            // tabs are filled when Init returns.
            control_Filters.Init(guiManager, document_typed.FiltersCollection, this, readOnly_, true);
            control_Filters.ShowData();
            control_FilterFieldGroup.Init(guiManager, document_typed.FilterFieldGroupCollection, this, readOnly_, true);
            control_FilterFieldGroup.ShowData();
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
                // A blank or empty reason cancels silently, without a message box.
                if (!String.IsNullOrWhiteSpace(args.Reason))
                    MessageBox.Show(args.Reason);
                return;
            }
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// The tab control is added before the tool strip because WinForms docks the last-added
        /// control first, so the top-docked strip takes the top edge and the tabs fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.tabPageData = new System.Windows.Forms.TabPage();
            this.control_Filters = new FiltersControlTab(this.GUIObjectManager, this);
            this.control_FilterFieldGroup = new FilterFieldGroupControlTab(this.GUIObjectManager, this);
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
            this.tabPageMain.Controls.Add(this.control_Filters);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Text = "Фильтр";
            this.tabPageData.Controls.Add(this.control_FilterFieldGroup);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Text = "Группы полей";
            this.control_Filters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_Filters.Name = "control_Filters";
            this.control_FilterFieldGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_FilterFieldGroup.Name = "control_FilterFieldGroup";
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FDFilterObjectControlTab";
            this.Size = new System.Drawing.Size(640, 480);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
