namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	partial class IXRIFEN_WORK_DISTRICTControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlIXRIFEN_WORK_DISTRICT;

		private void InitializeComponent()
		{
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlIXRIFEN_WORK_DISTRICT
			// 
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.Name = "rowCollectionControlIXRIFEN_WORK_DISTRICT";
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.TabIndex = 1;
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.Visible = false;
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.ShowEditPanel = false;
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.ExternalRowEditor = true;
			// 
			// IXRIFEN_WORK_DISTRICTControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlIXRIFEN_WORK_DISTRICT);
			this.Name = "IXRIFEN_WORK_DISTRICTControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
