namespace TelleMex
{
    partial class FormExtraCellLoader
    {
        /// <summary>
        /// Требуется переменная конструктора.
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
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxCheckPreSetCellsVIAHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxVIANonDigit = new System.Windows.Forms.CheckBox();
            this.checkBoxColoredDisable = new System.Windows.Forms.CheckBox();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.buttonDo = new System.Windows.Forms.Button();
            this.checkBoxDeleteAll = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckMask = new System.Windows.Forms.CheckBox();
            this.checkBoxLockFilled = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxCheckPreSetCellsVIAHeader
            // 
            this.checkBoxCheckPreSetCellsVIAHeader.AutoSize = true;
            this.checkBoxCheckPreSetCellsVIAHeader.Location = new System.Drawing.Point(13, 13);
            this.checkBoxCheckPreSetCellsVIAHeader.Name = "checkBoxCheckPreSetCellsVIAHeader";
            this.checkBoxCheckPreSetCellsVIAHeader.Size = new System.Drawing.Size(344, 17);
            this.checkBoxCheckPreSetCellsVIAHeader.TabIndex = 0;
            this.checkBoxCheckPreSetCellsVIAHeader.Text = "Проверять предустановленные данные (согласно типу графы)";
            this.checkBoxCheckPreSetCellsVIAHeader.UseVisualStyleBackColor = true;
            // 
            // checkBoxVIANonDigit
            // 
            this.checkBoxVIANonDigit.AutoSize = true;
            this.checkBoxVIANonDigit.Location = new System.Drawing.Point(13, 36);
            this.checkBoxVIANonDigit.Name = "checkBoxVIANonDigit";
            this.checkBoxVIANonDigit.Size = new System.Drawing.Size(366, 17);
            this.checkBoxVIANonDigit.TabIndex = 0;
            this.checkBoxVIANonDigit.Text = "Проверять предустановленные данные (веденному не цифровому)";
            this.checkBoxVIANonDigit.UseVisualStyleBackColor = true;
            // 
            // checkBoxColoredDisable
            // 
            this.checkBoxColoredDisable.AutoSize = true;
            this.checkBoxColoredDisable.Location = new System.Drawing.Point(13, 59);
            this.checkBoxColoredDisable.Name = "checkBoxColoredDisable";
            this.checkBoxColoredDisable.Size = new System.Drawing.Size(305, 17);
            this.checkBoxColoredDisable.TabIndex = 0;
            this.checkBoxColoredDisable.Text = "Блокировать ячейки помеченные цветом (без формул)";
            this.checkBoxColoredDisable.UseVisualStyleBackColor = true;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(13, 152);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.Size = new System.Drawing.Size(919, 235);
            this.textBoxLog.TabIndex = 1;
            // 
            // buttonDo
            // 
            this.buttonDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDo.Location = new System.Drawing.Point(818, 395);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(113, 23);
            this.buttonDo.TabIndex = 2;
            this.buttonDo.Text = "Запустить";
            this.buttonDo.UseVisualStyleBackColor = true;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // checkBoxDeleteAll
            // 
            this.checkBoxDeleteAll.AutoSize = true;
            this.checkBoxDeleteAll.Checked = true;
            this.checkBoxDeleteAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDeleteAll.Location = new System.Drawing.Point(13, 82);
            this.checkBoxDeleteAll.Name = "checkBoxDeleteAll";
            this.checkBoxDeleteAll.Size = new System.Drawing.Size(233, 17);
            this.checkBoxDeleteAll.TabIndex = 0;
            this.checkBoxDeleteAll.Text = "Удалить все предустановленные ячейки";
            this.checkBoxDeleteAll.UseVisualStyleBackColor = true;
            // 
            // checkBoxCheckMask
            // 
            this.checkBoxCheckMask.AutoSize = true;
            this.checkBoxCheckMask.Location = new System.Drawing.Point(13, 105);
            this.checkBoxCheckMask.Name = "checkBoxCheckMask";
            this.checkBoxCheckMask.Size = new System.Drawing.Size(221, 17);
            this.checkBoxCheckMask.TabIndex = 0;
            this.checkBoxCheckMask.Text = "Проверить соответствие маски ввода";
            this.checkBoxCheckMask.UseVisualStyleBackColor = true;
            // 
            // checkBoxLockFilled
            // 
            this.checkBoxLockFilled.AutoSize = true;
            this.checkBoxLockFilled.Checked = true;
            this.checkBoxLockFilled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLockFilled.Location = new System.Drawing.Point(13, 128);
            this.checkBoxLockFilled.Name = "checkBoxLockFilled";
            this.checkBoxLockFilled.Size = new System.Drawing.Size(439, 17);
            this.checkBoxLockFilled.TabIndex = 0;
            this.checkBoxLockFilled.Text = "Блокировать заполненные (не совместимо с предустановленными значениями!)";
            this.checkBoxLockFilled.UseVisualStyleBackColor = true;
            this.checkBoxLockFilled.CheckedChanged += new System.EventHandler(this.checkBoxLockFilled_CheckedChanged);
            // 
            // FormExtraCellLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 426);
            this.Controls.Add(this.buttonDo);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.checkBoxLockFilled);
            this.Controls.Add(this.checkBoxCheckMask);
            this.Controls.Add(this.checkBoxDeleteAll);
            this.Controls.Add(this.checkBoxColoredDisable);
            this.Controls.Add(this.checkBoxVIANonDigit);
            this.Controls.Add(this.checkBoxCheckPreSetCellsVIAHeader);
            this.Name = "FormExtraCellLoader";
            this.Text = "Чтение предустановленных и заблокированных ячеек из Excel";
            this.Load += new System.EventHandler(this.FormExtraCellLoader_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxCheckPreSetCellsVIAHeader;
        private System.Windows.Forms.CheckBox checkBoxVIANonDigit;
        private System.Windows.Forms.CheckBox checkBoxColoredDisable;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button buttonDo;
        private System.Windows.Forms.CheckBox checkBoxDeleteAll;
        private System.Windows.Forms.CheckBox checkBoxCheckMask;
        private System.Windows.Forms.CheckBox checkBoxLockFilled;
    }
}
