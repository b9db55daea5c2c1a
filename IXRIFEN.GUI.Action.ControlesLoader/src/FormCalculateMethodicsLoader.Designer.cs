namespace IXRIFEN.GUI.Action.ControlesLoader
{
    partial class FormCalculateMethodicsLoader
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCalculateMethodicsLoader));
            this.checkBoxShowResults = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoTables = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoreErrors = new System.Windows.Forms.CheckBox();
            this.checkBoxDeleteOther = new System.Windows.Forms.CheckBox();
            this.buttonDo = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fileSelect1 = new BELLERIA.GUI.Win.FileSelect();
            this.SuspendLayout();
            // 
            // checkBoxShowResults
            // 
            this.checkBoxShowResults.AutoSize = true;
            this.checkBoxShowResults.Location = new System.Drawing.Point(777, 35);
            this.checkBoxShowResults.Name = "checkBoxShowResults";
            this.checkBoxShowResults.Size = new System.Drawing.Size(142, 17);
            this.checkBoxShowResults.TabIndex = 9;
            this.checkBoxShowResults.Text = "Отображать результат";
            this.checkBoxShowResults.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoTables
            // 
            this.checkBoxAutoTables.AutoSize = true;
            this.checkBoxAutoTables.Checked = true;
            this.checkBoxAutoTables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoTables.Location = new System.Drawing.Point(513, 35);
            this.checkBoxAutoTables.Name = "checkBoxAutoTables";
            this.checkBoxAutoTables.Size = new System.Drawing.Size(246, 17);
            this.checkBoxAutoTables.TabIndex = 10;
            this.checkBoxAutoTables.Text = "Полностью автоматический подбор таблиц";
            this.checkBoxAutoTables.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoreErrors
            // 
            this.checkBoxIgnoreErrors.AutoSize = true;
            this.checkBoxIgnoreErrors.Location = new System.Drawing.Point(355, 35);
            this.checkBoxIgnoreErrors.Name = "checkBoxIgnoreErrors";
            this.checkBoxIgnoreErrors.Size = new System.Drawing.Size(139, 17);
            this.checkBoxIgnoreErrors.TabIndex = 11;
            this.checkBoxIgnoreErrors.Text = "Игнорировать ошибки";
            this.checkBoxIgnoreErrors.UseVisualStyleBackColor = true;
            // 
            // checkBoxDeleteOther
            // 
            this.checkBoxDeleteOther.AutoSize = true;
            this.checkBoxDeleteOther.Checked = true;
            this.checkBoxDeleteOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDeleteOther.Location = new System.Drawing.Point(163, 35);
            this.checkBoxDeleteOther.Name = "checkBoxDeleteOther";
            this.checkBoxDeleteOther.Size = new System.Drawing.Size(149, 17);
            this.checkBoxDeleteOther.TabIndex = 12;
            this.checkBoxDeleteOther.Text = "Удалить существующие";
            this.checkBoxDeleteOther.UseVisualStyleBackColor = true;
            // 
            // buttonDo
            // 
            this.buttonDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDo.Location = new System.Drawing.Point(1064, 398);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(116, 23);
            this.buttonDo.TabIndex = 8;
            this.buttonDo.Text = "Загрузить";
            this.buttonDo.UseVisualStyleBackColor = true;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(163, 58);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(1018, 333);
            this.textBoxLog.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 26);
            this.label1.TabIndex = 6;
            this.label1.Text = "Файл с методиками\r\n(Excel):";
            // 
            // fileSelect1
            // 
            this.fileSelect1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSelect1.Extention = "";
            this.fileSelect1.FilePath = "";
            this.fileSelect1.Location = new System.Drawing.Point(163, 8);
            this.fileSelect1.MinimumSize = new System.Drawing.Size(210, 20);
            this.fileSelect1.Multiselect = false;
            this.fileSelect1.Name = "fileSelect1";
            this.fileSelect1.SaveDialog = false;
            this.fileSelect1.Size = new System.Drawing.Size(1017, 20);
            this.fileSelect1.TabIndex = 5;
            this.fileSelect1.Title = "";
            // 
            // FormCalculateMethodicsLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1193, 429);
            this.Controls.Add(this.checkBoxShowResults);
            this.Controls.Add(this.checkBoxAutoTables);
            this.Controls.Add(this.checkBoxIgnoreErrors);
            this.Controls.Add(this.checkBoxDeleteOther);
            this.Controls.Add(this.buttonDo);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileSelect1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCalculateMethodicsLoader";
            this.Text = "Загрузка расчётных методик";
            this.Load += new System.EventHandler(this.FormCalculateMethodicsLoader_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxShowResults;
        private System.Windows.Forms.CheckBox checkBoxAutoTables;
        private System.Windows.Forms.CheckBox checkBoxIgnoreErrors;
        private System.Windows.Forms.CheckBox checkBoxDeleteOther;
        private System.Windows.Forms.Button buttonDo;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Label label1;
        private BELLERIA.GUI.Win.FileSelect fileSelect1;
    }
}
