namespace IXRIFEN.GUI.Helper
{
    partial class OneFormulaParsed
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneFormulaParsed));
            this.dataGridViewFormula = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxShortInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxShowInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxShowCode = new System.Windows.Forms.CheckBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.buttonBack = new System.Windows.Forms.Button();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ColumnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnChooseThis = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnOtherRef = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnOtherReport = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnUp = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnDown = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnReportShift = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnBackReportShift = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFormula)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewFormula
            // 
            this.dataGridViewFormula.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFormula.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnData,
            this.ColumnType,
            this.ColumnChooseThis,
            this.ColumnOtherRef,
            this.ColumnOtherReport,
            this.ColumnUp,
            this.ColumnDown,
            this.ColumnDelete,
            this.ColumnReportShift,
            this.ColumnBackReportShift});
            this.dataGridViewFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFormula.Location = new System.Drawing.Point(0, 38);
            this.dataGridViewFormula.MultiSelect = false;
            this.dataGridViewFormula.Name = "dataGridViewFormula";
            this.dataGridViewFormula.Size = new System.Drawing.Size(1336, 191);
            this.dataGridViewFormula.TabIndex = 0;
            this.dataGridViewFormula.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewFormula_CellBeginEdit);
            this.dataGridViewFormula.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFormula_CellContentClick);
            this.dataGridViewFormula.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFormula_CellValueChanged);
            this.dataGridViewFormula.NewRowNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewFormula_NewRowNeeded);
            this.dataGridViewFormula.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewFormula_RowsAdded);
            this.dataGridViewFormula.Resize += new System.EventHandler(this.dataGridViewFormula_Resize);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxShortInfo);
            this.panel1.Controls.Add(this.checkBoxShowInfo);
            this.panel1.Controls.Add(this.checkBoxShowCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1336, 38);
            this.panel1.TabIndex = 2;
            // 
            // checkBoxShortInfo
            // 
            this.checkBoxShortInfo.AutoSize = true;
            this.checkBoxShortInfo.Checked = true;
            this.checkBoxShortInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShortInfo.Location = new System.Drawing.Point(401, 10);
            this.checkBoxShortInfo.Name = "checkBoxShortInfo";
            this.checkBoxShortInfo.Size = new System.Drawing.Size(145, 17);
            this.checkBoxShortInfo.TabIndex = 1;
            this.checkBoxShortInfo.Text = "Краткие наименования";
            this.checkBoxShortInfo.UseVisualStyleBackColor = true;
            this.checkBoxShortInfo.CheckedChanged += new System.EventHandler(this.checkBoxShortInfo_CheckedChanged);
            // 
            // checkBoxShowInfo
            // 
            this.checkBoxShowInfo.AutoSize = true;
            this.checkBoxShowInfo.Checked = true;
            this.checkBoxShowInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowInfo.Location = new System.Drawing.Point(138, 10);
            this.checkBoxShowInfo.Name = "checkBoxShowInfo";
            this.checkBoxShowInfo.Size = new System.Drawing.Size(257, 17);
            this.checkBoxShowInfo.TabIndex = 1;
            this.checkBoxShowInfo.Text = "Наименования строки / графы вместо кодов";
            this.checkBoxShowInfo.UseVisualStyleBackColor = true;
            this.checkBoxShowInfo.CheckedChanged += new System.EventHandler(this.checkBoxShowInfo_CheckedChanged);
            // 
            // checkBoxShowCode
            // 
            this.checkBoxShowCode.AutoSize = true;
            this.checkBoxShowCode.Location = new System.Drawing.Point(3, 10);
            this.checkBoxShowCode.Name = "checkBoxShowCode";
            this.checkBoxShowCode.Size = new System.Drawing.Size(109, 17);
            this.checkBoxShowCode.TabIndex = 1;
            this.checkBoxShowCode.Text = "Отображать код";
            this.checkBoxShowCode.UseVisualStyleBackColor = true;
            this.checkBoxShowCode.CheckedChanged += new System.EventHandler(this.checkBoxShowCode_CheckedChanged);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.dataGridViewFormula);
            this.splitContainerMain.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.buttonBack);
            this.splitContainerMain.Panel2.Controls.Add(this.textBoxCode);
            this.splitContainerMain.Size = new System.Drawing.Size(1336, 458);
            this.splitContainerMain.SplitterDistance = 229;
            this.splitContainerMain.TabIndex = 3;
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonBack.BackgroundImage")));
            this.buttonBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonBack.Location = new System.Drawing.Point(1293, 3);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(40, 40);
            this.buttonBack.TabIndex = 5;
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // textBoxCode
            // 
            this.textBoxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCode.Location = new System.Drawing.Point(0, 0);
            this.textBoxCode.Multiline = true;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxCode.Size = new System.Drawing.Size(1292, 225);
            this.textBoxCode.TabIndex = 0;
            // 
            // ColumnData
            // 
            this.ColumnData.HeaderText = "Код/Элемент данных";
            this.ColumnData.MinimumWidth = 300;
            this.ColumnData.Name = "ColumnData";
            this.ColumnData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnData.Width = 600;
            // 
            // ColumnType
            // 
            this.ColumnType.HeaderText = "Тип";
            this.ColumnType.Items.AddRange(new object[] {
            "Код",
            "Ссылка"});
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            // 
            // ColumnChooseThis
            // 
            this.ColumnChooseThis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnChooseThis.HeaderText = "Выбрать в этой таблице";
            this.ColumnChooseThis.MinimumWidth = 100;
            this.ColumnChooseThis.Name = "ColumnChooseThis";
            // 
            // ColumnOtherRef
            // 
            this.ColumnOtherRef.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnOtherRef.HeaderText = "Выбрать в другой таблице";
            this.ColumnOtherRef.MinimumWidth = 100;
            this.ColumnOtherRef.Name = "ColumnOtherRef";
            // 
            // ColumnOtherReport
            // 
            this.ColumnOtherReport.HeaderText = "Выбрать в другом отчёте";
            this.ColumnOtherReport.Name = "ColumnOtherReport";
            this.ColumnOtherReport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnUp
            // 
            this.ColumnUp.FillWeight = 55F;
            this.ColumnUp.HeaderText = "Вверх";
            this.ColumnUp.Name = "ColumnUp";
            this.ColumnUp.Width = 55;
            // 
            // ColumnDown
            // 
            this.ColumnDown.FillWeight = 55F;
            this.ColumnDown.HeaderText = "Вниз";
            this.ColumnDown.Name = "ColumnDown";
            this.ColumnDown.Width = 55;
            // 
            // ColumnDelete
            // 
            this.ColumnDelete.HeaderText = "Удалить";
            this.ColumnDelete.Name = "ColumnDelete";
            this.ColumnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnDelete.Width = 55;
            // 
            // ColumnReportShift
            // 
            this.ColumnReportShift.HeaderText = "Сдвиг периода";
            this.ColumnReportShift.Name = "ColumnReportShift";
            this.ColumnReportShift.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnReportShift.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnReportShift.Width = 55;
            // 
            // ColumnBackReportShift
            // 
            this.ColumnBackReportShift.HeaderText = "Сброс сдвига";
            this.ColumnBackReportShift.Name = "ColumnBackReportShift";
            this.ColumnBackReportShift.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnBackReportShift.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnBackReportShift.Width = 55;
            // 
            // OneFormulaParsed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "OneFormulaParsed";
            this.Size = new System.Drawing.Size(1336, 458);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFormula)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewFormula;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxShowInfo;
        private System.Windows.Forms.CheckBox checkBoxShowCode;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.CheckBox checkBoxShortInfo;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnChooseThis;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnOtherRef;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnOtherReport;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnUp;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnDown;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnDelete;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnReportShift;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnBackReportShift;
    }
}
