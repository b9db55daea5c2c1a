#define DEBUG

namespace BELLERIA.GUI.Win
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Common;
    using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
    using MessageBox = System.Windows.Forms.MessageBox;

    public partial class TreeCollectionControlBase : RowCollectionControlBase, IRowCollectionControl
    {
        /// <summary>
        /// Row last handed to add, double-click or drag editing; when the root is selected, the
        /// selection handlers pass it to the external cancel events and then reset it to null.
        /// </summary>
        private IRow last_known_row = null;
        /// <summary>
        /// Set to true while LoadData and buttonRefresh_Click rebuild nodes, and reset once they
        /// finish.
        /// </summary>
        private bool onRefresh = false;

        /// <summary>
        /// Access rights for this collection's type name, taken from the document control's
        /// AllowedCollections; it stays null without a document control or a matching entry, and
        /// AlignButtons then relies on readOnly_ and the selection alone.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Decided once on first load from the template row; when set, LoadNodes sorts every
        /// collection it shows by sequence_field_name.
        /// </summary>
        protected bool has_sequence_field = false;
        protected string sequence_field_name = string.Empty;
        /// <summary>
        /// Ensures the template row is inspected only on the first LoadData of this instance, not
        /// again on refresh or collection change.
        /// </summary>
        protected bool first_load = true;

        /// <summary>
        /// Text of the placeholder child put under every row node so that the expand glyph shows
        /// before children are loaded; the code treats a node as not yet loaded when its only child
        /// has this text.
        /// </summary>
        private const string DUMMY_NAME = "dummy";

        /// <summary>
        /// Cursor saved before a wait cursor is shown; restored in finally blocks, or in
        /// AfterExpand for the expand path.
        /// </summary>
        private Cursor oldCursor = Cursors.Default;

        /// <summary>
        /// True once the manager's store holds a copied row under COPYPASTEBUFFER_KEY; it only
        /// drives whether Paste is enabled, because buttonPaste_Click reads the store itself.
        /// </summary>
        private bool bufferCopyPaste = false;
        private static string COPYPASTEBUFFER_KEY = "RowCopy";

        /// <summary>
        /// Creates a new instance
        /// </summary>
        public TreeCollectionControlBase() : this(null) { }
        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <param name="guiObjectManager">The GUIObject manager</param>
        public TreeCollectionControlBase(IGUIObjectManager guiObjectManager)
            : base(guiObjectManager)
        {
            // Builds the tree, both panels and the button bar and wires their events to the
            // handlers below.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes this instance
        /// </summary>
        /// <param name="guiManager">The GUI manager</param>
        /// <param name="rowCollection">Row collection to be shown</param>
        /// <param name="documentControl">Document Controller</param>
        /// <param name="readOnly">Indicates to only show the data and to hide control buttons</param>
        /// <param name="immediatelySave">Indicates to save the data immediatelly after eadit or create</param>
        public override void Init(IGUIManager guiManager, IRowCollection rowCollection, IDocumentControl documentControl, bool readOnly, bool immediatelySave)
        {
            // The button bar gets the same GUI manager. The values are stored in fields because
            // SyncInit takes no arguments and may call itself again on the UI thread.
            this.commonButtons1.GUIManager = guiManager;
            this.guiManager_ = guiManager;
            this.rowCollection_ = rowCollection;
            this.documentControl_ = documentControl;
            this.readOnly_ = readOnly;
            this.immediatelySave_ = immediatelySave;
            this.SyncInit();
            // If the manager's store already holds an IRow under the copy key, Paste can be
            // offered at once, before any copy in this control.
            object bufferObj = manager_.CustomObject(COPYPASTEBUFFER_KEY);
            if (bufferObj != null && bufferObj is IRow) this.bufferCopyPaste = true;
            bufferObj = null;
        }
        /// <summary>
        /// Initializes this instance
        /// </summary>
        /// <param name="guiManager">The GUI manager</param>
        /// <param name="rowCollection">Rows to be shown</param>
        /// <param name="readOnly">Indicates to only show the data and to hind controll buttons</param>
        /// <param name="immediatelySave">Indicates to save the data immediatelly after edit or create</param>
        public override void Init(IGUIManager guiManager, IRowCollection rowCollection, bool readOnly, bool immediatelySave)
        {
            // Without a document control, currentAllows stays null, so the buttons depend only on
            // readOnly_ and the selection.
            this.Init(guiManager, rowCollection, null, readOnly, immediatelySave);
        }

        private delegate void SyncThreadHandler();
        /// <summary>
        /// When called off the UI thread, Invoke synchronously runs this same method on the thread
        /// that owns the control, so base init and tree building always touch controls from their
        /// owning thread.
        /// </summary>
        protected void SyncInit()
        {
            if (this.InvokeRequired)
            {
                SyncThreadHandler syncHandler = new SyncThreadHandler(this.SyncInit);
                this.Invoke(syncHandler, new object[] { });
            }
            else
            {
                // Base initialization gets the values stored by Init before rights are checked and
                // nodes are built.
                base.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);
                // Must come before LoadData: it may switch readOnly_ on, and LoadData hides the
                // whole control when reading is not allowed.
                this.checkAllows();
                // Optional setting: only a stored true moves the button bar to the top; a missing
                // value leaves it at the bottom, and a non-bool value makes the cast throw.
                object o = manager_.CustomObject("RowCollectionButtonsUp");
                if (o != null)
                {
                    if ((bool)o)
                    {
                        this.panelButtons.Dock = DockStyle.Top;
                    }
                }
                this.LoadData();
            }
        }


        /// <summary>
        /// Resolves the rights once and caches them, then reports whether any are known. Example:
        /// readOnly_ false and AllowEdit false turns readOnly_ to true, while a control that is
        /// already read-only stays read-only whatever the rights say. Once cached, a later
        /// collection change does not look them up again.
        /// </summary>
        private bool checkAllows()
        {
            if (this.currentAllows == null)
            {
                if (this.documentControl_ != null && this.documentControl_.AllowedCollections != null)
                {
                    if (this.documentControl_.AllowedCollections.ContainsKey(this.rowCollection_.TypeName))
                    {
                        this.currentAllows = this.documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (!this.readOnly_)
                            this.readOnly_ = !this.currentAllows.AllowEdit;
                    }
                }
            }
            if (this.currentAllows != null) return true;
            return false;
        }
        /// <summary>
        /// Sets enabled and visible state for every button. With rights, a selected row whose type
        /// matches the rights' TypeName gets buttons that follow each right and readOnly_; any
        /// other selection, such as the root passing "", can only Add. Without rights, read-only
        /// allows only View, an empty type name allows Add and (with a buffer) Paste, and a named
        /// type enables everything except View.
        /// </summary>
        private void AlignButtons(string SelectedTypeName)
        {

            // Retries the lookup on each call while the rights are still unknown, since
            // checkAllows only caches a hit.
            if (this.documentControl_ != null && this.currentAllows == null)
            {
                this.checkAllows();
            }


            if (this.currentAllows != null)
            {
                if (this.currentAllows.TypeName == SelectedTypeName)
                {
                    this.commonButtons1.AddEnabled = this.currentAllows.AllowAdd && !this.readOnly_;
                    this.commonButtons1.AddVisible = this.currentAllows.AllowAdd && !this.readOnly_;

                    this.commonButtons1.DeleteEnabled = this.currentAllows.AllowDelete && !this.readOnly_;
                    this.commonButtons1.DeleteVisible = this.currentAllows.AllowDelete && !this.readOnly_;

                    this.commonButtons1.EditEnabled = this.currentAllows.AllowEdit && !this.readOnly_;
                    this.commonButtons1.EditVisible = this.currentAllows.AllowEdit && !this.readOnly_;

                    // View needs both the read right and a writable control. Example: AllowRead
                    // true and readOnly_ true hides View.
                    this.commonButtons1.ViewEnabled = this.currentAllows.AllowRead && !this.readOnly_;
                    this.commonButtons1.ViewVisible = this.currentAllows.AllowRead && !this.readOnly_;

                    this.commonButtons1.CopyEnabled = this.currentAllows.AllowEdit && !this.readOnly_;
                    // Paste additionally needs something in the copy buffer. Copy and Paste
                    // visibility is never changed here and keeps the designer setting.
                    this.commonButtons1.PasteEnabled = this.currentAllows.AllowEdit && this.bufferCopyPaste && !this.readOnly_;
                }
                else
                {
                    // For a non-matching selection only Add stays clickable; the other buttons
                    // stay visible as far as the rights allow, but disabled.
                    this.commonButtons1.AddEnabled = this.currentAllows.AllowAdd && !this.readOnly_;
                    this.commonButtons1.AddVisible = this.currentAllows.AllowAdd && !this.readOnly_;

                    this.commonButtons1.DeleteEnabled = false;
                    this.commonButtons1.DeleteVisible = this.currentAllows.AllowDelete && !this.readOnly_;

                    this.commonButtons1.EditEnabled = false;
                    this.commonButtons1.EditVisible = this.currentAllows.AllowEdit && !this.readOnly_;

                    this.commonButtons1.ViewEnabled = false;
                    this.commonButtons1.ViewVisible = this.currentAllows.AllowRead && !this.readOnly_;

                    this.commonButtons1.CopyEnabled = false;
                    this.commonButtons1.PasteEnabled = false;
                }
            }
            else
            {
                // No rights and read-only: only View is offered, whatever is selected.
                if (this.readOnly_)
                {
                    this.commonButtons1.AddEnabled = false;
                    this.commonButtons1.AddVisible = false;

                    this.commonButtons1.DeleteEnabled = false;
                    this.commonButtons1.DeleteVisible = false;

                    this.commonButtons1.EditEnabled = false;
                    this.commonButtons1.EditVisible = false;

                    this.commonButtons1.ViewEnabled = true;
                    this.commonButtons1.ViewVisible = true;

                    this.commonButtons1.CopyEnabled = false;
                    this.commonButtons1.PasteEnabled = false;
                }
                else if (string.IsNullOrWhiteSpace(SelectedTypeName))
                {
                    this.commonButtons1.AddEnabled = true;
                    this.commonButtons1.AddVisible = true;

                    this.commonButtons1.DeleteEnabled = false;
                    this.commonButtons1.DeleteVisible = true;

                    this.commonButtons1.EditEnabled = false;
                    this.commonButtons1.EditVisible = true;

                    this.commonButtons1.ViewEnabled = false;
                    this.commonButtons1.ViewVisible = false;

                    this.commonButtons1.CopyEnabled = false;
                    this.commonButtons1.PasteEnabled = this.bufferCopyPaste;
                }
                else
                {
                    this.commonButtons1.AddEnabled = true;
                    this.commonButtons1.AddVisible = true;

                    this.commonButtons1.DeleteEnabled = true;
                    this.commonButtons1.DeleteVisible = true;

                    this.commonButtons1.EditEnabled = true;
                    this.commonButtons1.EditVisible = true;

                    this.commonButtons1.ViewEnabled = false;
                    this.commonButtons1.ViewVisible = false;

                    this.commonButtons1.CopyEnabled = true;
                    this.commonButtons1.PasteEnabled = this.bufferCopyPaste;
                }
            }
        }
        /// <summary>
        /// Rebuilds the tree from rowCollection_. If reading is forbidden, it hides both panels and
        /// clears initialized_, which makes ChangeRowCollection ignore later calls.
        /// </summary>
        private void LoadData()
        {
            try
            {
                if (currentAllows != null)
                {
                    if (!currentAllows.AllowRead)
                    {
                        this.panelButtons.Visible = false;
                        this.panelTree.Visible = false;
                        initialized_ = false;
                        return;
                    }
                }

                // When the template row has both spellings, the lowercase "sequence" is the one
                // chosen.
                if (this.first_load)
                {
                    this.first_load = false;
                    IRow row_inst = rowCollection_.TemplateRow;

                    if (row_inst.FieldKeys.Contains("sequence"))
                    {
                        this.has_sequence_field = true;
                        this.sequence_field_name = "sequence";
                    }
                    else if (row_inst.FieldKeys.Contains("Sequence"))
                    {
                        this.has_sequence_field = true;
                        this.sequence_field_name = "Sequence";
                    }
                }

                // The root node has no Tag; handlers use that null tag to spot the root, as
                // SelectedRow returns null and Add and Paste target rowCollection_. Top-level rows
                // are loaded here, and deeper levels are loaded on expand.
                this.onRefresh = true;
                this.treeViewCollection.Nodes.Clear();
                TreeNode rootNode = new TreeNode(rowCollection_.TypeNameCaption);
                this.treeViewCollection.Nodes.Add(rootNode);

                LoadNodes(this.rowCollection_, rootNode.Nodes);
                // After a rebuild no row is selected, so the buttons are set up as for the root.
                this.AlignButtons("");
            }
            finally
            {
                // Runs even if loading throws, so the flag never stays set.
                this.onRefresh = false;
            }
        }
        /// <summary>
        /// Removes a lone placeholder, sets sorting, then appends one node per row in enumeration
        /// order. Existing real children are not cleared, so callers clear the node first or rely
        /// on the placeholder being its only child.
        /// </summary>
        private void LoadNodes(IRowCollection rows, TreeNodeCollection nodes)
        {
            if (nodes.Count == 1)
            {
                if (nodes[0].Text == DUMMY_NAME)
                {
                    nodes[0].Remove();
                }
            }


            if (has_sequence_field)
            {
                // Sort is set on the collection before it is enumerated, so rows arrive ordered by
                // the sequence field.
                rows.Sort = sequence_field_name;
            }

            foreach (IRow row in rows)
            {
                this.AddNode(nodes, row);
            }
        }
        /// <summary>
        /// Removes a lone placeholder first, so that a row added under a node that was never
        /// expanded does not sit beside it. The new node gets its own placeholder and therefore
        /// always looks expandable; expanding a row that has no children clears it and leaves the
        /// node empty.
        /// </summary>
        private TreeNode AddNode(TreeNodeCollection nodes, IRow row)
        {
            if (nodes.Count == 1)
            {
                if (nodes[0].Text == DUMMY_NAME)
                {
                    nodes[0].Remove();
                }
            }


            TreeNode rightNode = new TreeNode();
            rightNode.Text = row.Summary;
            rightNode.Tag = row;

            TreeNode dummyNode = new TreeNode(DUMMY_NAME);
            rightNode.Nodes.Add(dummyNode);

            nodes.Add(rightNode);
            // The node is returned so that callers can select it.
            rightNode.Collapse();
            return rightNode;
        }

        /// <summary>
        /// Row tagged on the selected node; null for no selection, the root or placeholder nodes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override IRow SelectedRow
        {
            get
            {
                if (this.treeViewCollection.SelectedNode == null) return null;
                if (this.treeViewCollection.SelectedNode.Tag == null) return null;

                if (this.treeViewCollection.SelectedNode.Tag is IRow) return (IRow)this.treeViewCollection.SelectedNode.Tag;

                return null;
            }
        }

        /// <summary>
        /// Counterpart of SelectedRow for a node whose tag is a whole collection; null for rows,
        /// the root and no selection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IRowCollection SelectedRowCollection
        {
            get
            {
                if (this.treeViewCollection.SelectedNode == null) return null;
                if (this.treeViewCollection.SelectedNode.Tag == null) return null;

                if (this.treeViewCollection.SelectedNode.Tag is IRowCollection) return (IRowCollection)this.treeViewCollection.SelectedNode.Tag;

                return null;
            }
        }

        /// <summary>
        /// Picks the collection that gets the new row: with no selection, the top-level collection;
        /// with the root, rowCollection_; with a row, that row's piece keyed by
        /// rowCollection_.TypeName, so the new row becomes its child. NewRow creates the row inside
        /// that collection, so every cancel path removes it again through Parent.Remove.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = this.treeViewCollection.SelectedNode;
            IRow newRow = null;
            if (selectedNode == null)
                newRow = this.rowCollection_.NewRow();
            else
            {
                IRow sel_row = (IRow)selectedNode.Tag;
                IRowCollection sel_coll = null;
                if (sel_row == null)
                {
                    sel_coll = this.rowCollection_;
                }
                else
                {
                    sel_coll = (sel_row as IPieceCollection).PieceByKey(rowCollection_.TypeName);
                }
                if (sel_coll == null) return;
                newRow = sel_coll.NewRow();
            }
            if (newRow == null) return;
            // Remembered so that a later root selection can send the external cancel events for
            // this row.
            this.last_known_row = newRow;

            RowCancelEventArgument rowAddEvent = new RowCancelEventArgument(newRow, false);
            this.Rise_OnBeforeAdd(rowAddEvent);
            if (rowAddEvent.Cancel)
            {
                this.Rise_OnCancelAdd(new RowEventArgument(newRow));
                newRow.Parent.Remove(newRow);
                return;
            }

            // With an external editor the node is not added here; FinishAdd places it once the
            // editor reports its result.
            if (externalRowEditor_)
            {
                Rise_OnExternalStartAdd(this, new RowEventArgument(newRow));
            }
            else
            {
                // The overload that takes the document control is used whenever one was supplied
                // to Init.
                IRowForm rowForm = documentControl_ == null ? guiManager_.RowForm(newRow, false, rowFormCaption_) : guiManager_.RowForm(newRow, documentControl_, false, rowFormCaption_);

                if (rowForm.ShowDialogForm() == DialogResult.OK)
                {
                    this.Rise_OnAfterAdd(new RowEventArgument(newRow));
                    // Under an unexpanded selected node, AddNode drops the placeholder; with no
                    // selection the row goes under the single root node.
                    if (selectedNode != null)
                        this.AddNode(selectedNode.Nodes, newRow);
                    else if (this.treeViewCollection.Nodes.Count == 1)
                        this.AddNode(this.treeViewCollection.Nodes[0].Nodes, newRow);
                }
                else
                {
                    this.Rise_OnCancelAdd(new RowEventArgument(newRow));
                    newRow.Parent.Remove(newRow);
                    return;
                }
            }

            return;
        }
        /// <summary>
        /// Deletion is cancelable through BeforeDelete and then confirmed with the row's summary.
        /// The node is removed only when Delete returns true.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = this.treeViewCollection.SelectedNode;
            if (selectedNode == null) return;

            // AlignButtons disables Delete when the root is selected, so Tag is expected to hold a
            // row here.
            IRow sel_row = (IRow)selectedNode.Tag;
            RowCancelEventArgument rowDeleteEvent = new RowCancelEventArgument(sel_row, false);
            this.Rise_OnBeforeDelete(rowDeleteEvent);
            if (rowDeleteEvent.Cancel)
            {
                this.Rise_OnCancelDelete(new RowEventArgument(sel_row));
                return;
            }

            if (MessageBox.Show(string.Format(BELLERIA.Resources.FD.GUI.Win.TreeCollectionControl.Resource.MESSAGE_DELETE, sel_row.Summary), BELLERIA.Resources.FD.GUI.Win.TreeCollectionControl.Resource.CAPTION_DELETE,
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Row info and the parent collection are captured before Delete, because the
                // after-delete event reports them once the row is gone.
                IRowInfo row_info = new BLL.RowInfo(sel_row.ID, sel_row.TypeName, sel_row.Summary, sel_row.DocumentID, sel_row.Document.TypeName, sel_row.Document.Summary);
                IRowCollection parent_coll = sel_row.Parent;
                if (sel_row.Delete())
                {
                    selectedNode.Remove();
                    this.Rise_OnAfterDelete(new RowCollectionRowInfoEventArgument(parent_coll, row_info));
                }
            }
        }
        /// <summary>
        /// Always opens the row read-only, whatever readOnly_ is.
        /// </summary>
        private void buttonView_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = this.treeViewCollection.SelectedNode;
            if (selectedNode == null) return;

            IRow viewRow = (IRow)selectedNode.Tag;

            this.EditRow(selectedNode, viewRow, true);

        }
        /// <summary>
        /// Shows a splash at the mouse position while the form is built, closes it before the
        /// dialog, and closes it again in finally so that every return path ends with it closed. A
        /// cancel from BeforeEdit returns without raising the cancel-edit event. On OK the node
        /// text is refreshed from the edited row's Summary.
        /// </summary>
        private void EditRow(TreeNode select_node, IRow editrow, bool edit_readonly)
        {
            {
                try
                {
                    SplashForm.ShowSplashScreen(Cursor.Position.X, Cursor.Position.Y);

                    if (editrow == null) return;

                    RowCancelEventArgument rowCancelEvent = new RowCancelEventArgument(editrow, false);
                    this.Rise_OnBeforeEdit(rowCancelEvent);
                    if (rowCancelEvent.Cancel) return;

                    // Cleared so that a later root selection does not send external cancel events
                    // for a row that is being edited.
                    last_known_row = null;

                    if (externalRowEditor_)
                    {
                        SplashForm.CloseSplashScreen();
                        Rise_OnExternalStartEdit(this, new RowEventArgument(editrow));
                    }
                    else
                    {
                        IRowForm rowForm = documentControl_ == null ? guiManager_.RowForm(editrow, edit_readonly, rowFormCaption_) : guiManager_.RowForm(editrow, documentControl_, edit_readonly, rowFormCaption_);
                        SplashForm.CloseSplashScreen();

                        if (rowForm.ShowDialogForm() == DialogResult.OK)
                        {
                            Rise_OnAfterEdit(new RowEventArgument(editrow));
                            select_node.Text = editrow.Summary;
                        }
                        else
                        {
                            Rise_OnCancelEdit(new RowEventArgument(editrow));
                            return;
                        }
                    }
                }
                finally
                {
                    SplashForm.CloseSplashScreen();
                }
            }
        }

        /// <summary>
        /// In a read-only control the same form opens read-only, though AlignButtons normally
        /// disables Edit in that case.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = this.treeViewCollection.SelectedNode;
            if (selectedNode == null) return;


            IRow editRow = (IRow)selectedNode.Tag;

            this.EditRow(selectedNode, editRow, this.readOnly_);
        }
        /// <summary>
        /// Does nothing until the control is initialized or when the same collection is passed
        /// again. onload_ stays set while the base swaps collections and LoadData rebuilds, so
        /// selection changes from clearing the tree raise no events.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            if (!initialized_) return;
            onload_ = true;
            if (initialized_ && rowCollection.Equals(rowCollection_))
            {
                onload_ = false;
                return;
            }

            base.ChangeRowCollection(rowCollection);

            this.LoadData();

            onload_ = false;
        }
        /// <summary>
        /// Acts only when both double-click editing and the external editor are on. For a row it
        /// aligns buttons, raises the selection event and the external cancel events for that row,
        /// remembers it, and calls EditRow read-only; with the external editor set, EditRow raises
        /// the external start-edit event.
        /// </summary>
        private void treeViewCollection_DoubleClick(object sender, EventArgs e)
        {
            if (onload_) return;
            // The wait cursor is set before the mode check, and the finally block inside the check
            // restores it.
            oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (editOnDoubleClick_ && externalRowEditor_) // if edit on double click allows
            {
                try
                {
                    TreeNode selectedNode = this.treeViewCollection.SelectedNode;
                    if (selectedNode == null) return;

                    if (selectedNode.Tag == null)
                    {
                        this.AlignButtons("");
                        this.Rise_OnAfterSelection(new RowEventArgument(null));

                        if (this.externalRowEditor_ && !editOnDoubleClick_) //this is a bridge to set rows programatically
                        {
                            this.Rise_OnExternalCancelAdd(this, new RowEventArgument(last_known_row));
                            this.Rise_OnExternalCancelEdit(this, new RowEventArgument(last_known_row));
                        }
                        last_known_row = null;
                    }
                    else
                    {
                        if (selectedNode.Tag is IRow)
                        {
                            this.AlignButtons((selectedNode.Tag as IRow).TypeName);
                            IRow selectedtag = (IRow)selectedNode.Tag;

                            if (selectedtag != null)
                            {
                                this.Rise_OnAfterSelection(new RowEventArgument(selectedtag));
                                if (this.externalRowEditor_ && editOnDoubleClick_) //this is a bridge to set rows programatically
                                {
                                    this.Rise_OnExternalCancelAdd(this, new RowEventArgument(selectedtag));
                                    this.Rise_OnExternalCancelEdit(this, new RowEventArgument(selectedtag));
                                    last_known_row = selectedtag;
                                    this.EditRow(selectedNode, selectedtag, true);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    Cursor.Current = oldCursor;
                }
            }
        }
        /// <summary>
        /// Central selection handler. The root aligns buttons for "", raises a null selection and,
        /// when the external editor is on without double-click editing, raises external cancel
        /// events that carry last_known_row, which may be null. A row aligns buttons by its type
        /// name, raises its selection and, in the same mode, raises the cancel events for it and
        /// becomes last_known_row.
        /// </summary>
        private void treeViewCollection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (onload_) return;
            oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                TreeNode selectedNode = e.Node;
                if (selectedNode == null) return;

                if (selectedNode.Tag == null)
                {
                    this.AlignButtons("");
                    this.Rise_OnAfterSelection(new RowEventArgument(null));
                    if (this.externalRowEditor_ && !editOnDoubleClick_) //this is a bridge to set rows programatically
                    {
                        this.Rise_OnExternalCancelAdd(this, new RowEventArgument(last_known_row));
                        this.Rise_OnExternalCancelEdit(this, new RowEventArgument(last_known_row));
                    }
                    last_known_row = null;
                }
                else
                {
                    if (selectedNode.Tag is IRow)
                    {
                        this.AlignButtons((selectedNode.Tag as IRow).TypeName);
                        IRow selectedtag = (IRow)selectedNode.Tag;

                        if (selectedtag != null)
                        {
                            this.Rise_OnAfterSelection(new RowEventArgument(selectedtag));
                            if (this.externalRowEditor_ && !editOnDoubleClick_) //this is a bridge to set rows programatically
                            {
                                this.Rise_OnExternalCancelAdd(this, new RowEventArgument(selectedtag));
                                this.Rise_OnExternalCancelEdit(this, new RowEventArgument(selectedtag));
                                last_known_row = selectedtag;
                            }
                        }
                    }

                }
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Only nodes that are already loaded can be found, since placeholders are not expanded by
        /// the search. Setting SelectedNode directly triggers AfterSelect, so selection events and
        /// button alignment follow.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            TreeNode searched_node = SearchNodeByTag(this.treeViewCollection.Nodes, row);

            if (searched_node != null) this.treeViewCollection.SelectedNode = searched_node;

        }

        /// <summary>
        /// Raises onload_ around the assignment so that AfterSelect returns at once: no events and
        /// no button realignment.
        /// </summary>
        private void SafeSelectnode(TreeNode node)
        {
            this.onload_ = true;
            this.treeViewCollection.SelectedNode = node;
            this.onload_ = false;
        }

        /// <summary>
        /// Depth-first search in node order that compares tag_object.Equals with each non-null Tag
        /// and returns the first match, or null. tag_object must not be null once a tagged node is
        /// reached.
        /// </summary>
        private TreeNode SearchNodeByTag(TreeNodeCollection nodes, object tag_object)
        {
            TreeNode get_node = null;
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null)
                {
                    if (tag_object.Equals(node.Tag))
                    {
                        return node;
                    }
                }
                get_node = SearchNodeByTag(node.Nodes, tag_object);

                if (get_node != null) return get_node;
            }

            return get_node;
        }

        /// <summary>
        /// Completes an add made in the external editor. A non-OK result only raises the cancel
        /// event and leaves the row in place. An existing node is renamed and silently selected.
        /// Otherwise the node is placed under the node of the row's ParentTreeRow, or under the
        /// root when there is no tree parent.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            if (row == null) return;


            if (result != DialogResult.OK)
            {
                this.Rise_OnCancelAdd(new RowEventArgument(row));
                return;
            }
            else
            {
                this.Rise_OnAfterAdd(new RowEventArgument(row));
            }

            TreeNode searched_node = SearchNodeByTag(this.treeViewCollection.Nodes, row);

            if (searched_node != null)
            {
                searched_node.Text = row.Summary;
                this.SafeSelectnode(searched_node);
            }
            else
            {
                // For a parent still holding its placeholder, or with no children, the children
                // are loaded from the data, the new row included, and nothing is selected. A
                // parent with real children gets the node appended and selected.
                if (row.ParentTreeRow != null)
                {
                    searched_node = SearchNodeByTag(this.treeViewCollection.Nodes, row.ParentTreeRow);
                    if (searched_node != null)
                    {
                        if (searched_node.Nodes.Count == 1)
                        {
                            if (searched_node.Nodes[0].Text == DUMMY_NAME)
                            {
                                // The piece is chosen by the type name of the collection that the
                                // parent row belongs to.
                                this.LoadNodes((searched_node.Tag as IPieceCollection).PieceByKey(((IRow)searched_node.Tag).Parent.TypeName), searched_node.Nodes);
                            }
                            else
                            {
                                searched_node = this.AddNode(searched_node.Nodes, row);
                                this.SafeSelectnode(searched_node);
                            }
                        }
                        else if (searched_node.Nodes.Count == 0)
                        {
                            this.LoadNodes((searched_node.Tag as IPieceCollection).PieceByKey(((IRow)searched_node.Tag).Parent.TypeName), searched_node.Nodes);
                        }
                        else
                        {
                            searched_node = this.AddNode(searched_node.Nodes, row);
                            this.SafeSelectnode(searched_node);
                        }
                    }
                }
                else
                {
                    // A tree built by LoadData has exactly one top-level node, the root, so the
                    // row goes under it; otherwise it is added at the top level.
                    if (this.treeViewCollection.Nodes.Count == 1)
                        searched_node = this.AddNode(this.treeViewCollection.Nodes[0].Nodes, row);
                    else
                        searched_node = this.AddNode(this.treeViewCollection.Nodes, row);
                    this.SafeSelectnode(searched_node);
                }


            }

        }

        /// <summary>
        /// Completes an edit made in the external editor, as FinishAdd does, but it locates the
        /// parent through ParentRow. A parent with no children gets the node appended rather than a
        /// reload.
        /// </summary>
        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, DialogResult result)
        {
            if (row == null) return;

            if (result != DialogResult.OK)
            {
                this.Rise_OnCancelEdit(new RowEventArgument(row));
                return;
            }
            else
            {
                this.Rise_OnAfterEdit(new RowEventArgument(row));
            }

            TreeNode searched_node = SearchNodeByTag(this.treeViewCollection.Nodes, row);

            if (searched_node != null)
            {
                searched_node.Text = row.Summary;
                this.SafeSelectnode(searched_node);
            }
            else
            {

                if (row.ParentRow != null)
                {
                    searched_node = SearchNodeByTag(this.treeViewCollection.Nodes, row.ParentRow);
                    if (searched_node != null)
                    {
                        if (searched_node.Nodes.Count == 1)
                        {
                            if (searched_node.Nodes[0].Text == DUMMY_NAME)
                            {
                                this.LoadNodes((searched_node.Tag as IPieceCollection).PieceByKey(((IRow)searched_node.Tag).Parent.TypeName), searched_node.Nodes);
                            }
                            else
                            {
                                searched_node = this.AddNode(searched_node.Nodes, row);
                                this.SafeSelectnode(searched_node);
                            }
                        }
                        else
                        {
                            searched_node = this.AddNode(searched_node.Nodes, row);
                            this.SafeSelectnode(searched_node);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Raises the item-select event when the control gains focus: the selected collection when
        /// the tag is one, otherwise this control, both when a row is selected and when nothing is.
        /// </summary>
        private void TreeCollectionControlBase_Enter(object sender, EventArgs e)
        {
            IRowCollection rowCol = this.SelectedRowCollection;
            if (rowCol != null)
            {
                this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, rowCol));
            }
            else
            {
                IRow row = this.SelectedRow;
                if (row != null)
                {
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }
                else
                {
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
                }

            }
        }
        internal static bool DesignTimeMode { get; set; }

        /// <summary>
        /// Interface localization updates the button captions; database localization walks every
        /// node recursively to rewrite the row texts.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                this.commonButtons1.Localize(localizeParameters);
            }
            if (localizeParameters.LocalizeDataBase)
                foreach (TreeNode node in this.treeViewCollection.Nodes)
                {
                    this.localizeNode(node, localizeParameters);
                }

            return;

        }
        /// <summary>
        /// New rows keep their current text; every other row's text becomes the Summary of its
        /// version for the current culture. Children, placeholders included, are visited
        /// recursively, and placeholders are left unchanged because they carry no Tag.
        /// </summary>
        private void localizeNode(TreeNode node, LocalizeParameters localizeParameters)
        {
            if (node.Tag != null)
            {
                if (node.Tag is IRow)
                {
                    IRow row = node.Tag as IRow;
                    if (!row.IsNew)
                    {
                        node.Text = row.GetLocalized(localizeParameters.CurrentCulture.Name, true, true, false).Summary;
                    }
                }
            }

            foreach (TreeNode chilNode in node.Nodes)
            {
                localizeNode(chilNode, localizeParameters);
            }
        }
        /// <summary>
        /// Cleans the resources
        /// </summary>
        public override void CleanResources()
        {
            // Drops the row and rights references before the base cleanup, so the next checkAllows
            // looks the rights up again.
            this.last_known_row = null;
            this.currentAllows = null;

            base.CleanResources();
        }

        /// <summary>
        /// Lazy loading: it runs only when the node's sole child is the placeholder, so nodes that
        /// are already loaded or have no tag are left as they are. The early returns do not cancel
        /// the expansion, so AfterExpand still restores the cursor saved here.
        /// </summary>
        private void treeViewCollection_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (onload_) return;
            oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            TreeNode selectedNode = e.Node;
            if (selectedNode.Nodes.Count != 1) return;
            if (selectedNode.Nodes[0].Text != DUMMY_NAME) return;
            IRow selRow = (IRow)selectedNode.Tag;
            if (selRow == null) return;
            // The placeholder is cleared before loading, so a row with an empty piece ends up with
            // no children and loses its expand glyph.
            selectedNode.Nodes.Clear();
            // Children come from the row's piece keyed by the top collection's type name, the same
            // key used by Add and Refresh.
            IRowCollection pieces = (selRow as IPieceCollection).PieceByKey(this.rowCollection_.TypeName);
            if (pieces.Count > 0)
            {
                this.LoadNodes(pieces, selectedNode.Nodes);
            }
        }

        private void treeViewCollection_AfterExpand(object sender, TreeViewEventArgs e)
        {
            Cursor.Current = oldCursor;
        }

        private void treeViewCollection_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// With the root selected, it forces a reload of the whole collection and rebuilds the
        /// tree. With a row selected, it reloads only that row's piece and rebuilds the node's
        /// children. onload_ suppresses selection and expand handling meanwhile.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = this.treeViewCollection.SelectedNode;
            if (selectedNode == null) return;

            this.onRefresh = true;
            this.onload_ = true;
            // LoadData always creates exactly one top-level node, so Nodes[0] is the root.
            if (selectedNode.Equals(this.treeViewCollection.Nodes[0])) //root is selected
            {
                rowCollection_.Load(true);
                this.LoadData();
            }
            else
            {
                IRow sel_row = (IRow)selectedNode.Tag;
                selectedNode.Nodes.Clear();
                if (sel_row != null)
                {
                    IRowCollection pieces = (sel_row as IPieceCollection).PieceByKey(this.rowCollection_.TypeName);
                    if (pieces != null)
                    {
                        pieces.Load(true);
                        LoadNodes(pieces, selectedNode.Nodes);
                    }
                }
            }


            this.onRefresh = false;
            this.onload_ = false;
        }
        /// <summary>
        /// Copy is only enabled for a selected row, so SelectedRow is expected to be set.
        /// Realigning afterwards enables Paste now that the buffer holds a row.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            this.copyRow(this.SelectedRow);
            this.AlignButtons(this.SelectedRow.TypeName);
        }



        /// <summary>
        /// The row returned by GetLocalized(string.Empty) is what gets stored. In a multi-language
        /// system GetLocalized is first called on it for every language, with the results
        /// discarded, and only then is it put under the copy key and Paste marked available.
        /// </summary>
        private void copyRow(IRow copy_row)
        {
            if (copy_row == null) return;
            IRow copied_row = copy_row.GetLocalized(string.Empty);
            if (manager_.MultiLanguage_System)
            {
                foreach (string tmplang in manager_.Languages())
                { copied_row.GetLocalized(tmplang, true, true, true); }
            }
            manager_.CustomObjectAdd(copied_row, COPYPASTEBUFFER_KEY, true);
            this.bufferCopyPaste = true;
        }

        /// <summary>
        /// Only IRow objects are pasted. A root target inserts into rowCollection_, a row target
        /// into that row's own piece. In a multi-language system the system-language version is
        /// added first, and then one edit form opens per language, with the application culture and
        /// the manager language switched to that language.
        /// </summary>
        private void pasteRow(TreeNode node, object test_row)
        {
            if (test_row is IRow)
            {
                /// solo se acepta si hay referencia, y el documento no ha sido cerrado
                if (!(((IRow)test_row).Document != null && !(test_row as IFDDisposable).IsDisposed) || ((IRow)test_row).Document.DocumentStateMode == BLL.DocumentStateModeResult.disposed)
                {
                    MessageBox.Show(BELLERIA.Resources.FD.GUI.Win.RowCollectionControl.Resource.ERROR_DOCUMENT_CLOSED, BELLERIA.Resources.FD.GUI.Win.Common.FDMessageBox.Resource.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                IRowCollection insertToMe = null;
                IRow selectedRow = node.Tag as IRow;

                if (selectedRow == null)
                {
                    insertToMe = this.rowCollection_;
                }
                else
                {
                    // Inside a target row the copy goes into that row's own piece of the same
                    // TypeName, so it becomes a child of the target row.
                    insertToMe = (selectedRow as IPieceCollection).PieceByKey(selectedRow.TypeName);
                }

                if (manager_.MultiLanguage_System)
                {

                    IRow test_row_sys_lang = ((IRow)test_row).GetLocalized(manager_.LanguageSystemCode, true, true, true);

                    if (test_row_sys_lang == null) return;
                    IRow newRowSys = this.addRow(test_row_sys_lang, insertToMe, node);
                    if (newRowSys != null)
                    {
                        // Afterwards the manager goes back to the system language code and the
                        // culture to the manager language that was active before the loop.
                        string backup_lang_code = manager_.LanguageSystemCode;
                        string currentLang = manager_.Language;
                        // addRow has just appended the new node under the target node, so the
                        // search is limited to that node's children.
                        TreeNode newNodeSys = SearchNodeByTag(node.Nodes, newRowSys);
                        foreach (string lang in manager_.Languages())
                        {
                            System.Windows.Forms.Application.CurrentCulture = new System.Globalization.CultureInfo(lang);
                            manager_.LanguageChange(lang);
                            IRow newRowExtra = newRowSys.GetLocalized(manager_.Language2SystemLanguage(lang), true, true, true);
                            // Marked changed so that each language's version is treated as
                            // modified when its form is confirmed.
                            newRowExtra.IsChanged = true;
                            this.EditRow(newNodeSys, newRowExtra, false);
                        }
                        manager_.LanguageChange(backup_lang_code);
                        System.Windows.Forms.Application.CurrentCulture = new System.Globalization.CultureInfo(currentLang);
                    }
                }
                else // se puede asumir que no es multilanguage_row
                {
                    IRow test_row_no_lang = ((IRow)test_row);
                    if (test_row_no_lang == null) return;
                    IRow newRow = this.addRow(test_row_no_lang, insertToMe, node);

                }
            }
        }



        /// <summary>
        /// The buffer is read straight from the manager's store; an empty store makes Paste do
        /// nothing.
        /// </summary>
        private void buttonPaste_Click(object sender, EventArgs e)
        {

            TreeNode selectedNode = this.treeViewCollection.SelectedNode;
            if (selectedNode == null) return;

            object bufferObj = null;
            bufferObj = manager_.CustomObject(COPYPASTEBUFFER_KEY);
            if (bufferObj == null) return;
            this.pasteRow(selectedNode, bufferObj);

        }

        /// <summary>
        /// Creates a row in the given collection, or in the top-level collection when there is no
        /// node, and fills it from copy_row. It then runs the same cancelable add flow as
        /// buttonAdd_Click. Returns the new row, or null on cancel. With an external editor no node
        /// is added, and the row is still returned.
        /// </summary>
        private IRow addRow(IRow copy_row, IRowCollection collection, TreeNode select_node)
        {
            IRow new_row = null;
            if (select_node == null)
            {
                new_row = this.rowCollection_.NewRow();
                if (copy_row != null) this.copyFields(copy_row, new_row);
            }
            else
            {
                IRowCollection parent_collection = collection;
                new_row = parent_collection.NewRow();
                if (copy_row != null) this.copyFields(copy_row, new_row);
            }
            if (new_row == null) return null;

            RowCancelEventArgument rowAddEvent = new RowCancelEventArgument(new_row, false);
            this.Rise_OnBeforeAdd(rowAddEvent);
            if (rowAddEvent.Cancel)
            {
                this.Rise_OnCancelAdd(new RowEventArgument(new_row));
                new_row.Parent.Remove(new_row);
                return null;
            }


            if (externalRowEditor_)
            {
                Rise_OnExternalStartAdd(this, new RowEventArgument(new_row));
            }
            else
            {
                IRowForm rowForm = documentControl_ == null ? guiManager_.RowForm(new_row, false, rowFormCaption_) : guiManager_.RowForm(new_row, documentControl_, false, rowFormCaption_);
                if (rowForm.ShowDialogForm() == DialogResult.OK)
                {
                    this.Rise_OnAfterAdd(new RowEventArgument(new_row));
                    this.AddNode(select_node.Nodes, new_row);
                }
                else
                {
                    this.Rise_OnCancelAdd(new RowEventArgument(new_row));
                    new_row.Parent.Remove(new_row);
                    return null;
                }
            }
            return new_row;
        }

        /// <summary>
        /// Copies every field value except identity, parent links, timestamps and document ID, so
        /// the new row keeps what NewRow gave it. Fields missing from the target are skipped.
        /// </summary>
        private void copyFields(IRow row_from, IRow row_to)
        {
            foreach (IField field in row_from.Fields)
            {
                if (field.Name != "ID" && field.Name != "ParentRow" && field.Name != "ParentRowID" && field.Name != "ParentTreeRow" && field.Name != "ParentTreeRowID" && field.Name != "Created" && field.Name != "Changed" && field.Name != "DocumentID")
                {
                    IField fieldTo = row_to.FieldByName(field.Name);
                    if (fieldTo != null) field.CopyTo(fieldTo);
                }
            }
        }

        /// <summary>
        /// A drag starts only with the left button and Ctrl held; the dragged item is the TreeNode,
        /// and that is what the drop handlers read back.
        /// </summary>
        private void treeViewCollection_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left &&
                (System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0)
            {
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Sets the first effect: no drop on the source node itself, on empty space, or on one of
        /// its own descendants. If the data cannot be read as a TreeNode, the handler returns and
        /// leaves the effect untouched.
        /// </summary>
        private void treeViewCollection_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode targetNode = ((TreeView)sender).GetNodeAt(pt);
                TreeNode sourceNode = null;
                try
                {
                    sourceNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                }
                catch
                {
                    return;
                }

                if (targetNode != null) Debug.WriteLine(targetNode.Text);
                if (targetNode == sourceNode || targetNode == null || isDescendantOf(targetNode, sourceNode))
                {
                    e.Effect = DragDropEffects.None;
                }
                else e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Within the same tree this is a move. The destination is the target row's piece keyed by
        /// that row's own type name, or the top-level collection for the root. The source row is
        /// re-parented for the edit dialog, and the nodes are moved only if the user confirms. From
        /// another tree the source row is copied and pasted instead.
        /// </summary>
        private void treeViewCollection_DragDrop(object sender, DragEventArgs e)
        {
            Debug.WriteLine("RN: " + e.Data.ToString());
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode targetNode = ((TreeView)sender).GetNodeAt(pt);
                TreeNode sourceNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                if (targetNode == null || sourceNode == null) return;
                if (targetNode.TreeView.Equals(sourceNode.TreeView))
                {
                    IRowCollection dest_collection = null;
                    IRowCollection source_parent_collection = null;

                    IRow dest_row = null;
                    IRow src_row = null;
                    if (!(sourceNode.Tag is IRow)) return;
                    src_row = sourceNode.Tag as IRow;
                    source_parent_collection = src_row.Parent;
                    if (targetNode.Tag != null && targetNode.Tag is IRow)
                    {
                        dest_row = targetNode.Tag as IRow;
                        dest_collection = (dest_row as IPieceCollection).PieceByKey(dest_row.TypeName);
                    }
                    else dest_collection = this.rowCollection_;

                    // The previous tree parent and flags are saved so that cancelling the dialog
                    // can restore them exactly.
                    IRow oldtreeRow = ((src_row as Row).ParentTreeRow);
                    bool aChanged = src_row.IsChanged;
                    bool aNew = src_row.IsNew;
                    (src_row as Row).ParentTreeRow = dest_collection.ParentTreeRow;
                    src_row.IsChanged = true;
                    src_row.IsNew = true;

                    if (this.EditRowDialiog(src_row))
                    {
                        if (targetNode.Nodes.Count == 1)
                        {
                            if (targetNode.Nodes[0].Text == DUMMY_NAME)
                            {
                                targetNode.Nodes[0].Remove();
                            }
                        }
                        // Clone copies the whole subtree with the same Tag references, so the
                        // moved row's loaded children follow it; the old node is then removed.
                        targetNode.Nodes.Add((TreeNode)sourceNode.Clone());
                        sourceNode.Remove();
                        // Both the collection the row left and the one it joined are reloaded
                        // after the move.
                        if (source_parent_collection != null) source_parent_collection.Load(true, true);
                        dest_collection.Load(true, true);
                    }
                    else
                    {
                        (src_row as Row).ParentTreeRow = oldtreeRow;
                        src_row.IsChanged = aChanged;
                        src_row.IsNew = aNew;
                    }

                }
                else
                {
                    IRow src_row = null;
                    if (!(sourceNode.Tag is IRow)) return;
                    src_row = sourceNode.Tag as IRow;
                    // This copy replaces the shared paste buffer, yet pasteRow receives the
                    // dragged row itself, not the buffered one.
                    this.copyRow(src_row);
                    this.pasteRow(targetNode, src_row);
                }
            }
        }
        /// <summary>
        /// Always uses the built-in row form, even when an external editor is configured, and
        /// returns true only when the dialog ends with OK. Unlike EditRow, a cancel from BeforeEdit
        /// also raises the cancel-edit event.
        /// </summary>
        private bool EditRowDialiog(IRow row)
        {
            bool changed = false;

            last_known_row = row;
            if (row == null) return changed;

            RowCancelEventArgument rowCancelEvent = new RowCancelEventArgument(row, false);
            this.Rise_OnBeforeEdit(rowCancelEvent);
            if (rowCancelEvent.Cancel)
            {
                this.Rise_OnCancelEdit(new RowEventArgument(row));
                return changed;
            }
            IRowForm rowForm = documentControl_ == null ? guiManager_.RowForm(row, false, rowFormCaption_) : guiManager_.RowForm(row, documentControl_, false, rowFormCaption_);
            if (rowForm.ShowDialogForm() == DialogResult.OK)
            {
                this.Rise_OnAfterEdit(new RowEventArgument(row));
                changed = true;
            }
            else
            {
                this.Rise_OnCancelEdit(new RowEventArgument(row));
                return changed;
            }
            return changed;
        }

        /// <summary>
        /// Walks up from node's parent, so a node is not its own descendant. Example: with
        /// A&gt;B&gt;C, isDescendantOf(C, A) is true and isDescendantOf(A, A) is false, which is
        /// why callers also test equality.
        /// </summary>
        private static bool isDescendantOf(TreeNode node, TreeNode ancestor)
        {
            for (TreeNode p = node.Parent; p != null; p = p.Parent)
            {
                if (p == ancestor) return true;
            }
            return false;
        }

        /// <summary>
        /// Re-evaluated on every mouse move. Besides the DragEnter checks, it also refuses a drop
        /// onto the source's current parent, where the node already is, and it gives no effect when
        /// the data is missing or cannot be read as a TreeNode.
        /// </summary>
        private void treeViewCollection_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode targetNode = ((TreeView)sender).GetNodeAt(pt);
                TreeNode sourceNode = null;
                try
                {
                    sourceNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                }
                catch
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }





                if (targetNode != null) Debug.WriteLine(targetNode.Text);
                if (targetNode == sourceNode || targetNode == null)
                {
                    e.Effect = DragDropEffects.None;
                }
                else if (targetNode != null)
                {
                    if (sourceNode.Parent == targetNode || isDescendantOf(targetNode, sourceNode)) e.Effect = DragDropEffects.None;
                    else e.Effect = DragDropEffects.Move;
                }
                else e.Effect = DragDropEffects.None;
            }
            else e.Effect = DragDropEffects.None;
        }
    }
}
