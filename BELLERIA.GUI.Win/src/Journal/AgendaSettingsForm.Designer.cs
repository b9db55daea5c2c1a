using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Journal
{
	partial class AgendaSettingsForm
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
			this.labelStartDT = new System.Windows.Forms.Label();
			this.comboBoxStartDT = new System.Windows.Forms.ComboBox();
			this.labelEndDT = new System.Windows.Forms.Label();
			this.comboBoxEndDT = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxCountOfDays = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxBrief = new System.Windows.Forms.ComboBox();
			this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxPart = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxPartStartField = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxPartEndField = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelStartDT
			// 
			this.labelStartDT.AutoSize = true;
			this.labelStartDT.Location = new System.Drawing.Point(13, 13);
			this.labelStartDT.Name = "labelStartDT";
			this.labelStartDT.Size = new System.Drawing.Size(161, 17);
			this.labelStartDT.TabIndex = 0;
			this.labelStartDT.Text = "Поле - начальная дата";
			// 
			// comboBoxStartDT
			// 
			this.comboBoxStartDT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxStartDT.FormattingEnabled = true;
			this.comboBoxStartDT.Location = new System.Drawing.Point(186, 13);
			this.comboBoxStartDT.Name = "comboBoxStartDT";
			this.comboBoxStartDT.Size = new System.Drawing.Size(504, 24);
			this.comboBoxStartDT.TabIndex = 1;
			this.comboBoxStartDT.SelectedIndexChanged += new System.EventHandler(this.comboBoxStartDT_SelectedIndexChanged);
			// 
			// labelEndDT
			// 
			this.labelEndDT.AutoSize = true;
			this.labelEndDT.Location = new System.Drawing.Point(13, 43);
			this.labelEndDT.Name = "labelEndDT";
			this.labelEndDT.Size = new System.Drawing.Size(153, 17);
			this.labelEndDT.TabIndex = 0;
			this.labelEndDT.Text = "Поле - конечная дата";
			// 
			// comboBoxEndDT
			// 
			this.comboBoxEndDT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxEndDT.FormattingEnabled = true;
			this.comboBoxEndDT.Location = new System.Drawing.Point(186, 43);
			this.comboBoxEndDT.Name = "comboBoxEndDT";
			this.comboBoxEndDT.Size = new System.Drawing.Size(504, 24);
			this.comboBoxEndDT.TabIndex = 1;
			this.comboBoxEndDT.TextChanged += new System.EventHandler(this.comboBoxEndDT_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 103);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(177, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Автообновление (секунд)";
			// 
			// textBoxCountOfDays
			// 
			this.textBoxCountOfDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCountOfDays.Location = new System.Drawing.Point(186, 103);
			this.textBoxCountOfDays.Name = "textBoxCountOfDays";
			this.textBoxCountOfDays.Size = new System.Drawing.Size(504, 22);
			this.textBoxCountOfDays.TabIndex = 2;
			this.textBoxCountOfDays.Text = "15";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 73);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 17);
			this.label2.TabIndex = 0;
			this.label2.Text = "Поле - текст";
			// 
			// comboBoxBrief
			// 
			this.comboBoxBrief.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxBrief.FormattingEnabled = true;
			this.comboBoxBrief.Location = new System.Drawing.Point(186, 73);
			this.comboBoxBrief.Name = "comboBoxBrief";
			this.comboBoxBrief.Size = new System.Drawing.Size(504, 24);
			this.comboBoxBrief.TabIndex = 1;
			// 
			// okButtons1
			// 
			this.okButtons1.AllowIcons = false;
			this.okButtons1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.okButtons1.ButtonApplyVisible = false;
			this.okButtons1.ButtonCancelVisible = true;
			this.okButtons1.ButtonOKEnabled = true;
			this.okButtons1.ButtonOKVisible = true;
			this.okButtons1.ButtonSaveEnabled = true;
			this.okButtons1.ButtonSaveVisible = true;
			this.okButtons1.InterfaceResource = null;
			this.okButtons1.Location = new System.Drawing.Point(186, 216);
			this.okButtons1.Name = "okButtons1";
			this.okButtons1.Size = new System.Drawing.Size(504, 31);
			this.okButtons1.TabIndex = 3;
			this.okButtons1.OK_Click += new System.EventHandler(this.okButtons1_OK_Click);
			this.okButtons1.Cancel_Click += new System.EventHandler(this.okButtons1_Cancel_Click);
			this.okButtons1.Save_Click += new System.EventHandler(this.okButtons1_Save_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 131);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 17);
			this.label3.TabIndex = 0;
			this.label3.Text = "Часть";
			// 
			// textBoxPart
			// 
			this.textBoxPart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPart.Location = new System.Drawing.Point(186, 131);
			this.textBoxPart.Name = "textBoxPart";
			this.textBoxPart.Size = new System.Drawing.Size(504, 22);
			this.textBoxPart.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 159);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 17);
			this.label4.TabIndex = 0;
			this.label4.Text = "Поле начальная дата";
			// 
			// textBoxPartStartField
			// 
			this.textBoxPartStartField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPartStartField.Location = new System.Drawing.Point(186, 159);
			this.textBoxPartStartField.Name = "textBoxPartStartField";
			this.textBoxPartStartField.Size = new System.Drawing.Size(504, 22);
			this.textBoxPartStartField.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(13, 187);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(153, 17);
			this.label5.TabIndex = 0;
			this.label5.Text = "Поле - конечная дата";
			// 
			// textBoxPartEndField
			// 
			this.textBoxPartEndField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPartEndField.Location = new System.Drawing.Point(186, 187);
			this.textBoxPartEndField.Name = "textBoxPartEndField";
			this.textBoxPartEndField.Size = new System.Drawing.Size(504, 22);
			this.textBoxPartEndField.TabIndex = 2;
			// 
			// AgendaSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(702, 248);
			this.Controls.Add(this.okButtons1);
			this.Controls.Add(this.textBoxPartEndField);
			this.Controls.Add(this.textBoxPartStartField);
			this.Controls.Add(this.textBoxPart);
			this.Controls.Add(this.textBoxCountOfDays);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBoxBrief);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBoxEndDT);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelEndDT);
			this.Controls.Add(this.comboBoxStartDT);
			this.Controls.Add(this.labelStartDT);
			this.MaximumSize = new System.Drawing.Size(1667, 295);
			this.MinimumSize = new System.Drawing.Size(449, 295);
			this.Name = "AgendaSettingsForm";
			this.Text = "Agenda Settings";
			this.Load += new System.EventHandler(this.AgendaSettings_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelStartDT;
		private System.Windows.Forms.ComboBox comboBoxStartDT;
		private System.Windows.Forms.Label labelEndDT;
		private System.Windows.Forms.ComboBox comboBoxEndDT;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxCountOfDays;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxBrief;
		private GUI.Win.Common.OkButtons okButtons1;  

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxPartStartField;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxPartEndField;
    }
}
