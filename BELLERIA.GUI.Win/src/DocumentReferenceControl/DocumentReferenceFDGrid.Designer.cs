using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.Common;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.DocumentReferenceControl
{

    partial class DocumentReferenceFDGrid
    {
        private System.Data.DataView sourceView;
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
            this.panelBottom = new System.Windows.Forms.Panel();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.labelChooseType = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonNext = new System.Windows.Forms.Button();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.cbxTypeList = new System.Windows.Forms.ComboBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.dgvDocumentView = new BELLERIA.GUI.Win.Common.FDGrid.FDGrid();
            this.textBoxExtraInfo = new System.Windows.Forms.TextBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.okButtons1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 262);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(2);
            this.panelBottom.Size = new System.Drawing.Size(335, 56);
            this.panelBottom.TabIndex = 1;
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
            this.okButtons1.ButtonSaveVisible = true;
            this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(233, 2);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.OverrideCancel_ToolTip = "";
            this.okButtons1.OverrideOK_ToolTip = "";
            this.okButtons1.OverrideSave_ToolTip = "";
            this.okButtons1.OverrideSaveAndClose_ToolTip = "";
            this.okButtons1.Size = new System.Drawing.Size(100, 52);
            this.okButtons1.TabIndex = 5;
            this.okButtons1.OK_Click += new System.EventHandler(this.cmdChoose_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.cmdCancel_Click);
            this.okButtons1.Resize += new System.EventHandler(this.okButtons1_Resize);
            // 
            // labelChooseType
            // 
            this.labelChooseType.AutoSize = true;
            this.labelChooseType.Location = new System.Drawing.Point(4, 4);
            this.labelChooseType.Name = "labelChooseType";
            this.labelChooseType.Size = new System.Drawing.Size(80, 13);
            this.labelChooseType.TabIndex = 6;
            this.labelChooseType.Text = "Выберите тип:";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonNext);
            this.panelTop.Controls.Add(this.textBoxSearch);
            this.panelTop.Controls.Add(this.labelChooseType);
            this.panelTop.Controls.Add(this.cbxTypeList);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(335, 51);
            this.panelTop.TabIndex = 0;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.Location = new System.Drawing.Point(303, 28);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(30, 20);
            this.buttonNext.TabIndex = 8;
            this.buttonNext.Text = ">>";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.Location = new System.Drawing.Point(7, 28);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(293, 20);
            this.textBoxSearch.TabIndex = 7;
            // 
            // cbxTypeList
            // 
            this.cbxTypeList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTypeList.FormattingEnabled = true;
            this.cbxTypeList.Location = new System.Drawing.Point(87, 1);
            this.cbxTypeList.Name = "cbxTypeList";
            this.cbxTypeList.Size = new System.Drawing.Size(245, 21);
            this.cbxTypeList.TabIndex = 5;
            this.cbxTypeList.SelectedValueChanged += new System.EventHandler(this.cbxTypeList_SelectedValueChanged);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.splitContainerMain);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 51);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(335, 211);
            this.panelMain.TabIndex = 2;
            // 
            // dgvDocumentView
            // 
            this.dgvDocumentView.AllowDrop = true;
            this.dgvDocumentView.AllowUserToAddRows = false;
            this.dgvDocumentView.AllowUserToDeleteRows = false;
            this.dgvDocumentView.AllowUserToOrderColumns = true;
            this.dgvDocumentView.AllowUserToResizeRows = false;
            this.dgvDocumentView.AutoLoadSettings = true;
            this.dgvDocumentView.CollapseByDefault = false;
            this.dgvDocumentView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocumentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDocumentView.GroupRowBackColor = System.Drawing.SystemColors.ControlText;
            this.dgvDocumentView.GroupRowFirstGradient = System.Drawing.SystemColors.Control;
            this.dgvDocumentView.GroupRowSecondGradient = System.Drawing.SystemColors.ControlText;
            this.dgvDocumentView.InterfaceResource = null;
            this.dgvDocumentView.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.dgvDocumentView.Location = new System.Drawing.Point(0, 0);
            this.dgvDocumentView.Name = "dgvDocumentView";
            this.dgvDocumentView.NoPaint = false;
            this.dgvDocumentView.ReadOnly = true;
            this.dgvDocumentView.RowHeadersVisible = false;
            this.dgvDocumentView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocumentView.SettingsFile = "";
            this.dgvDocumentView.ShowGroupArea = true;
            this.dgvDocumentView.Size = new System.Drawing.Size(335, 171);
            this.dgvDocumentView.TabIndex = 3;
            this.dgvDocumentView.UseLinearGradient = true;
            this.dgvDocumentView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocumentView_CellClick);
            // 
            // textBoxExtraInfo
            // 
            this.textBoxExtraInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxExtraInfo.Location = new System.Drawing.Point(0, 0);
            this.textBoxExtraInfo.Multiline = true;
            this.textBoxExtraInfo.Name = "textBoxExtraInfo";
            this.textBoxExtraInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxExtraInfo.Size = new System.Drawing.Size(335, 36);
            this.textBoxExtraInfo.TabIndex = 6;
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
            this.splitContainerMain.Panel1.Controls.Add(this.dgvDocumentView);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.textBoxExtraInfo);
            this.splitContainerMain.Size = new System.Drawing.Size(335, 211);
            this.splitContainerMain.SplitterDistance = 171;
            this.splitContainerMain.TabIndex = 4;
            // 
            // DocumentReferenceFDGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.MinimumSize = new System.Drawing.Size(300, 120);
            this.Name = "DocumentReferenceFDGrid";
            this.Size = new System.Drawing.Size(335, 318);
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentView)).EndInit();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        private Panel panelBottom;
        private Panel panelTop;
        private BELLERIA.GUI.Win.Common.FDGrid.FDGrid dgvDocumentView;
        private Label labelChooseType;
        private ComboBox cbxTypeList;
        private Panel panelMain;
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private TextBox textBoxSearch;
        private Button buttonNext;
        private SplitContainer splitContainerMain;
        private TextBox textBoxExtraInfo;
    }
}
