namespace BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT
{
	partial class IXRIFEN_DISTRICT_DICTControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlIXRIFEN_DISTRICT_DICT;

		private void InitializeComponent()
		{
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlIXRIFEN_DISTRICT_DICT
			// 
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.Name = "rowCollectionControlIXRIFEN_DISTRICT_DICT";
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.TabIndex = 1;
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.Visible = false;
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.ShowEditPanel = false;
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.ExternalRowEditor = true;
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.RowLoadStyle = true;
			// 
			// IXRIFEN_DISTRICT_DICTControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlIXRIFEN_DISTRICT_DICT);
			this.Name = "IXRIFEN_DISTRICT_DICTControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
