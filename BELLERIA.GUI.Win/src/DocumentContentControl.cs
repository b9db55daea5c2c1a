/*
 * Shows a document's pieces as a tree and edits them through a RowCollectionControl in the right
 * panel. Each row collection becomes a folder node labelled with its caption, and each of its rows
 * becomes a child node; rows that are themselves piece collections get their pieces nested beneath
 * them. Selecting a node loads the control for that collection, or for the row's parent
 * collection, and moves the control to the row. Add, edit, delete and selection events from the
 * control come back to update or locate tree nodes by row ID. The onRefresh flag mutes selection
 * handling while the tree is rebuilt, and CurrentRowsNode, set on each handled selection, decides
 * where added rows go and where ID searches start.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

#endregion


namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Основной контрол для отображения данных документов
    /// </summary>
    public partial class DocumentContentControl : DocumentControlBase
    {
        #region Fields

        /// <summary>
        /// True only while LoadData rebuilds the tree, so treeViewContent_AfterSelect ignores any
        /// selection raised while nodes are cleared or added.
        /// </summary>
        private bool onRefresh = false;

        /// <summary>
        /// Last node handled by treeViewContent_AfterSelect; rowsCtl_OnAfterAdd places new rows
        /// relative to it and findNode starts its search from it.
        /// </summary>
        private TreeNode CurrentRowsNode = null;

        #endregion


        #region .ctor

        public DocumentContentControl()
        {
            InitializeComponent();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Static, so one value is shared by every instance of the control.
        /// </summary>
        internal static bool DesignTimeMode { get; set; } = false;
        #endregion


        #region DocumentControlBase methods

        public override void Init(IGUIManager guiManager, IDocument document, Boolean readOnly)
        {
            base.Init(guiManager, document, readOnly);
            // With a null document the base initialisation still runs but the tree is left as it
            // was.
            if (document == null) return;
            document_ = document;
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                onRefresh = true;
                treeViewContent.Nodes.Clear();
                if ((this.Document as IPieceCollection).PieceKeys != null)
                {
                    LoadPieces(this.Document as IPieceCollection, treeViewContent.Nodes);
                }
            }
            finally
            {
                // Reset in finally so that selections are handled again even if loading throws.
                onRefresh = false;
            }
        }

        private void LoadPieces(IPieceCollection source, TreeNodeCollection nodes)
        {
            if (source == null) return;
            foreach (string pieceKey in source.PieceKeys)
            {
                IRowCollection rows = source.PieceByKey(pieceKey);
                if (rows != null)
                {
                    LoadPieceData(rows, nodes);
                }
            }
        }

        private void LoadPieceData(IRowCollection rows, TreeNodeCollection nodes)
        {
            if (rows == null || nodes == null) return;
            TreeNode node = new TreeNode();
            node.Text = rows.TypeNameCaption;
            // Label example: caption "Items" with three rows and child rows allowed gives "Items
            // (3) +"; a single-row collection gives "Items (single)".
            if (!rows.AllowMultiRows)
            {
                node.Text += " (single)";
            }
            else
            {
                node.Text = node.Text + " (" + rows.Count.ToString() + ")";
            }
            if (rows.AllowChildRows) node.Text += " +";
            node.Tag = rows;
            // Index 0 is the image keyed "folder.png" in imageList1; row nodes use index 1,
            // "row.png".
            node.ImageIndex = 0;
            node.SelectedImageIndex = 0;
            node.StateImageIndex = 0;
            nodes.Add(node);
            foreach (IRow row in rows)
            {
                LoadRow(row, node.Nodes);
            }
        }

        private void LoadRow(IRow row, TreeNodeCollection nodes)
        {
            TreeNode node = new TreeNode(row.Summary);
            FillRow(row, node);
            // With a null collection the node is built but never attached, and the row's own
            // pieces are not loaded.
            if (nodes != null)
            {
                nodes.Add(node);
                // Nested pieces are loaded only after the row node is attached, so they hang
                // beneath it.
                LoadPieces(row as IPieceCollection, node.Nodes);
            }
            this.treeViewContent.Refresh();
        }

        /// <summary>
        /// Shared by loading and rowsCtl_OnAfterEdit, so an edited row's text is rebuilt from its
        /// current Summary.
        /// </summary>
        private void FillRow(IRow row, TreeNode node)
        {
            node.Text = row.Summary;
            node.Tag = row;
            node.ImageIndex = 1;
            node.SelectedImageIndex = 1;
            node.StateImageIndex = 1;
        }

        #endregion


        #region .

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        #endregion

        private void treeViewContent_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (onRefresh) return;
            CurrentRowsNode = e.Node;
            IRowCollection rows = null;
            RowCollectionControl ctl = null;
            IRow row = null;
            var node = e.Node;
            if (node.Tag is IRowCollection) rows = node.Tag as IRowCollection;
            if (node.Tag is IRow) row = node.Tag as IRow;
            if (rows != null)
            {
                // If the right panel already shows this collection, it is not rebuilt.
                if (panelRight.Controls.Count == 1 && panelRight.Controls[0] is RowCollectionControl)
                {
                    ctl = (RowCollectionControl)panelRight.Controls[0];
                    if (ctl.RowCollection.Equals(rows))
                        return;
                }
            }

            if (row != null)
            {
                // A row already selected in the control is not passed back to it; this covers
                // rowsCtl_OnAfterSelection, which sets SelectedNode and so raises this handler
                // again.
                if (panelRight.Controls.Count == 1 && panelRight.Controls[0] is RowCollectionControl)
                {
                    ctl = panelRight.Controls[0] as RowCollectionControl;
                    if (ctl.SelectedRow != null && ctl.SelectedRow.Equals(row))
                        return;
                }
            }

            if (e.Node.Tag is IRowCollection)
            {
                ctl = loadRowsControl(rows);
            }
            else if (e.Node.Tag is IRow)
            {
                // ctl is reused only when it was picked up above and already shows the row's
                // parent collection; otherwise a new control is built for that parent.
                if (ctl == null || !(ctl.RowCollection.Equals(row.Parent)))
                {
                    ctl = loadRowsControl(row.Parent);
                }
                if (ctl != null)
                {
                    ctl.ChangeRow(row);
                }
            }
        }

        private RowCollectionControl loadRowsControl(IRowCollection rows)
        {
            // The controls are copied to a list, removed, and only then disposed, so the Controls
            // collection is not changed while it is being enumerated.
            var oldControls = new List<Control>();
            foreach (Control old in panelRight.Controls) oldControls.Add(old);
            panelRight.Controls.Clear();
            foreach (Control old in oldControls) old.Dispose();
            RowCollectionControl ctl = new RowCollectionControl();
            ctl.Init(this.GUIManager, rows, false);
            ctl.Name = rows.TypeName;
            ctl.Dock = DockStyle.Fill;
            // These four handlers keep the tree in step with changes made inside the control.
            ctl.OnAfterAdd += new RowEventHandler(rowsCtl_OnAfterAdd);
            ctl.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowsCtl_OnAfterDelete);
            ctl.OnAfterEdit += new RowEventHandler(rowsCtl_OnAfterEdit);
            ctl.OnAfterSelection += new RowEventHandler(rowsCtl_OnAfterSelection);
            ctl.ShowEditPanel = false;
            ctl.ExternalRowEditor = false;
            panelRight.Controls.Add(ctl);
            return ctl;
        }
        private void rowsCtl_OnAfterSelection(Object sender, RowEventArgument e)
        {
            if (e == null || e.Row == null) return;
            TreeNode node = findNode(e.Row.ID);
            if (node != null)
            {
                treeViewContent.SelectedNode = node;
            }
        }

        private void rowsCtl_OnAfterDelete(Object sender, RowCollectionRowInfoEventArgument e)
        {
            if (e == null || e.RowInfo == null) return;
            TreeNode node = findNode(e.RowInfo.ID);
            if (node != null)
            {
                node.Remove();
            }
        }

        private void rowsCtl_OnAfterEdit(Object sender, RowEventArgument args)
        {
            if (args == null || args.Row == null) return;
            TreeNode node = findNode(args.Row.ID);
            if (node != null)
            {
                FillRow(args.Row, node);
            }
        }

        /// <summary>
        /// A new row goes beside the current node when that node is a row, and otherwise under the
        /// current node.
        /// </summary>
        private void rowsCtl_OnAfterAdd(Object sender, RowEventArgument args)
        {
            TreeNodeCollection nodes = null;
            if (CurrentRowsNode.Tag is IRow)
            {
                nodes = CurrentRowsNode.Parent.Nodes;
            }
            else if (CurrentRowsNode.Tag is IPieceCollection)
            {
                nodes = CurrentRowsNode.Nodes;
            }
            if (nodes == null)
            {
                nodes = CurrentRowsNode.Nodes;
            }
            LoadRow(args.Row, nodes);
        }

        /// <summary>
        /// Returns null for a null or empty ID. The start node falls back from CurrentRowsNode to
        /// the selected node and then to the first root. The search covers that node's children and
        /// then its parent's children, without recursion. Example: with row node R under collection
        /// node C, R's children are collection nodes and are skipped, so the match is found among
        /// C's rows.
        /// </summary>
        private TreeNode findNode(Guid? id)
        {
            TreeNode node = null;
            if (!id.HasValue || id.Equals(Guid.Empty)) return node;
            if (this.CurrentRowsNode == null)
            {
                if (treeViewContent.SelectedNode != null)
                {
                    CurrentRowsNode = treeViewContent.SelectedNode;
                }
            }
            if (this.CurrentRowsNode == null)
            {
                if (treeViewContent.Nodes.Count > 0)
                {
                    CurrentRowsNode = treeViewContent.Nodes[0];
                }
            }
            if (this.CurrentRowsNode == null) return node;
            node = findNode(CurrentRowsNode, id, false);
            if (node == null && CurrentRowsNode.Parent != null)
            {
                node = findNode(CurrentRowsNode.Parent, id, false);
            }
            return node;
        }

        /// <summary>
        /// Only nodes tagged with IRow are compared or descended into; nodes tagged with a
        /// collection are skipped. Both callers pass false for recurcive.
        /// </summary>
        private TreeNode findNode(TreeNode parentNode, Guid? id, bool recurcive)
        {
            if (parentNode == null || !id.HasValue) return null;
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (node.Tag is IRow)
                {
                    // Wrapped as a nullable so Equals compares it by value with the nullable id.
                    Guid? nid = new Guid?((node.Tag as IRow).ID);
                    if (nid.Equals(id))
                    {
                        return node;
                    }
                    if (recurcive)
                    {
                        TreeNode nodeRez = findNode(node, id, recurcive);
                        if (nodeRez != null)
                        {
                            return nodeRez;
                        }
                    }
                }
            }
            return null;
        }
    }
}
