namespace BELLERIA.GUI.Win.Actions.ModeBuilder
{
    partial class FieldResctrictionUserControl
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFieldName = new System.Windows.Forms.Label();
            this.checkBoxFieldAllowRead = new System.Windows.Forms.CheckBox();
            this.checkBoxFieldAllowWrite = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelFieldName
            // 
            this.labelFieldName.AutoSize = true;
            this.labelFieldName.Location = new System.Drawing.Point(4, 0);
            this.labelFieldName.Name = "labelFieldName";
            this.labelFieldName.Size = new System.Drawing.Size(56, 13);
            this.labelFieldName.TabIndex = 0;
            this.labelFieldName.Text = "Имя поля";
            // 
            // checkBoxFieldAllowRead
            // 
            this.checkBoxFieldAllowRead.AutoSize = true;
            this.checkBoxFieldAllowRead.Location = new System.Drawing.Point(7, 16);
            this.checkBoxFieldAllowRead.Name = "checkBoxFieldAllowRead";
            this.checkBoxFieldAllowRead.Size = new System.Drawing.Size(80, 17);
            this.checkBoxFieldAllowRead.TabIndex = 1;
            this.checkBoxFieldAllowRead.Text = "Allow Read";
            this.checkBoxFieldAllowRead.UseVisualStyleBackColor = true;
            this.checkBoxFieldAllowRead.CheckedChanged += new System.EventHandler(this.checkBoxFieldAllowRead_CheckedChanged);
            // 
            // checkBoxFieldAllowWrite
            // 
            this.checkBoxFieldAllowWrite.AutoSize = true;
            this.checkBoxFieldAllowWrite.Location = new System.Drawing.Point(7, 37);
            this.checkBoxFieldAllowWrite.Name = "checkBoxFieldAllowWrite";
            this.checkBoxFieldAllowWrite.Size = new System.Drawing.Size(79, 17);
            this.checkBoxFieldAllowWrite.TabIndex = 2;
            this.checkBoxFieldAllowWrite.Text = "Allow Write";
            this.checkBoxFieldAllowWrite.UseVisualStyleBackColor = true;
            this.checkBoxFieldAllowWrite.CheckedChanged += new System.EventHandler(this.checkBoxFieldAllowWrite_CheckedChanged);
            // 
            // FieldResctrictionUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxFieldAllowWrite);
            this.Controls.Add(this.checkBoxFieldAllowRead);
            this.Controls.Add(this.labelFieldName);
            this.Name = "FieldResctrictionUserControl";
            this.Size = new System.Drawing.Size(178, 57);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFieldName;
        private System.Windows.Forms.CheckBox checkBoxFieldAllowRead;
        private System.Windows.Forms.CheckBox checkBoxFieldAllowWrite;
    }
}
