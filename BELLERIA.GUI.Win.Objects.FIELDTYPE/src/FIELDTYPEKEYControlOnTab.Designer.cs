namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	partial class FIELDTYPEKEYControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFIELDTYPEKEY;

		private void InitializeComponent()
		{
			this.rowCollectionControlFIELDTYPEKEY = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFIELDTYPEKEY
			// 
			this.rowCollectionControlFIELDTYPEKEY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFIELDTYPEKEY.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFIELDTYPEKEY.Name = "rowCollectionControlFIELDTYPEKEY";
			this.rowCollectionControlFIELDTYPEKEY.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFIELDTYPEKEY.TabIndex = 1;
			this.rowCollectionControlFIELDTYPEKEY.Visible = false;
			this.rowCollectionControlFIELDTYPEKEY.ShowEditPanel = false;
			this.rowCollectionControlFIELDTYPEKEY.ExternalRowEditor = true;
			this.rowCollectionControlFIELDTYPEKEY.RowLoadStyle = true;
			// 
			// FIELDTYPEKEYControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFIELDTYPEKEY);
			this.Name = "FIELDTYPEKEYControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
