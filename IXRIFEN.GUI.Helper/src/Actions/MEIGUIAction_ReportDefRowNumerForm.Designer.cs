namespace IXRIFEN.GUI.Helper.Actions
{
    partial class MEIGUIAction_ReportDefRowNumerForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MEIGUIAction_ReportDefRowNumerForm));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.buttonDo = new System.Windows.Forms.Button();
            this.progressBarPieces = new System.Windows.Forms.ProgressBar();
            this.progressBarTables = new System.Windows.Forms.ProgressBar();
            this.timerAutoCreate = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(549, 52);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(16, 169);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(908, 204);
            this.textBoxLog.TabIndex = 1;
            // 
            // buttonDo
            // 
            this.buttonDo.Location = new System.Drawing.Point(16, 81);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(156, 23);
            this.buttonDo.TabIndex = 2;
            this.buttonDo.Text = "Выполнить";
            this.buttonDo.UseVisualStyleBackColor = true;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // progressBarPieces
            // 
            this.progressBarPieces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarPieces.Location = new System.Drawing.Point(16, 111);
            this.progressBarPieces.Name = "progressBarPieces";
            this.progressBarPieces.Size = new System.Drawing.Size(908, 23);
            this.progressBarPieces.TabIndex = 3;
            // 
            // progressBarTables
            // 
            this.progressBarTables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarTables.Location = new System.Drawing.Point(16, 140);
            this.progressBarTables.Name = "progressBarTables";
            this.progressBarTables.Size = new System.Drawing.Size(908, 23);
            this.progressBarTables.TabIndex = 3;
            // 
            // timerAutoCreate
            // 
            this.timerAutoCreate.Interval = 1000;
            this.timerAutoCreate.Tick += new System.EventHandler(this.timerAutoCreate_Tick);
            // 
            // MEIGUIAction_ReportDefRowNumerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 385);
            this.Controls.Add(this.progressBarTables);
            this.Controls.Add(this.progressBarPieces);
            this.Controls.Add(this.buttonDo);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.label1);
            this.Name = "MEIGUIAction_ReportDefRowNumerForm";
            this.Text = "Автоматическая подстройка нумерации строк";
            this.Load += new System.EventHandler(this.MEIGUIAction_ReportDefRowNumerForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button buttonDo;
        private System.Windows.Forms.ProgressBar progressBarPieces;
        private System.Windows.Forms.ProgressBar progressBarTables;
        private System.Windows.Forms.Timer timerAutoCreate;
    }
}
