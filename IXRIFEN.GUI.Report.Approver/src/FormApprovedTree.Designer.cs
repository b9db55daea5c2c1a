namespace IXRIFEN.GUI.Report.Approver
{
    partial class FormApprovedTree
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeViewReports = new System.Windows.Forms.TreeView();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.textBoxLog1 = new System.Windows.Forms.TextBox();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.panelTree = new System.Windows.Forms.Panel();
            this.textBoxLog2 = new System.Windows.Forms.TextBox();
            this.imageListApprover = new System.Windows.Forms.ImageList(this.components);
            this.panelButtons.SuspendLayout();
            this.panelTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewReports
            // 
            this.treeViewReports.CheckBoxes = true;
            this.treeViewReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewReports.Location = new System.Drawing.Point(0, 0);
            this.treeViewReports.Name = "treeViewReports";
            this.treeViewReports.Size = new System.Drawing.Size(717, 260);
            this.treeViewReports.TabIndex = 0;
            this.treeViewReports.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewReports_AfterCheck);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.textBoxLog1);
            this.panelButtons.Controls.Add(this.okButtons1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 260);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(717, 52);
            this.panelButtons.TabIndex = 1;
            // 
            // textBoxLog1
            // 
            this.textBoxLog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLog1.Location = new System.Drawing.Point(0, 0);
            this.textBoxLog1.Multiline = true;
            this.textBoxLog1.Name = "textBoxLog1";
            this.textBoxLog1.Size = new System.Drawing.Size(618, 52);
            this.textBoxLog1.TabIndex = 7;
            this.textBoxLog1.Visible = false;
            // 
            // okButtons1
            // 
            this.okButtons1.AllowIcons = true;
            this.okButtons1.AutoCloseForm = false;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = true;
            this.okButtons1.ButtonOKEnabled = true;
            this.okButtons1.ButtonOKVisible = true;
            this.okButtons1.ButtonSaveAndCloseVisible = false;
            this.okButtons1.ButtonSaveEnabled = false;
            this.okButtons1.ButtonSaveVisible = false;
            this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(618, 0);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.OverrideCancel_ToolTip = "";
            this.okButtons1.OverrideOK_ToolTip = "";
            this.okButtons1.OverrideSave_ToolTip = "";
            this.okButtons1.OverrideSaveAndClose_ToolTip = "";
            this.okButtons1.Size = new System.Drawing.Size(99, 52);
            this.okButtons1.TabIndex = 6;
            this.okButtons1.OK_Click += new System.EventHandler(this.okButtons1_OK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.okButtons1_Cancel_Click);
            // 
            // panelTree
            // 
            this.panelTree.Controls.Add(this.textBoxLog2);
            this.panelTree.Controls.Add(this.treeViewReports);
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTree.Location = new System.Drawing.Point(0, 0);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(717, 260);
            this.panelTree.TabIndex = 1;
            // 
            // textBoxLog2
            // 
            this.textBoxLog2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLog2.Location = new System.Drawing.Point(0, 0);
            this.textBoxLog2.Multiline = true;
            this.textBoxLog2.Name = "textBoxLog2";
            this.textBoxLog2.Size = new System.Drawing.Size(717, 260);
            this.textBoxLog2.TabIndex = 1;
            this.textBoxLog2.Visible = false;
            // 
            // imageListApprover
            // 
            this.imageListApprover.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListApprover.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListApprover.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FormApprovedTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 312);
            this.Controls.Add(this.panelTree);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormApprovedTree";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormApprovedTree_FormClosed);
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.panelTree.ResumeLayout(false);
            this.panelTree.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewReports;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelTree;

        private System.Windows.Forms.ImageList imageListApprover;

        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.TextBox textBoxLog1;
        private System.Windows.Forms.TextBox textBoxLog2;
    }
}
