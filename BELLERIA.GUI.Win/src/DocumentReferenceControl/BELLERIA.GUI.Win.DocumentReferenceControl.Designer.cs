namespace BELLERIA.GUI.Win.DocumentReferenceControl {
    partial class DocumentReferenceControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            cbxTypeList = new System.Windows.Forms.ComboBox();
            panelMain = new System.Windows.Forms.Panel();
            dgvDocumentView = new System.Windows.Forms.DataGridView();
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            labelChooseType = new System.Windows.Forms.Label();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDocumentView).BeginInit();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // cbxTypeList
            // 
            cbxTypeList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbxTypeList.FormattingEnabled = true;
            cbxTypeList.Location = new System.Drawing.Point(87, 1);
            cbxTypeList.Name = "cbxTypeList";
            cbxTypeList.Size = new System.Drawing.Size(242, 21);
            cbxTypeList.TabIndex = 5;
            cbxTypeList.SelectedValueChanged += cbxTypeList_SelectedValueChanged;
            // 
            // panelMain
            // 
            panelMain.Controls.Add(dgvDocumentView);
            panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 28);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(332, 234);
            panelMain.TabIndex = 6;
            // 
            // dgvDocumentView
            // 
            dgvDocumentView.AllowUserToAddRows = false;
            dgvDocumentView.AllowUserToDeleteRows = false;
            dgvDocumentView.AllowUserToOrderColumns = true;
            dgvDocumentView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDocumentView.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvDocumentView.Location = new System.Drawing.Point(0, 0);
            dgvDocumentView.Name = "dgvDocumentView";
            dgvDocumentView.ReadOnly = true;
            dgvDocumentView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvDocumentView.Size = new System.Drawing.Size(332, 234);
            dgvDocumentView.TabIndex = 3;
            dgvDocumentView.CellClick += dgvDocumentView_CellClick;
            // 
            // panel2
            // 
            panel2.Controls.Add(labelChooseType);
            panel2.Controls.Add(cbxTypeList);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(332, 28);
            panel2.TabIndex = 7;
            // 
            // panel3
            // 
            panel3.Controls.Add(okButtons1);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 262);
            panel3.Name = "panel3";
            panel3.Padding = new System.Windows.Forms.Padding(2);
            panel3.Size = new System.Drawing.Size(332, 56);
            panel3.TabIndex = 8;
            // 
            // okButtons1
            // 
            okButtons1.AllowIcons = true;
            okButtons1.ButtonApplyVisible = false;
            okButtons1.ButtonCancelVisible = true;
            okButtons1.ButtonOKEnabled = true;
            okButtons1.ButtonOKVisible = true;
            okButtons1.ButtonSaveEnabled = false;
            okButtons1.ButtonSaveVisible = true;
            okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            okButtons1.Location = new System.Drawing.Point(230, 2);
            okButtons1.Name = "okButtons1";
            okButtons1.Size = new System.Drawing.Size(100, 52);
            okButtons1.TabIndex = 5;
            okButtons1.OK_Click += cmdChoose_Click;
            okButtons1.Cancel_Click += cmdCancel_Click;
            okButtons1.Resize += okButtons1_Resize;
            // 
            // labelChooseType
            // 
            labelChooseType.AutoSize = true;
            labelChooseType.Location = new System.Drawing.Point(4, 4);
            labelChooseType.Name = "labelChooseType";
            labelChooseType.Size = new System.Drawing.Size(80, 13);
            labelChooseType.TabIndex = 6;
            labelChooseType.Text = "Выберите тип:";
            // 
            // DocumentReferenceControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelMain);
            Controls.Add(panel3);
            Controls.Add(panel2);
            MinimumSize = new System.Drawing.Size(300, 120);
            Name = "DocumentReferenceControl";
            Size = new System.Drawing.Size(332, 318);
            panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvDocumentView).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Data.DataView sourceView;
        private bool showDocumentTypeList = false;
        private System.Windows.Forms.ComboBox cbxTypeList;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.DataGridView dgvDocumentView;

        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelChooseType;
    }
}
