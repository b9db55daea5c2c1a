namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
	partial class FDLanguageControlOnTab
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDLanguage;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDLanguage = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDLanguage
			// 
			this.rowCollectionControlFDLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDLanguage.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDLanguage.Name = "rowCollectionControlFDLanguage";
			this.rowCollectionControlFDLanguage.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDLanguage.TabIndex = 1;
			this.rowCollectionControlFDLanguage.Visible = false;
			this.rowCollectionControlFDLanguage.ShowEditPanel = false;
			this.rowCollectionControlFDLanguage.ExternalRowEditor = true;
			this.rowCollectionControlFDLanguage.RowLoadStyle = true;
			// 
			// FDLanguageControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDLanguage);
			this.Name = "FDLanguageControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
