namespace BELLERIA.GUI.Win
{
    partial class RowReferenceTree
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBoxExtraInfo = new System.Windows.Forms.TextBox();
            this.treeViewRows = new System.Windows.Forms.TreeView();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxExtraInfo
            // 
            this.textBoxExtraInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxExtraInfo.Location = new System.Drawing.Point(0, 0);
            this.textBoxExtraInfo.Multiline = true;
            this.textBoxExtraInfo.Name = "textBoxExtraInfo";
            this.textBoxExtraInfo.ReadOnly = true;
            this.textBoxExtraInfo.Size = new System.Drawing.Size(384, 40);
            this.textBoxExtraInfo.TabIndex = 2;
            this.textBoxExtraInfo.Visible = false;
            // 
            // treeViewRows
            // 
            this.treeViewRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewRows.HideSelection = false;
            this.treeViewRows.Location = new System.Drawing.Point(0, 40);
            this.treeViewRows.Name = "treeViewRows";
            this.treeViewRows.Size = new System.Drawing.Size(384, 381);
            this.treeViewRows.TabIndex = 0;
            this.treeViewRows.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRows_AfterSelect);
            this.treeViewRows.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewRows_NodeMouseDoubleClick);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 421);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(384, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(216, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // RowReferenceTree
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 461);
            this.Controls.Add(this.treeViewRows);
            this.Controls.Add(this.textBoxExtraInfo);
            this.Controls.Add(this.panelButtons);
            this.Name = "RowReferenceTree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RowReference";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxExtraInfo;
        private System.Windows.Forms.TreeView treeViewRows;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
