namespace IXRIFEN.ReportPartExtender
{
  partial class ControlesForm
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlesForm));
      this.buttonCheck = new System.Windows.Forms.Button();
      this.dataGridViewControles = new System.Windows.Forms.DataGridView();
      this.contextMenuStripCheckAgain = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.checkAgainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.buttonRefresh = new System.Windows.Forms.Button();
      this.checkBoxColorOne = new System.Windows.Forms.CheckBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.buttonExcelExport = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewControles)).BeginInit();
      this.contextMenuStripCheckAgain.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonCheck
      // 
      this.buttonCheck.Image = IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.CellRuleControlEdit.ToBitmap();
      this.buttonCheck.Location = new System.Drawing.Point(12, 12);
      this.buttonCheck.Name = "buttonCheck";
      this.buttonCheck.Size = new System.Drawing.Size(40, 40);
      this.buttonCheck.TabIndex = 0;
      this.buttonCheck.UseVisualStyleBackColor = true;
      this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
      // 
      // dataGridViewControles
      // 
      this.dataGridViewControles.AllowUserToAddRows = false;
      this.dataGridViewControles.AllowUserToDeleteRows = false;
      this.dataGridViewControles.AllowUserToOrderColumns = true;
      this.dataGridViewControles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridViewControles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewControles.ContextMenuStrip = this.contextMenuStripCheckAgain;
      this.dataGridViewControles.Location = new System.Drawing.Point(59, 12);
      this.dataGridViewControles.Name = "dataGridViewControles";
      this.dataGridViewControles.ReadOnly = true;
      this.dataGridViewControles.Size = new System.Drawing.Size(766, 267);
      this.dataGridViewControles.TabIndex = 1;
      this.dataGridViewControles.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewControles_CellContentClick);
      this.dataGridViewControles.SelectionChanged += new System.EventHandler(this.dataGridViewControles_SelectionChanged);
      this.dataGridViewControles.Enter += new System.EventHandler(this.dataGridViewControles_Enter);
      // 
      // contextMenuStripCheckAgain
      // 
      this.contextMenuStripCheckAgain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAgainToolStripMenuItem});
      this.contextMenuStripCheckAgain.Name = "contextMenuStripCheckAgain";
      this.contextMenuStripCheckAgain.Size = new System.Drawing.Size(161, 26);
      this.contextMenuStripCheckAgain.Text = "Перепроверить";
      // 
      // checkAgainToolStripMenuItem
      // 
      this.checkAgainToolStripMenuItem.Name = "checkAgainToolStripMenuItem";
      this.checkAgainToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.checkAgainToolStripMenuItem.Text = "Перепроверить";
      this.checkAgainToolStripMenuItem.Click += new System.EventHandler(this.checkAgainToolStripMenuItem_Click);
      // 
      // buttonRefresh
      // 
      this.buttonRefresh.Enabled = false;
      this.buttonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Image")));
      this.buttonRefresh.Location = new System.Drawing.Point(13, 58);
      this.buttonRefresh.Name = "buttonRefresh";
      this.buttonRefresh.Size = new System.Drawing.Size(40, 40);
      this.buttonRefresh.TabIndex = 2;
      this.buttonRefresh.UseVisualStyleBackColor = true;
      this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
      // 
      // checkBoxColorOne
      // 
      this.checkBoxColorOne.Appearance = System.Windows.Forms.Appearance.Button;
      this.checkBoxColorOne.AutoSize = true;
      this.checkBoxColorOne.Checked = true;
      this.checkBoxColorOne.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxColorOne.FlatAppearance.BorderSize = 5;
      this.checkBoxColorOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.checkBoxColorOne.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxColorOne.Image")));
      this.checkBoxColorOne.Location = new System.Drawing.Point(13, 104);
      this.checkBoxColorOne.MinimumSize = new System.Drawing.Size(40, 40);
      this.checkBoxColorOne.Name = "checkBoxColorOne";
      this.checkBoxColorOne.Size = new System.Drawing.Size(40, 40);
      this.checkBoxColorOne.TabIndex = 3;
      this.checkBoxColorOne.UseVisualStyleBackColor = true;
      // 
      // buttonExcelExport
      // 
      this.buttonExcelExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonExcelExport.BackgroundImage")));
      this.buttonExcelExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.buttonExcelExport.Location = new System.Drawing.Point(13, 173);
      this.buttonExcelExport.Name = "buttonExcelExport";
      this.buttonExcelExport.Size = new System.Drawing.Size(40, 40);
      this.buttonExcelExport.TabIndex = 4;
      this.buttonExcelExport.UseVisualStyleBackColor = true;
      this.buttonExcelExport.Click += new System.EventHandler(this.buttonExcelExport_Click);
      // 
      // ControlesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(837, 291);
      this.Controls.Add(this.buttonExcelExport);
      this.Controls.Add(this.checkBoxColorOne);
      this.Controls.Add(this.buttonRefresh);
      this.Controls.Add(this.dataGridViewControles);
      this.Controls.Add(this.buttonCheck);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "ControlesForm";
      this.Text = "Контроли";
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewControles)).EndInit();
      this.contextMenuStripCheckAgain.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button buttonCheck;
    private System.Windows.Forms.DataGridView dataGridViewControles;
    private System.Windows.Forms.Button buttonRefresh;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripCheckAgain;
    private System.Windows.Forms.ToolStripMenuItem checkAgainToolStripMenuItem;
    private System.Windows.Forms.CheckBox checkBoxColorOne;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button buttonExcelExport;
  }
}
