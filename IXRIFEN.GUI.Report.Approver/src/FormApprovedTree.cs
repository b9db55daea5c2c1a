/*
 * Shows a report's SubReport links as a tree with checkboxes and, when OK is pressed, changes the
 * status of each checked report through StaticHelpers: ChangeStatusToApprocedForce when Approve is
 * true, otherwise ChangeStatusToDoraborkaForce. Init stores the root Document, locks it and fills
 * the tree, and each node's Tag holds its Document. The AfterCheck handler keeps the checked nodes
 * consistent along each branch, and in_check stops its own changes from running it again. Progress
 * messages arrive through mib.OnExtraInfo and go into textBoxLog1. ClearResources unlocks the
 * documents and drops the references from the OK, Cancel and FormClosed paths.
 */
namespace IXRIFEN.GUI.Report.Approver
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Text;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Windows.Forms;
    using global::IXRIFEN.Report.Helper;


    public partial class FormApprovedTree : Form
    {
        public FormApprovedTree()
        {
            this.InitializeComponent();

            // The images and icon load only at run time; in design mode the ImageList keeps its
            // 16x16 size and stays empty.
            if (!this.DesignMode)
            {
                this.Icon = global::IXRIFEN.Resources.IXRIFEN.GUI.Helper.FormStatReportControl.Resource.StatReportControl_ICON;

                // ImageSize is set before any image is added. The order of the five adds fixes
                // indexes 0 to 4, which AddReportToTree picks by StatusID.
                this.imageListApprover.ImageSize = new System.Drawing.Size(32, 32);
                this.imageListApprover.Images.Add((System.Drawing.Image)global::IXRIFEN.Resources.IXRIFEN.Resource.CHERNOVIK.ToBitmap());
                this.imageListApprover.Images.Add((System.Drawing.Image)global::IXRIFEN.Resources.IXRIFEN.Resource.Utverzhdenie.ToBitmap());
                this.imageListApprover.Images.Add((System.Drawing.Image)global::IXRIFEN.Resources.IXRIFEN.Resource.Dorabotka.ToBitmap());
                this.imageListApprover.Images.Add((System.Drawing.Image)global::IXRIFEN.Resources.IXRIFEN.Resource.Utverzhdyon.ToBitmap());
                this.imageListApprover.Images.Add((System.Drawing.Image)global::IXRIFEN.Resources.IXRIFEN.Resource.Otkaz.ToBitmap());

                this.treeViewReports.ImageList = this.imageListApprover;

            }

        }

        /// <summary>
        /// Becomes true as soon as any node is added, so false after Init means the root had no
        /// SubReport links.
        /// </summary>
        public bool HasReports { get; set; } = false;
        public bool NeedClose { get; set; } = false;
        public bool ErrorWas { get; set; } = false;
        public bool ChangeWas { get; set; } = false;
        /// <summary>
        /// Only read when OK is pressed, so it must be set before then.
        /// </summary>
        public bool Approve { get; set; } = false;

        /// <summary>
        /// A new instance is created on each OK press, and ClearResources drops it.
        /// </summary>
        private IXRIFEN.Report.Helper.IXRIFENInformerBase mib = null;

        private BELLERIA.BLL.Objects.RALDEVIK.Document Report = null;

        private bool in_check = false;

        /// <summary>
        /// This builds the tree from the report's links of type SubReport, recursing through each
        /// linked report's own links. Every report shown is locked with this form as owner, and
        /// ClearResources releases those locks.
        /// </summary>
        public void Init(BELLERIA.BLL.Objects.RALDEVIK.Document report)
        {
            // построение дерева связанных отчетов на основе объекта Document

            this.Report = report;

            this.Report.ReadOnly = false;

            ((BELLERIA.IFDDisposable)this.Report).Lock(this, false);

            // The root itself gets no node; only its direct SubReport links become top-level
            // nodes, and other link types are skipped.
            foreach (BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED link in report.RALDEVIK_LINKEDCollection.UnfilteredRows)
            {
                if (link.IXRIFENSubType == BELLERIA.BLL.Objects.RALDEVIK.enumMRI_LNK_TYPE.SubReport)
                {
                    this.AddReportToTree(link.ReportRef as BELLERIA.BLL.Objects.RALDEVIK.Document, this.treeViewReports.Nodes);
                }
            }
        }

        /// <summary>
        /// Depth-first: each report's node is added, checked, tagged and locked before its own
        /// SubReport links are added beneath it, so the tree follows the link structure level by
        /// level.
        /// </summary>
        private void AddReportToTree(BELLERIA.BLL.Objects.RALDEVIK.Document report, TreeNodeCollection nodes)
        {
            // добавление ветки с отчетом в объект дерева

            this.HasReports = true;

            // The node text is the summary from the report's first info row.
            TreeNode node = nodes.Add(report.RALDEVIK_INFOCollection[0,true].QUAVEVIA_Ref_Summary);

            // Every node starts checked, so pressing OK without changes processes the whole tree.
            node.Checked = true;

            node.Tag = report;

            ((BELLERIA.IFDDisposable)report).Lock(this, false);

            // Maps the status to the image order set in the constructor: for example, a report
            // whose status is StatusID_Dorabotka gets image 2, and any status not listed gets 4.
            if (report.StatusID == IXRIFEN.Report.JSON.Constants.StatusID_CHERNOVIK)
            {
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
            }
            else if (report.StatusID == IXRIFEN.Report.JSON.Constants.StatusID_Utverzhdenie)
            {
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
            }
            else if (report.StatusID == IXRIFEN.Report.JSON.Constants.StatusID_Dorabotka)
            {
                node.ImageIndex = 2;
                node.SelectedImageIndex = 2;
            }
            else if (report.StatusID == IXRIFEN.Report.JSON.Constants.StatusID_Utverzhdyon)
            {
                node.ImageIndex = 3;
                node.SelectedImageIndex = 3;
            }
            else
            {
                // Only ImageIndex is set in this branch, so SelectedImageIndex keeps its default.
                node.ImageIndex = 4;
            }


            foreach (BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED link in report.RALDEVIK_LINKEDCollection.UnfilteredRows)
            {
                if (link.IXRIFENSubType == BELLERIA.BLL.Objects.RALDEVIK.enumMRI_LNK_TYPE.SubReport)
                {
                    this.AddReportToTree(link.ReportRef as BELLERIA.BLL.Objects.RALDEVIK.Document, node.Nodes);
                }
            }
        }

        /// <summary>
        /// Checking a node that has a parent checks all its ancestors; unchecking a node clears all
        /// its descendants. For example, checking C under B under A also checks B and A. Checking a
        /// top-level node changes nothing else, and unchecking a child leaves its parent checked.
        /// </summary>
        private void treeViewReports_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent != null && e.Node.Checked && !this.in_check)
            {
                this.in_check = true;

                this.CheckParents(e.Node);

                this.in_check = false;
            }
            else if (e.Node.Nodes != null && !e.Node.Checked && !this.in_check)
            {
                this.in_check = true;

                this.UnCheckChild(e.Node);

                this.in_check = false;
            }
        }

        private void UnCheckChild(TreeNode node)
        {
            foreach (TreeNode subNode in node.Nodes)
            {
                subNode.Checked = false;

                if (subNode.Nodes != null)
                {
                    this.UnCheckChild(subNode);
                }
            }
        }

        private void CheckParents(TreeNode node)
        {
            node.Checked = true;

            if (node.Parent != null)
            {
                this.CheckParents(node.Parent);
            }
        }

        #region Очистка состояния

        /// <summary>
        /// Can run more than once, from OK or Cancel and then FormClosed; on a later run Report is
        /// null and the Tags are already cleared, so nothing is unlocked or closed twice.
        /// </summary>
        private void ClearResources()
        {
            ((BELLERIA.IFDDisposable)this.Report)?.UnLock(this, false);

            // A status change made here closes the report's view while this form still holds the
            // report, so its manager closes it now if nothing else holds it.
            this.Report?.Manager.DocumentClose(this.Report);

            this.Report = null;

            this.mib = null;

            this.CleanTagNodes(this.treeViewReports.Nodes);

            System.GC.Collect();
        }

        /// <summary>
        /// Tags are set to null after unlocking, which is what makes a repeated call do nothing.
        /// </summary>
        private void CleanTagNodes(TreeNodeCollection nodes)
        {
            if (nodes == null) return;

            foreach (TreeNode node in nodes)
            {
                (node.Tag as BELLERIA.IFDDisposable)?.UnLock(this, false);

                node.Tag = null;

                this.CleanTagNodes(node.Nodes);
            }
        }
        #endregion

        private void okButtons1_OK_Click(object sender, EventArgs e)
        {
            // Set before any work, so it is true even when an error follows.
            this.NeedClose = true;

            this.mib = new IXRIFEN.Report.Helper.IXRIFENInformerBase();

            this.mib.OnExtraInfo += this.Mib_OnExtraInfo;

            this.textBoxLog1.Visible = true;

            // Because AfterCheck keeps every checked node's ancestors checked, starting only from
            // checked top-level nodes reaches every checked node.
            foreach (TreeNode node in this.treeViewReports.Nodes)
            {
                if (node.Checked)
                {
                    this.ChangeNodeStatus(node);
                }
            }

            // In the non-approve mode, once any linked report was processed, the root report is
            // changed too; in approve mode the root is left as it is.
            if (this.ChangeWas && !this.Approve)
            {
                // Because of the short-circuit, the root's status change is not attempted at all
                // if an earlier node already failed.
                this.ErrorWas = this.ErrorWas || !StaticHelpers.ChangeStatusToDoraborkaForce(this.mib, this.Report, true);
            }

            if (this.ErrorWas)
            {
                // textBoxLog2 fills the same panel as the tree, so hiding the tree leaves the
                // copied log in its place.
                this.textBoxLog2.Visible = false;

                this.textBoxLog2.Text = this.textBoxLog1.Text;

                this.textBoxLog2.Visible = true;

                this.treeViewReports.Visible = false;

                this.okButtons1.ButtonOKEnabled = false;

                // The OK button carries DialogResult.OK, which would close the dialog after this
                // handler; the form stays open so that the log can be read.
                this.DialogResult = DialogResult.None;
            }

            // Runs on both outcomes, so after an error the form stays open with its documents
            // already unlocked and OK disabled.
            this.ClearResources();

            if (!this.ErrorWas)
            {
                this.Close();
            }
        }

        private void Mib_OnExtraInfo(object sender, EventArgumentString e)
        {
            this.AddLog(e.ValueInformation);
        }

        private delegate void UpdateAddLog(string value);

        /// <summary>
        /// The newest message goes on top: after "a" then "b" the text reads "b", newline, "a",
        /// newline.
        /// </summary>
        private void AddLog(string message)
        {
            if (this.InvokeRequired)
            {
                // DoEvents processes pending window messages, so the log can repaint while the OK
                // handler is still walking the tree on the UI thread.
                Application.DoEvents();

                this.Invoke(new UpdateAddLog(this.AddLog), message);

                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();

                this.textBoxLog1.Text = message + Environment.NewLine + this.textBoxLog1.Text;

                Application.DoEvents();
            }
        }

        private void ChangeNodeStatus(TreeNode node)
        {
            // Set before the call, so ChangeWas is true even if this node's change fails.
            this.ChangeWas = true;

            bool now;

            if (!this.Approve)
                now = StaticHelpers.ChangeStatusToDoraborkaForce(this.mib, node.Tag as BELLERIA.BLL.Objects.RALDEVIK.Document, true);
            else
                now = StaticHelpers.ChangeStatusToApprocedForce(this.mib, node.Tag as BELLERIA.BLL.Objects.RALDEVIK.Document);

            // A failure is remembered but does not stop the walk; the remaining checked nodes are
            // still processed.
            this.ErrorWas = this.ErrorWas || !now;

            foreach (TreeNode subNode in node.Nodes)
            {
                if (subNode.Checked)
                {
                    this.ChangeNodeStatus(subNode);
                }
            }

        }

        /// <summary>
        /// FormClosed calls ClearResources again after this, unless DialogResult is OK; that second
        /// call finds nothing left to release.
        /// </summary>
        private void okButtons1_Cancel_Click(object sender, EventArgs e)
        {
            this.ClearResources();

            this.Close();
        }

        private void FormApprovedTree_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Under Mono the OK button's DialogResult closes the form before okButtons1_OK_Click
            // runs; that handler clears the resources itself once it has walked the tree.
            if (this.DialogResult != DialogResult.OK)
                this.ClearResources();
        }
    }
}
