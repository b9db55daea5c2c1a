namespace IXRIFEN.JSONReportBuilder
{
    partial class FormNewReports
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
            this.buttonGetPeriod = new System.Windows.Forms.Button();
            this.textBoxPeriod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxAllInList = new System.Windows.Forms.CheckBox();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBoxChoosed = new System.Windows.Forms.CheckBox();
            this.checkBoxForceReplace = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBarProcess = new System.Windows.Forms.ProgressBar();
            this.guiRowChooseTable = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
            this.SuspendLayout();
            // 
            // buttonGetPeriod
            // 
            this.buttonGetPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetPeriod.Location = new System.Drawing.Point(1001, 12);
            this.buttonGetPeriod.Name = "buttonGetPeriod";
            this.buttonGetPeriod.Size = new System.Drawing.Size(46, 20);
            this.buttonGetPeriod.TabIndex = 12;
            this.buttonGetPeriod.Text = "...";
            this.buttonGetPeriod.UseVisualStyleBackColor = true;
            this.buttonGetPeriod.Click += new System.EventHandler(this.buttonGetPeriod_Click);
            // 
            // textBoxPeriod
            // 
            this.textBoxPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPeriod.Enabled = false;
            this.textBoxPeriod.Location = new System.Drawing.Point(129, 12);
            this.textBoxPeriod.Name = "textBoxPeriod";
            this.textBoxPeriod.Size = new System.Drawing.Size(869, 20);
            this.textBoxPeriod.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Период:";
            // 
            // checkBoxAllInList
            // 
            this.checkBoxAllInList.AutoSize = true;
            this.checkBoxAllInList.Checked = true;
            this.checkBoxAllInList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllInList.Location = new System.Drawing.Point(129, 46);
            this.checkBoxAllInList.Name = "checkBoxAllInList";
            this.checkBoxAllInList.Size = new System.Drawing.Size(189, 17);
            this.checkBoxAllInList.TabIndex = 14;
            this.checkBoxAllInList.Text = "Для всех организаций в списке";
            this.checkBoxAllInList.UseVisualStyleBackColor = true;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(129, 96);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(918, 232);
            this.textBoxLog.TabIndex = 15;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(971, 338);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = "Создать";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkBoxChoosed
            // 
            this.checkBoxChoosed.AutoSize = true;
            this.checkBoxChoosed.Location = new System.Drawing.Point(319, 46);
            this.checkBoxChoosed.Name = "checkBoxChoosed";
            this.checkBoxChoosed.Size = new System.Drawing.Size(82, 17);
            this.checkBoxChoosed.TabIndex = 14;
            this.checkBoxChoosed.Text = "Выборочно";
            this.checkBoxChoosed.UseVisualStyleBackColor = true;
            // 
            // checkBoxForceReplace
            // 
            this.checkBoxForceReplace.AutoSize = true;
            this.checkBoxForceReplace.Location = new System.Drawing.Point(407, 46);
            this.checkBoxForceReplace.Name = "checkBoxForceReplace";
            this.checkBoxForceReplace.Size = new System.Drawing.Size(156, 17);
            this.checkBoxForceReplace.TabIndex = 14;
            this.checkBoxForceReplace.Text = "Заменить существующие";
            this.checkBoxForceReplace.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Организации:";
            // 
            // progressBarProcess
            // 
            this.progressBarProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarProcess.Location = new System.Drawing.Point(129, 338);
            this.progressBarProcess.Name = "progressBarProcess";
            this.progressBarProcess.Size = new System.Drawing.Size(836, 23);
            this.progressBarProcess.TabIndex = 18;
            this.progressBarProcess.Visible = false;
            // 
            // guiRowChooseTable
            // 
            this.guiRowChooseTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.guiRowChooseTable.Enabled = false;
            this.guiRowChooseTable.Location = new System.Drawing.Point(129, 69);
            this.guiRowChooseTable.Name = "guiRowChooseTable";
            this.guiRowChooseTable.Size = new System.Drawing.Size(917, 21);
            this.guiRowChooseTable.TabIndex = 17;
            this.guiRowChooseTable.OnSelect += new System.EventHandler(this.guiRowChooseTable_OnSelect);
            // 
            // FormNewReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 368);
            this.Controls.Add(this.progressBarProcess);
            this.Controls.Add(this.guiRowChooseTable);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.checkBoxForceReplace);
            this.Controls.Add(this.checkBoxChoosed);
            this.Controls.Add(this.checkBoxAllInList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonGetPeriod);
            this.Controls.Add(this.textBoxPeriod);
            this.Name = "FormNewReports";
            this.Text = "Создание отчётности";
            this.Load += new System.EventHandler(this.FormNewReports_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonGetPeriod;
        private System.Windows.Forms.TextBox textBoxPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxAllInList;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBoxChoosed;
        private System.Windows.Forms.CheckBox checkBoxForceReplace;
        private IXRIFEN.GUI.Helper.Common.GUIRowChoose guiRowChooseTable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBarProcess;
    }
}
