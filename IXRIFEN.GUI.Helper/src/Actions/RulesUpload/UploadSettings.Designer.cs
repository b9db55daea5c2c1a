namespace IXRIFEN.GUI.Helper.Actions.RulesUpload
{
    partial class UploadSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxUploadRule = new System.Windows.Forms.CheckBox();
            this.checkBoxUploadControles = new System.Windows.Forms.CheckBox();
            this.checkBoxUploadStruct = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxUploadRule
            // 
            this.checkBoxUploadRule.AutoSize = true;
            this.checkBoxUploadRule.Checked = true;
            this.checkBoxUploadRule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUploadRule.Location = new System.Drawing.Point(13, 13);
            this.checkBoxUploadRule.Name = "checkBoxUploadRule";
            this.checkBoxUploadRule.Size = new System.Drawing.Size(125, 17);
            this.checkBoxUploadRule.TabIndex = 0;
            this.checkBoxUploadRule.Text = "Обновить формулы";
            this.checkBoxUploadRule.UseVisualStyleBackColor = true;
            // 
            // checkBoxUploadControles
            // 
            this.checkBoxUploadControles.AutoSize = true;
            this.checkBoxUploadControles.Checked = true;
            this.checkBoxUploadControles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUploadControles.Location = new System.Drawing.Point(12, 36);
            this.checkBoxUploadControles.Name = "checkBoxUploadControles";
            this.checkBoxUploadControles.Size = new System.Drawing.Size(125, 17);
            this.checkBoxUploadControles.TabIndex = 0;
            this.checkBoxUploadControles.Text = "Обновить контроли";
            this.checkBoxUploadControles.UseVisualStyleBackColor = true;
            // 
            // checkBoxUploadStruct
            // 
            this.checkBoxUploadStruct.AutoSize = true;
            this.checkBoxUploadStruct.Location = new System.Drawing.Point(12, 59);
            this.checkBoxUploadStruct.Name = "checkBoxUploadStruct";
            this.checkBoxUploadStruct.Size = new System.Drawing.Size(196, 17);
            this.checkBoxUploadStruct.TabIndex = 0;
            this.checkBoxUploadStruct.Text = "Обновить структуру (Осторожно!)";
            this.checkBoxUploadStruct.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(172, 82);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Выполнить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // UploadSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 112);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBoxUploadStruct);
            this.Controls.Add(this.checkBoxUploadControles);
            this.Controls.Add(this.checkBoxUploadRule);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadSettings";
            this.ShowInTaskbar = false;
            this.Text = "Обновление отчётов";
            this.Load += new System.EventHandler(this.UploadSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxUploadRule;
        private System.Windows.Forms.CheckBox checkBoxUploadControles;
        private System.Windows.Forms.CheckBox checkBoxUploadStruct;
        private System.Windows.Forms.Button button1;
    }
}
