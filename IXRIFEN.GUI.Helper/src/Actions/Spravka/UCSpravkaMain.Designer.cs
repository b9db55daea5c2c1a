namespace IXRIFEN.GUI.Helper.Actions.Spravka
{
	partial class UCSpravkaMain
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.guiRowChooseTable = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
			this.guiRowChooseDetails = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
			this.guiRowChooseHeader = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
			this.radioButtonHeaders = new System.Windows.Forms.RadioButton();
			this.guiRowChooseRow = new IXRIFEN.GUI.Helper.Common.GUIRowChoose();
			this.radioButtonRows = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(0, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Состав";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "Таблица";
			// 
			// guiRowChooseTable
			// 
			this.guiRowChooseTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.guiRowChooseTable.Location = new System.Drawing.Point(147, 1);
			this.guiRowChooseTable.Name = "guiRowChooseTable";
			this.guiRowChooseTable.Size = new System.Drawing.Size(984, 21);
			this.guiRowChooseTable.TabIndex = 10;
			// 
			// guiRowChooseDetails
			// 
			this.guiRowChooseDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.guiRowChooseDetails.Enabled = false;
			this.guiRowChooseDetails.Location = new System.Drawing.Point(147, 82);
			this.guiRowChooseDetails.Name = "guiRowChooseDetails";
			this.guiRowChooseDetails.Size = new System.Drawing.Size(984, 21);
			this.guiRowChooseDetails.TabIndex = 11;
			// 
			// guiRowChooseHeader
			// 
			this.guiRowChooseHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.guiRowChooseHeader.Enabled = false;
			this.guiRowChooseHeader.Location = new System.Drawing.Point(147, 55);
			this.guiRowChooseHeader.Name = "guiRowChooseHeader";
			this.guiRowChooseHeader.Size = new System.Drawing.Size(984, 21);
			this.guiRowChooseHeader.TabIndex = 12;
			// 
			// radioButtonHeaders
			// 
			this.radioButtonHeaders.AutoSize = true;
			this.radioButtonHeaders.Location = new System.Drawing.Point(3, 59);
			this.radioButtonHeaders.Name = "radioButtonHeaders";
			this.radioButtonHeaders.Size = new System.Drawing.Size(57, 17);
			this.radioButtonHeaders.TabIndex = 9;
			this.radioButtonHeaders.Text = "Графа";
			this.radioButtonHeaders.UseVisualStyleBackColor = true;
			this.radioButtonHeaders.CheckedChanged += new System.EventHandler(this.radioButtonHeaders_CheckedChanged);
			// 
			// guiRowChooseRow
			// 
			this.guiRowChooseRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.guiRowChooseRow.Enabled = false;
			this.guiRowChooseRow.Location = new System.Drawing.Point(147, 28);
			this.guiRowChooseRow.Name = "guiRowChooseRow";
			this.guiRowChooseRow.Size = new System.Drawing.Size(984, 21);
			this.guiRowChooseRow.TabIndex = 8;
			// 
			// radioButtonRows
			// 
			this.radioButtonRows.AutoSize = true;
			this.radioButtonRows.Checked = true;
			this.radioButtonRows.Location = new System.Drawing.Point(3, 32);
			this.radioButtonRows.Name = "radioButtonRows";
			this.radioButtonRows.Size = new System.Drawing.Size(61, 17);
			this.radioButtonRows.TabIndex = 7;
			this.radioButtonRows.TabStop = true;
			this.radioButtonRows.Text = "Строка";
			this.radioButtonRows.UseVisualStyleBackColor = true;
			this.radioButtonRows.CheckedChanged += new System.EventHandler(this.radioButtonRows_CheckedChanged);
			// 
			// UCSpravkaMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.guiRowChooseTable);
			this.Controls.Add(this.guiRowChooseDetails);
			this.Controls.Add(this.guiRowChooseHeader);
			this.Controls.Add(this.radioButtonHeaders);
			this.Controls.Add(this.guiRowChooseRow);
			this.Controls.Add(this.radioButtonRows);
			this.Name = "UCSpravkaMain";
			this.Size = new System.Drawing.Size(1134, 104);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
     
		#endregion

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private IXRIFEN.GUI.Helper.Common.GUIRowChoose guiRowChooseTable;
		private IXRIFEN.GUI.Helper.Common.GUIRowChoose guiRowChooseDetails;
		private IXRIFEN.GUI.Helper.Common.GUIRowChoose guiRowChooseHeader;
		private System.Windows.Forms.RadioButton radioButtonHeaders;
		private IXRIFEN.GUI.Helper.Common.GUIRowChoose guiRowChooseRow;
		private System.Windows.Forms.RadioButton radioButtonRows;
	}
}
