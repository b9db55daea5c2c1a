/*
 * Call order matters: set Filter, and ExtraInfoSelectionStart/End before ExtraInfo, then call
 * Init. Init stores the manager and row type and runs LoadTree, which reads one DataView and
 * builds nodes in two passes: first every row, then parent links. Each node carries its
 * DataRowView, and confirm turns the selected node's view row into an IRowInfo through
 * nodeRowInfo. OK stays disabled until a node is selected. Both OK and Cancel hide the form rather
 * than close it, so the caller can still read RowInfo afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// The row picker of GUIManager for tree-styled row types: the rows of the type (with the
    /// filter) as a tree built from RowID and Row_ParentTreeRowID. OK or a double click on a node
    /// closes it with DialogResult.OK and the node's row in RowInfo.
    /// </summary>
    public partial class RowReferenceTree : LocalizableFormBase
    {
        /// <summary>
        /// Key column. Rows whose value here is not a Guid are skipped, and a view without this
        /// column loads nothing.
        /// </summary>
        private const string ROWID = "RowID";
        /// <summary>
        /// Optional column. When it is absent, every row becomes a root node.
        /// </summary>
        private const string PARENTTREEROWID = "Row_ParentTreeRowID";
        /// <summary>
        /// Checked in this order, and the first column present supplies the node text; with none
        /// present, RowID is shown. Example: a view with Description and Summary captions its nodes
        /// by Description.
        /// </summary>
        private static readonly string[] CAPTION_COLUMNS = { "Row_Description", "Description", "Row_Summary", "Summary" };

        private IGUIManager guiManager_ = null;
        private IDocumentManager manager_ = null;
        private string rowTypeName_ = string.Empty;
        private IFDFilter filter_ = null;
        private IRowInfo rowInfo_ = null;
        private string extraInfo_ = string.Empty;

        /// <summary>
        /// Read by the ExtraInfo setter, so both must be set before ExtraInfo is assigned. With a
        /// start of -1, no selection is applied.
        /// </summary>
        public int ExtraInfoSelectionStart = -1;
        public int ExtraInfoSelectionEnd = -1;

        public RowReferenceTree()
        {
            InitializeComponent();
            // Runs after InitializeComponent because doLocalize writes into the buttons that it
            // creates.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        #region Properties

        public IFDFilter Filter
        {
            get { return filter_; }
            // Read only in LoadTree, so a change takes effect only at the next Init.
            set { filter_ = value; }
        }

        /// <summary>
        /// The row confirmed with OK; null after Cancel.
        /// </summary>
        public IRowInfo RowInfo
        {
            get { return rowInfo_; }
        }

        /// <summary>
        /// Text shown above the tree; empty hides it.
        /// </summary>
        public string ExtraInfo
        {
            get { return extraInfo_; }
            set
            {
                extraInfo_ = value ?? string.Empty;
                textBoxExtraInfo.Text = extraInfo_;
                textBoxExtraInfo.Visible = extraInfo_.Length > 0;
                // Example: with a 10-character text, start 3 and end 20 select from 3 to 10
                // (length 7). An end below the start, such as the default -1, also selects to the
                // end of the text.
                if (ExtraInfoSelectionStart >= 0 && ExtraInfoSelectionStart < extraInfo_.Length)
                {
                    textBoxExtraInfo.SelectionStart = ExtraInfoSelectionStart;
                    int end = ExtraInfoSelectionEnd >= ExtraInfoSelectionStart ? Math.Min(ExtraInfoSelectionEnd, extraInfo_.Length) : extraInfo_.Length;
                    textBoxExtraInfo.SelectionLength = end - ExtraInfoSelectionStart;
                }
            }
        }

        #endregion

        /// <summary>
        /// Loads the rows of the type; a view without RowID shows nothing.
        /// </summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string RowType)
        {
            guiManager_ = guiManager;
            manager_ = manager;
            rowTypeName_ = RowType;
            // Cleared so that a reused form reports no row until a new one is confirmed.
            rowInfo_ = null;
            LoadTree();
        }

        private void LoadTree()
        {
            treeViewRows.BeginUpdate();
            // Clearing leaves no selected node, so OK ends up disabled until the user selects one.
            treeViewRows.Nodes.Clear();
            try
            {
                // These early returns still reach EndUpdate through finally, and leave an empty
                // tree.
                if (manager_ == null || string.IsNullOrWhiteSpace(rowTypeName_)) return;
                // An empty filter uses the unfiltered RowView overload.
                DataView view = (filter_ == null || filter_.IsEmpty) ? manager_.RowView(rowTypeName_) : manager_.RowView(rowTypeName_, filter_);
                if (view == null || !view.Table.Columns.Contains(ROWID)) return;

                string captionColumn = ROWID;
                foreach (string name in CAPTION_COLUMNS)
                {
                    if (view.Table.Columns.Contains(name)) { captionColumn = name; break; }
                }
                bool hasParent = view.Table.Columns.Contains(PARENTTREEROWID);

                Dictionary<Guid, TreeNode> nodes = new Dictionary<Guid, TreeNode>();
                Dictionary<Guid, Guid> parents = new Dictionary<Guid, Guid>();
                foreach (DataRowView drv in view)
                {
                    // DBNull or any other non-Guid value fails this test, so such rows get no
                    // node.
                    if (!(drv[ROWID] is Guid)) continue;
                    Guid id = (Guid)drv[ROWID];
                    TreeNode node = new TreeNode(Convert.ToString(drv[captionColumn]));
                    // nodeRowInfo later turns this DataRowView into the dialog's result.
                    node.Tag = drv;
                    nodes[id] = node;
                    // Guid.Empty marks a root: either there is no parent column or the parent
                    // value is not a Guid.
                    parents[id] = hasParent && drv[PARENTTREEROWID] is Guid ? (Guid)drv[PARENTTREEROWID] : Guid.Empty;
                }
                // A second pass is needed because a parent may come after its child in the view. A
                // parent that is absent from the view, for example because it was filtered out,
                // leaves the node at the root. So does a row that names itself as its parent.
                foreach (KeyValuePair<Guid, TreeNode> pair in nodes)
                {
                    Guid parent = parents[pair.Key];
                    if (parent != Guid.Empty && nodes.ContainsKey(parent) && parent != pair.Key)
                        nodes[parent].Nodes.Add(pair.Value);
                    else
                        treeViewRows.Nodes.Add(pair.Value);
                }
            }
            finally
            {
                treeViewRows.EndUpdate();
            }
            buttonOK.Enabled = treeViewRows.SelectedNode != null;
        }

        private IRowInfo nodeRowInfo(TreeNode node)
        {
            DataRowView drv = node == null ? null : node.Tag as DataRowView;
            if (drv == null) return null;
            DataColumnCollection columns = drv.DataView.Table.Columns;
            // The full RowInfo is built by PropertiesHelper only when all five columns are
            // present. Otherwise a bare RowInfo carries just the ID and the row type.
            if (columns.Contains("Row_TypeName") && columns.Contains("Row_Description") && columns.Contains("DocumentID")
                && columns.Contains("Document_TypeName") && columns.Contains("Document_Description"))
                return PropertiesHelper.RowInfoFromRowView(drv);
            RowInfo info = new RowInfo();
            // LoadTree tags only rows whose RowID is a Guid, so this cast finds one.
            info.ID = (Guid)drv[ROWID];
            info.TypeName = rowTypeName_;
            return info;
        }

        private void confirm()
        {
            IRowInfo info = nodeRowInfo(treeViewRows.SelectedNode);
            // With no selection or no tag, the dialog stays open and RowInfo is unchanged.
            if (info == null) return;
            rowInfo_ = info;
            DialogResult = DialogResult.OK;
            // Hide rather than Close keeps the form and its RowInfo available to the caller.
            Hide();
        }

        private void treeViewRows_AfterSelect(object sender, TreeViewEventArgs e)
        {
            buttonOK.Enabled = e.Node != null;
        }

        private void treeViewRows_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only leaf nodes confirm on double click. On a node with children, the double click
            // just toggles expansion.
            if (e.Node != null && e.Node.Nodes.Count == 0) confirm();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            confirm();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clears any earlier result, so RowInfo is null after Cancel.
            rowInfo_ = null;
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                string text = GUIManager_ResourceManager.GetString(GUIManager_ResourceManager.RowReferenceFDGrid_Text);
                // A blank resource string keeps the designer text. The same holds for both buttons
                // below.
                if (!string.IsNullOrWhiteSpace(text)) this.Text = text;
                text = GUI_Win_Common_CommonButtons.GetString(GUI_Win_Common_CommonButtons.buttonOK_Text);
                if (!string.IsNullOrWhiteSpace(text)) buttonOK.Text = text;
                text = GUI_Win_Common_CommonButtons.GetString(GUI_Win_Common_CommonButtons.buttonCancel_Text);
                if (!string.IsNullOrWhiteSpace(text)) buttonCancel.Text = text;
            }
        }
    }
}
