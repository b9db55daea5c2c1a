namespace IXRIFEN.GUI.Helper.Actions.Spravka
{
	partial class FormSpravkaSubDetails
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
			this.buttonDO = new System.Windows.Forms.Button();
			this.ucSpravkaMain1 = new IXRIFEN.GUI.Helper.Actions.Spravka.UCSpravkaMain();
			this.guiRowChooseReport = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonGetPeriod = new System.Windows.Forms.Button();
			this.textBoxPeriod = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonDO
			// 
			this.buttonDO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDO.Location = new System.Drawing.Point(903, 175);
			this.buttonDO.Name = "buttonDO";
			this.buttonDO.Size = new System.Drawing.Size(75, 23);
			this.buttonDO.TabIndex = 1;
			this.buttonDO.Text = "Установить";
			this.buttonDO.UseVisualStyleBackColor = true;
			this.buttonDO.Click += new System.EventHandler(this.buttonDO_Click);
			// 
			// ucSpravkaMain1
			// 
			this.ucSpravkaMain1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ucSpravkaMain1.Location = new System.Drawing.Point(12, 37);
			this.ucSpravkaMain1.Name = "ucSpravkaMain1";
			this.ucSpravkaMain1.Size = new System.Drawing.Size(969, 104);
			this.ucSpravkaMain1.TabIndex = 0;
			// 
			// guiRowChooseReport
			// 
			this.guiRowChooseReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.guiRowChooseReport.Location = new System.Drawing.Point(159, 10);
			this.guiRowChooseReport.Name = "guiRowChooseReport";
			this.guiRowChooseReport.Size = new System.Drawing.Size(819, 21);
			this.guiRowChooseReport.TabIndex = 7;
			this.guiRowChooseReport.OnSelect += new System.EventHandler(this.guiRowChooseReport_OnSelect);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Отчёт";
			// 
			// buttonGetPeriod
			// 
			this.buttonGetPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonGetPeriod.Location = new System.Drawing.Point(932, 144);
			this.buttonGetPeriod.Name = "buttonGetPeriod";
			this.buttonGetPeriod.Size = new System.Drawing.Size(46, 20);
			this.buttonGetPeriod.TabIndex = 13;
			this.buttonGetPeriod.Text = "...";
			this.buttonGetPeriod.UseVisualStyleBackColor = true;
			this.buttonGetPeriod.Click += new System.EventHandler(this.buttonGetPeriod_Click);
			// 
			// textBoxPeriod
			// 
			this.textBoxPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPeriod.Enabled = false;
			this.textBoxPeriod.Location = new System.Drawing.Point(159, 144);
			this.textBoxPeriod.Name = "textBoxPeriod";
			this.textBoxPeriod.Size = new System.Drawing.Size(770, 20);
			this.textBoxPeriod.TabIndex = 12;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 151);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "Период:";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(822, 175);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Отмена";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FormSpravkaSubDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(993, 210);
			this.Controls.Add(this.buttonGetPeriod);
			this.Controls.Add(this.textBoxPeriod);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.guiRowChooseReport);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonDO);
			this.Controls.Add(this.ucSpravkaMain1);
			this.Name = "FormSpravkaSubDetails";
			this.Text = "Уточнения периода";
			this.Load += new System.EventHandler(this.FormSpravkaSubDetails_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private UCSpravkaMain ucSpravkaMain1;
		private System.Windows.Forms.Button buttonDO;
		private IXRIFEN.GUI.Helper.Common.GUIRowChoose guiRowChooseReport;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonGetPeriod;
		private System.Windows.Forms.TextBox textBoxPeriod;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonCancel;
	}
}
