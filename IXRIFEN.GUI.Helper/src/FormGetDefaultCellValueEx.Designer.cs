namespace IXRIFEN.GUI.Helper
{
    partial class FormGetDefaultCellValue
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
            this.radioButtonTherapy = new System.Windows.Forms.RadioButton();
            this.comboBoxTherapyData = new System.Windows.Forms.ComboBox();
            this.radioButtonDRAROLIO = new System.Windows.Forms.RadioButton();
            this.comboBoxDRAROLIOData = new System.Windows.Forms.ComboBox();
            this.radioButtonStringPreset = new System.Windows.Forms.RadioButton();
            this.textBoxPreDefData = new System.Windows.Forms.TextBox();
            this.buttonSetNewValues = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonTherapy
            // 
            this.radioButtonTherapy.AutoSize = true;
            this.radioButtonTherapy.Location = new System.Drawing.Point(13, 14);
            this.radioButtonTherapy.Name = "radioButtonTherapy";
            this.radioButtonTherapy.Size = new System.Drawing.Size(234, 17);
            this.radioButtonTherapy.TabIndex = 0;
            this.radioButtonTherapy.Text = "Значение для терапевтического участка:";
            this.radioButtonTherapy.UseVisualStyleBackColor = true;
            // 
            // comboBoxTherapyData
            // 
            this.comboBoxTherapyData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTherapyData.FormattingEnabled = true;
            this.comboBoxTherapyData.Location = new System.Drawing.Point(295, 13);
            this.comboBoxTherapyData.Name = "comboBoxTherapyData";
            this.comboBoxTherapyData.Size = new System.Drawing.Size(607, 21);
            this.comboBoxTherapyData.TabIndex = 1;
            // 
            // radioButtonDRAROLIO
            // 
            this.radioButtonDRAROLIO.AutoSize = true;
            this.radioButtonDRAROLIO.Checked = true;
            this.radioButtonDRAROLIO.Location = new System.Drawing.Point(13, 41);
            this.radioButtonDRAROLIO.Name = "radioButtonDRAROLIO";
            this.radioButtonDRAROLIO.Size = new System.Drawing.Size(211, 17);
            this.radioButtonDRAROLIO.TabIndex = 0;
            this.radioButtonDRAROLIO.TabStop = true;
            this.radioButtonDRAROLIO.Text = "Данные Медицинской Организации:";
            this.radioButtonDRAROLIO.UseVisualStyleBackColor = true;
            // 
            // comboBoxDRAROLIOData
            // 
            this.comboBoxDRAROLIOData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDRAROLIOData.FormattingEnabled = true;
            this.comboBoxDRAROLIOData.Location = new System.Drawing.Point(295, 40);
            this.comboBoxDRAROLIOData.Name = "comboBoxDRAROLIOData";
            this.comboBoxDRAROLIOData.Size = new System.Drawing.Size(607, 21);
            this.comboBoxDRAROLIOData.TabIndex = 1;
            // 
            // radioButtonStringPreset
            // 
            this.radioButtonStringPreset.AutoSize = true;
            this.radioButtonStringPreset.Location = new System.Drawing.Point(13, 69);
            this.radioButtonStringPreset.Name = "radioButtonStringPreset";
            this.radioButtonStringPreset.Size = new System.Drawing.Size(157, 17);
            this.radioButtonStringPreset.TabIndex = 0;
            this.radioButtonStringPreset.Text = "Установленное значение:";
            this.radioButtonStringPreset.UseVisualStyleBackColor = true;
            // 
            // textBoxPreDefData
            // 
            this.textBoxPreDefData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPreDefData.Location = new System.Drawing.Point(295, 68);
            this.textBoxPreDefData.Multiline = true;
            this.textBoxPreDefData.Name = "textBoxPreDefData";
            this.textBoxPreDefData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxPreDefData.Size = new System.Drawing.Size(607, 146);
            this.textBoxPreDefData.TabIndex = 2;
            // 
            // buttonSetNewValues
            // 
            this.buttonSetNewValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetNewValues.Location = new System.Drawing.Point(827, 222);
            this.buttonSetNewValues.Name = "buttonSetNewValues";
            this.buttonSetNewValues.Size = new System.Drawing.Size(75, 23);
            this.buttonSetNewValues.TabIndex = 3;
            this.buttonSetNewValues.Text = "Установить";
            this.buttonSetNewValues.UseVisualStyleBackColor = true;
            this.buttonSetNewValues.Click += new System.EventHandler(this.buttonSetNewValues_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.Location = new System.Drawing.Point(295, 222);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.Text = "Очистить";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // FormGetDefaultCellValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 257);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonSetNewValues);
            this.Controls.Add(this.textBoxPreDefData);
            this.Controls.Add(this.comboBoxDRAROLIOData);
            this.Controls.Add(this.comboBoxTherapyData);
            this.Controls.Add(this.radioButtonStringPreset);
            this.Controls.Add(this.radioButtonDRAROLIO);
            this.Controls.Add(this.radioButtonTherapy);
            this.Name = "FormGetDefaultCellValue";
            this.Text = "FormGetDefaultCellValue";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonTherapy;
        private System.Windows.Forms.ComboBox comboBoxTherapyData;
        private System.Windows.Forms.RadioButton radioButtonDRAROLIO;
        private System.Windows.Forms.ComboBox comboBoxDRAROLIOData;
        private System.Windows.Forms.RadioButton radioButtonStringPreset;
        private System.Windows.Forms.TextBox textBoxPreDefData;
        private System.Windows.Forms.Button buttonSetNewValues;
        private System.Windows.Forms.Button buttonClear;
    }
}
