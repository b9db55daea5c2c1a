namespace BELLERIA.GUI.Win.RowReferenceControl
{
    partial class RowReferenceFDGrid
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvRowView = new BELLERIA.GUI.Win.Common.FDGrid.FDGrid();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.buttonNext = new System.Windows.Forms.Button();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.textBoxExtraInfo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRowView)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRowView
            // 
            this.dgvRowView.AllowDrop = true;
            this.dgvRowView.AllowUserToAddRows = false;
            this.dgvRowView.AllowUserToDeleteRows = false;
            this.dgvRowView.AllowUserToOrderColumns = true;
            this.dgvRowView.AllowUserToResizeRows = false;
            this.dgvRowView.AutoLoadSettings = true;
            this.dgvRowView.CollapseByDefault = false;
            this.dgvRowView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRowView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRowView.GroupRowBackColor = System.Drawing.SystemColors.ControlText;
            this.dgvRowView.GroupRowFirstGradient = System.Drawing.SystemColors.Control;
            this.dgvRowView.GroupRowSecondGradient = System.Drawing.SystemColors.ControlText;
            this.dgvRowView.InterfaceResource = null;
            this.dgvRowView.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.dgvRowView.Location = new System.Drawing.Point(0, 0);
            this.dgvRowView.MultiSelect = false;
            this.dgvRowView.Name = "dgvRowView";
            this.dgvRowView.NoPaint = false;
            this.dgvRowView.RowHeadersVisible = false;
            this.dgvRowView.RowHeadersWidth = 82;
            this.dgvRowView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRowView.SettingsFile = "";
            this.dgvRowView.ShowGroupArea = true;
            this.dgvRowView.Size = new System.Drawing.Size(503, 125);
            this.dgvRowView.TabIndex = 2;
            this.dgvRowView.UseLinearGradient = true;
            this.dgvRowView.OnRefresh += new System.EventHandler(this.dgvRowView_OnRefresh);
            this.dgvRowView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRowView_CellValueChanged);
            this.dgvRowView.DoubleClick += new System.EventHandler(this.dgvRowView_DoubleClick_1);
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
            this.okButtons1.Location = new System.Drawing.Point(404, 0);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.OverrideCancel_ToolTip = "";
            this.okButtons1.OverrideOK_ToolTip = "";
            this.okButtons1.OverrideSave_ToolTip = "";
            this.okButtons1.OverrideSaveAndClose_ToolTip = "";
            this.okButtons1.Size = new System.Drawing.Size(99, 52);
            this.okButtons1.TabIndex = 3;
            this.okButtons1.OK_Click += new System.EventHandler(this.cmdChoose_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.okButtons1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 201);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(503, 52);
            this.panelButtons.TabIndex = 4;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.buttonNext);
            this.panelSearch.Controls.Add(this.textBoxSearch);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(503, 32);
            this.panelSearch.TabIndex = 5;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.Location = new System.Drawing.Point(470, 7);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(30, 20);
            this.buttonNext.TabIndex = 10;
            this.buttonNext.Text = ">>";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.Location = new System.Drawing.Point(3, 7);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(461, 20);
            this.textBoxSearch.TabIndex = 9;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 32);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.dgvRowView);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.textBoxExtraInfo);
            this.splitContainerMain.Size = new System.Drawing.Size(503, 169);
            this.splitContainerMain.SplitterDistance = 125;
            this.splitContainerMain.TabIndex = 6;
            // 
            // textBoxExtraInfo
            // 
            this.textBoxExtraInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxExtraInfo.Location = new System.Drawing.Point(0, 0);
            this.textBoxExtraInfo.Multiline = true;
            this.textBoxExtraInfo.Name = "textBoxExtraInfo";
            this.textBoxExtraInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxExtraInfo.Size = new System.Drawing.Size(503, 40);
            this.textBoxExtraInfo.TabIndex = 7;
            // 
            // RowReferenceFDGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.panelButtons);
            this.Name = "RowReferenceFDGrid";
            this.Size = new System.Drawing.Size(503, 253);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRowView)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

#pragma warning disable 649
        private BELLERIA.GUI.Win.Common.FDGrid.FDGrid dgvRowView;
#pragma warning restore 649
#pragma warning disable 649
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
#pragma warning restore 649
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TextBox textBoxExtraInfo;
    }
}
