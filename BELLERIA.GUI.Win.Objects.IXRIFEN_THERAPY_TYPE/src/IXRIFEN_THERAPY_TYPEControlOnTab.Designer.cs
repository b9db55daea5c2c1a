namespace BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE
{
	partial class IXRIFEN_THERAPY_TYPEControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlIXRIFEN_THERAPY_TYPE;

		private void InitializeComponent()
		{
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlIXRIFEN_THERAPY_TYPE
			// 
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.Name = "rowCollectionControlIXRIFEN_THERAPY_TYPE";
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.TabIndex = 1;
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.Visible = false;
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.ShowEditPanel = false;
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.ExternalRowEditor = true;
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.RowLoadStyle = true;
			// 
			// IXRIFEN_THERAPY_TYPEControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlIXRIFEN_THERAPY_TYPE);
			this.Name = "IXRIFEN_THERAPY_TYPEControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
