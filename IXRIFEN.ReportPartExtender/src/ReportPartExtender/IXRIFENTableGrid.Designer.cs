namespace IXRIFEN.ReportPartExtender {
    partial class IXRIFENTableGrid {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.splitTablePanelHeader = new BELLERIA.GUI.Win.SplitTablePanel();
            this.contextMenuStripHeaders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.headerGrowUpAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerRebuildHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.fixByWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ResetSettings2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelRows = new System.Windows.Forms.Panel();
            this.splitTablePanelRows = new BELLERIA.GUI.Win.SplitTablePanel();
            this.contextMenuStripRows = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rowsAllGrowUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowsRebuildByWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.fixRowsByWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ResetSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewReport = new System.Windows.Forms.DataGridView();
            this.contextMenuStripHeaders.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelRows.SuspendLayout();
            this.contextMenuStripRows.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.SuspendLayout();
            // 
            // splitTablePanelHeader
            // 
            this.splitTablePanelHeader.AutoSize = true;
            this.splitTablePanelHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.splitTablePanelHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.splitTablePanelHeader.ColumnCount = 1;
            this.splitTablePanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.splitTablePanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.splitTablePanelHeader.ContextMenuStrip = this.contextMenuStripHeaders;
            this.splitTablePanelHeader.Location = new System.Drawing.Point(0, 0);
            this.splitTablePanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.splitTablePanelHeader.Name = "splitTablePanelHeader";
            this.splitTablePanelHeader.RowCount = 1;
            this.splitTablePanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.splitTablePanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.splitTablePanelHeader.Size = new System.Drawing.Size(6, 6);
            this.splitTablePanelHeader.SplitterSize = 6;
            this.splitTablePanelHeader.TabIndex = 0;
            // 
            // contextMenuStripHeaders
            // 
            this.contextMenuStripHeaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerGrowUpAllToolStripMenuItem,
            this.headerRebuildHeightToolStripMenuItem,
            this.toolStripMenuItem1,
            this.fixByWidthToolStripMenuItem,
            this.toolStripSeparator2,
            this.ResetSettings2ToolStripMenuItem});
            this.contextMenuStripHeaders.Name = "contextMenuStripHeaders";
            this.contextMenuStripHeaders.Size = new System.Drawing.Size(329, 104);
            // 
            // headerGrowUpAllToolStripMenuItem
            // 
            this.headerGrowUpAllToolStripMenuItem.Name = "headerGrowUpAllToolStripMenuItem";
            this.headerGrowUpAllToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.headerGrowUpAllToolStripMenuItem.Text = "Подстроить по высоте текста";
            this.headerGrowUpAllToolStripMenuItem.Click += new System.EventHandler(this.headerGrowUpAllToolStripMenuItem_Click);
            // 
            // headerRebuildHeightToolStripMenuItem
            // 
            this.headerRebuildHeightToolStripMenuItem.Name = "headerRebuildHeightToolStripMenuItem";
            this.headerRebuildHeightToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.headerRebuildHeightToolStripMenuItem.Text = "Перестроить по высоте";
            this.headerRebuildHeightToolStripMenuItem.Click += new System.EventHandler(this.headerRebuildHeightToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(325, 6);
            // 
            // fixByWidthToolStripMenuItem
            // 
            this.fixByWidthToolStripMenuItem.Name = "fixByWidthToolStripMenuItem";
            this.fixByWidthToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.fixByWidthToolStripMenuItem.Text = "Перестроить по ширине";
            this.fixByWidthToolStripMenuItem.Click += new System.EventHandler(this.fixByWidthToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(325, 6);
            // 
            // ResetSettings2ToolStripMenuItem
            // 
            this.ResetSettings2ToolStripMenuItem.Name = "ResetSettings2ToolStripMenuItem";
            this.ResetSettings2ToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.ResetSettings2ToolStripMenuItem.Text = "Сбросить настройки (требуется перезагрузка)";
            this.ResetSettings2ToolStripMenuItem.Click += new System.EventHandler(this.ResetSettings2ToolStripMenuItem_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.AutoSize = true;
            this.panelHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelHeader.Controls.Add(this.splitTablePanelHeader);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(925, 6);
            this.panelHeader.TabIndex = 1;
            // 
            // panelRows
            // 
            this.panelRows.AutoSize = true;
            this.panelRows.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelRows.Controls.Add(this.splitTablePanelRows);
            this.panelRows.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRows.Location = new System.Drawing.Point(0, 6);
            this.panelRows.Name = "panelRows";
            this.panelRows.Size = new System.Drawing.Size(6, 463);
            this.panelRows.TabIndex = 2;
            // 
            // splitTablePanelRows
            // 
            this.splitTablePanelRows.AutoSize = true;
            this.splitTablePanelRows.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.splitTablePanelRows.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.splitTablePanelRows.ColumnCount = 1;
            this.splitTablePanelRows.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.splitTablePanelRows.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.splitTablePanelRows.ContextMenuStrip = this.contextMenuStripRows;
            this.splitTablePanelRows.Location = new System.Drawing.Point(0, 0);
            this.splitTablePanelRows.Margin = new System.Windows.Forms.Padding(0);
            this.splitTablePanelRows.Name = "splitTablePanelRows";
            this.splitTablePanelRows.RowCount = 1;
            this.splitTablePanelRows.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.splitTablePanelRows.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.splitTablePanelRows.Size = new System.Drawing.Size(6, 6);
            this.splitTablePanelRows.SplitterSize = 6;
            this.splitTablePanelRows.TabIndex = 1;
            this.splitTablePanelRows.Resize += new System.EventHandler(this.splitTablePanelRows_Resize);
            // 
            // contextMenuStripRows
            // 
            this.contextMenuStripRows.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rowsAllGrowUpToolStripMenuItem,
            this.rowsRebuildByWidthToolStripMenuItem,
            this.toolStripMenuItem2,
            this.fixRowsByWidthToolStripMenuItem,
            this.toolStripSeparator1,
            this.ResetSettingsToolStripMenuItem});
            this.contextMenuStripRows.Name = "contextMenuStripRows";
            this.contextMenuStripRows.Size = new System.Drawing.Size(329, 104);
            // 
            // rowsAllGrowUpToolStripMenuItem
            // 
            this.rowsAllGrowUpToolStripMenuItem.Name = "rowsAllGrowUpToolStripMenuItem";
            this.rowsAllGrowUpToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.rowsAllGrowUpToolStripMenuItem.Text = "Подстроить по высоте текста";
            this.rowsAllGrowUpToolStripMenuItem.Click += new System.EventHandler(this.rowsAllGrowUpToolStripMenuItem_Click);
            // 
            // rowsRebuildByWidthToolStripMenuItem
            // 
            this.rowsRebuildByWidthToolStripMenuItem.Name = "rowsRebuildByWidthToolStripMenuItem";
            this.rowsRebuildByWidthToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.rowsRebuildByWidthToolStripMenuItem.Text = "Перестроить по высоте";
            this.rowsRebuildByWidthToolStripMenuItem.Click += new System.EventHandler(this.rowsRebuildByWidthToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(325, 6);
            // 
            // fixRowsByWidthToolStripMenuItem
            // 
            this.fixRowsByWidthToolStripMenuItem.Name = "fixRowsByWidthToolStripMenuItem";
            this.fixRowsByWidthToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.fixRowsByWidthToolStripMenuItem.Text = "Перестроить по ширине";
            this.fixRowsByWidthToolStripMenuItem.Click += new System.EventHandler(this.fixRowsByWidthToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(325, 6);
            // 
            // ResetSettingsToolStripMenuItem
            // 
            this.ResetSettingsToolStripMenuItem.Name = "ResetSettingsToolStripMenuItem";
            this.ResetSettingsToolStripMenuItem.Size = new System.Drawing.Size(328, 22);
            this.ResetSettingsToolStripMenuItem.Text = "Сбросить настройки (требуется перезагрузка)";
            this.ResetSettingsToolStripMenuItem.Click += new System.EventHandler(this.ResetSettingsToolStripMenuItem_Click);
            // 
            // dataGridViewReport
            // 
            this.dataGridViewReport.AllowUserToAddRows = false;
            this.dataGridViewReport.AllowUserToDeleteRows = false;
            this.dataGridViewReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReport.ColumnHeadersVisible = false;
            this.dataGridViewReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewReport.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewReport.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.RowHeadersVisible = false;
            this.dataGridViewReport.Size = new System.Drawing.Size(919, 463);
            this.dataGridViewReport.TabIndex = 3;
            this.dataGridViewReport.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewReport_Scroll_1);
            this.dataGridViewReport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridViewReport_KeyPress);
            // 
            // IXRIFENTableGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewReport);
            this.Controls.Add(this.panelRows);
            this.Controls.Add(this.panelHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IXRIFENTableGrid";
            this.Size = new System.Drawing.Size(925, 469);
            this.Enter += new System.EventHandler(this.IXRIFENTableGrid_Enter);
            this.contextMenuStripHeaders.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelRows.ResumeLayout(false);
            this.panelRows.PerformLayout();
            this.contextMenuStripRows.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELLERIA.GUI.Win.SplitTablePanel splitTablePanelHeader;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelRows;
        private BELLERIA.GUI.Win.SplitTablePanel splitTablePanelRows;
        private System.Windows.Forms.DataGridView dataGridViewReport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRows;
        private System.Windows.Forms.ToolStripMenuItem rowsAllGrowUpToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHeaders;
        private System.Windows.Forms.ToolStripMenuItem headerGrowUpAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rowsRebuildByWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headerRebuildHeightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fixByWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem fixRowsByWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ResetSettings2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ResetSettingsToolStripMenuItem;
    }
}
