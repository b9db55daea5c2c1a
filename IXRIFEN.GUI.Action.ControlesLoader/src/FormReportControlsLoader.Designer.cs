namespace IXRIFEN.GUI.Action.ControlesLoader
{
    partial class FormReportControlsLoader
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportControlsLoader));
            this.fileSelect1 = new BELLERIA.GUI.Win.FileSelect();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.buttonDo = new System.Windows.Forms.Button();
            this.checkBoxDeleteOther = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoreErrors = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoTables = new System.Windows.Forms.CheckBox();
            this.checkBoxShowResults = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.checkBoxTryUseRowsNames = new System.Windows.Forms.CheckBox();
            this.checkBoxUseSubject = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // fileSelect1
            // 
            this.fileSelect1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelect1.Extention = "";
            this.fileSelect1.FilePath = "";
            this.fileSelect1.Location = new System.Drawing.Point(163, 13);
            this.fileSelect1.MinimumSize = new System.Drawing.Size(210, 20);
            this.fileSelect1.Multiselect = false;
            this.fileSelect1.Name = "fileSelect1";
            this.fileSelect1.SaveDialog = false;
            this.fileSelect1.Size = new System.Drawing.Size(1017, 20);
            this.fileSelect1.TabIndex = 0;
            this.fileSelect1.Title = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Файл с контролями (Excel):";
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(163, 89);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(1018, 307);
            this.textBoxLog.TabIndex = 2;
            // 
            // buttonDo
            // 
            this.buttonDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDo.Location = new System.Drawing.Point(1064, 403);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(116, 23);
            this.buttonDo.TabIndex = 3;
            this.buttonDo.Text = "Загрузить";
            this.buttonDo.UseVisualStyleBackColor = true;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // checkBoxDeleteOther
            // 
            this.checkBoxDeleteOther.AutoSize = true;
            this.checkBoxDeleteOther.Checked = true;
            this.checkBoxDeleteOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDeleteOther.Location = new System.Drawing.Point(163, 40);
            this.checkBoxDeleteOther.Name = "checkBoxDeleteOther";
            this.checkBoxDeleteOther.Size = new System.Drawing.Size(149, 17);
            this.checkBoxDeleteOther.TabIndex = 4;
            this.checkBoxDeleteOther.Text = "Удалить существующие";
            this.checkBoxDeleteOther.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoreErrors
            // 
            this.checkBoxIgnoreErrors.AutoSize = true;
            this.checkBoxIgnoreErrors.Location = new System.Drawing.Point(355, 40);
            this.checkBoxIgnoreErrors.Name = "checkBoxIgnoreErrors";
            this.checkBoxIgnoreErrors.Size = new System.Drawing.Size(139, 17);
            this.checkBoxIgnoreErrors.TabIndex = 4;
            this.checkBoxIgnoreErrors.Text = "Игнорировать ошибки";
            this.checkBoxIgnoreErrors.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoTables
            // 
            this.checkBoxAutoTables.AutoSize = true;
            this.checkBoxAutoTables.Checked = true;
            this.checkBoxAutoTables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoTables.Location = new System.Drawing.Point(513, 40);
            this.checkBoxAutoTables.Name = "checkBoxAutoTables";
            this.checkBoxAutoTables.Size = new System.Drawing.Size(246, 17);
            this.checkBoxAutoTables.TabIndex = 4;
            this.checkBoxAutoTables.Text = "Полностью автоматический подбор таблиц";
            this.checkBoxAutoTables.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowResults
            // 
            this.checkBoxShowResults.AutoSize = true;
            this.checkBoxShowResults.Location = new System.Drawing.Point(777, 40);
            this.checkBoxShowResults.Name = "checkBoxShowResults";
            this.checkBoxShowResults.Size = new System.Drawing.Size(142, 17);
            this.checkBoxShowResults.TabIndex = 4;
            this.checkBoxShowResults.Text = "Отображать результат";
            this.checkBoxShowResults.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Тип:";
            // 
            // comboBoxType
            // 
            this.comboBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "Федеральный",
            "Региональный"});
            this.comboBoxType.Location = new System.Drawing.Point(163, 64);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(817, 21);
            this.comboBoxType.TabIndex = 5;
            // 
            // checkBoxTryUseRowsNames
            // 
            this.checkBoxTryUseRowsNames.AutoSize = true;
            this.checkBoxTryUseRowsNames.Checked = true;
            this.checkBoxTryUseRowsNames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTryUseRowsNames.Location = new System.Drawing.Point(925, 39);
            this.checkBoxTryUseRowsNames.Name = "checkBoxTryUseRowsNames";
            this.checkBoxTryUseRowsNames.Size = new System.Drawing.Size(256, 17);
            this.checkBoxTryUseRowsNames.TabIndex = 4;
            this.checkBoxTryUseRowsNames.Text = "Трактовать номер строки как наименование";
            this.checkBoxTryUseRowsNames.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseSubject
            // 
            this.checkBoxUseSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxUseSubject.AutoSize = true;
            this.checkBoxUseSubject.Checked = true;
            this.checkBoxUseSubject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseSubject.Location = new System.Drawing.Point(986, 66);
            this.checkBoxUseSubject.Name = "checkBoxUseSubject";
            this.checkBoxUseSubject.Size = new System.Drawing.Size(194, 17);
            this.checkBoxUseSubject.TabIndex = 4;
            this.checkBoxUseSubject.Text = "Использовать список субъектов";
            this.checkBoxUseSubject.UseVisualStyleBackColor = true;
            // 
            // FormReportControlsLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1193, 429);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.checkBoxUseSubject);
            this.Controls.Add(this.checkBoxTryUseRowsNames);
            this.Controls.Add(this.checkBoxShowResults);
            this.Controls.Add(this.checkBoxAutoTables);
            this.Controls.Add(this.checkBoxIgnoreErrors);
            this.Controls.Add(this.checkBoxDeleteOther);
            this.Controls.Add(this.buttonDo);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileSelect1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(630, 330);
            this.Name = "FormReportControlsLoader";
            this.Text = "Загрузка контролей";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BELLERIA.GUI.Win.FileSelect fileSelect1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button buttonDo;
        private System.Windows.Forms.CheckBox checkBoxDeleteOther;
        private System.Windows.Forms.CheckBox checkBoxIgnoreErrors;
        private System.Windows.Forms.CheckBox checkBoxAutoTables;
        private System.Windows.Forms.CheckBox checkBoxShowResults;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.CheckBox checkBoxTryUseRowsNames;
        private System.Windows.Forms.CheckBox checkBoxUseSubject;
    }
}
