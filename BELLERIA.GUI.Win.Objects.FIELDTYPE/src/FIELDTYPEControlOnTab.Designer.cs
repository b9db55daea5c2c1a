namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	partial class FIELDTYPEControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFIELDTYPE;

		private void InitializeComponent()
		{
			this.rowCollectionControlFIELDTYPE = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFIELDTYPE
			// 
			this.rowCollectionControlFIELDTYPE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFIELDTYPE.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFIELDTYPE.Name = "rowCollectionControlFIELDTYPE";
			this.rowCollectionControlFIELDTYPE.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFIELDTYPE.TabIndex = 1;
			this.rowCollectionControlFIELDTYPE.Visible = false;
			this.rowCollectionControlFIELDTYPE.ShowEditPanel = false;
			this.rowCollectionControlFIELDTYPE.ExternalRowEditor = true;
			this.rowCollectionControlFIELDTYPE.RowLoadStyle = true;
			// 
			// FIELDTYPEControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFIELDTYPE);
			this.Name = "FIELDTYPEControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
