namespace IXRIFEN.ReportPartExtender
{
    partial class CellCommentControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected
            
             override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.buttonClearColor = new System.Windows.Forms.Button();
            this.buttonSetCollor = new System.Windows.Forms.Button();
            this.buttonAddComment = new System.Windows.Forms.Button();
            this.colorDialogCommon = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxComment
            // 
            this.textBoxComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxComment.Enabled = false;
            this.textBoxComment.Location = new System.Drawing.Point(0, 0);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(220, 140);
            this.textBoxComment.TabIndex = 0;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonClearColor);
            this.panelButton.Controls.Add(this.buttonSetCollor);
            this.panelButton.Controls.Add(this.buttonAddComment);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButton.Location = new System.Drawing.Point(220, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(50, 140);
            this.panelButton.TabIndex = 1;
            // 
            // buttonClearColor
            // 
            this.buttonClearColor.Image = IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.CellRuleControlEdit.ToBitmap();
            this.buttonClearColor.Location = new System.Drawing.Point(5, 95);
            this.buttonClearColor.Name = "buttonClearColor";
            this.buttonClearColor.Size = new System.Drawing.Size(40, 40);
            this.buttonClearColor.TabIndex = 1;
            this.buttonClearColor.UseVisualStyleBackColor = true;
            this.buttonClearColor.Click += new System.EventHandler(this.buttonClearColor_Click);
            // 
            // buttonSetCollor
            // 
            this.buttonSetCollor.Image = IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.CellRuleControlEdit.ToBitmap();
            this.buttonSetCollor.Location = new System.Drawing.Point(5, 49);
            this.buttonSetCollor.Name = "buttonSetCollor";
            this.buttonSetCollor.Size = new System.Drawing.Size(40, 40);
            this.buttonSetCollor.TabIndex = 1;
            this.buttonSetCollor.UseVisualStyleBackColor = true;
            this.buttonSetCollor.Click += new System.EventHandler(this.buttonSetCollor_Click);
            // 
            // buttonAddComment
            // 
            this.buttonAddComment.Image = IXRIFEN.Resources.IXRIFEN.ReportPartExtender.Resource.CellRuleControlEdit.ToBitmap();
            this.buttonAddComment.Location = new System.Drawing.Point(5, 3);
            this.buttonAddComment.Name = "buttonAddComment";
            this.buttonAddComment.Size = new System.Drawing.Size(40, 40);
            this.buttonAddComment.TabIndex = 1;
            this.buttonAddComment.UseVisualStyleBackColor = true;
            this.buttonAddComment.Click += new System.EventHandler(this.buttonAddComment_Click);
            // 
            // CellCommentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.panelButton);
            this.MinimumSize = new System.Drawing.Size(270, 140);
            this.Name = "CellCommentControl";
            this.Size = new System.Drawing.Size(270, 140);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public JCellTag ActiveTagCell { get;  set; }
        public System.Windows.Forms.DataGridViewCell ActiveGridCell { get;  set; }
        public BELLERIA.BLL.Objects.RALDEVIK.Document ReportDocument { get;  set; }
        public BELLERIA.GUI.Win.IGUIManager GUIManager { get;  set; }
        public BELLERIA.GUI.Win.IDocumentControl DocumentControl { get;  set; }
        public IXRIFEN.BLL.GridHelpers.GridNotes GridNotes { get;  set; }
        #endregion

        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button buttonClearColor;
        private System.Windows.Forms.Button buttonSetCollor;
        private System.Windows.Forms.Button buttonAddComment;
        private System.Windows.Forms.ColorDialog colorDialogCommon;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
