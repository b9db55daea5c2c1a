namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
	partial class FDPJBackRefControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDPJBackRef;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDPJBackRef = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDPJBackRef
			// 
			this.rowCollectionControlFDPJBackRef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDPJBackRef.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDPJBackRef.Name = "rowCollectionControlFDPJBackRef";
			this.rowCollectionControlFDPJBackRef.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDPJBackRef.TabIndex = 1;
			this.rowCollectionControlFDPJBackRef.Visible = false;
			this.rowCollectionControlFDPJBackRef.ShowEditPanel = false;
			this.rowCollectionControlFDPJBackRef.ExternalRowEditor = false;
			this.rowCollectionControlFDPJBackRef.RowLoadStyle = true;
			// 
			// FDPJBackRefControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDPJBackRef);
			this.Name = "FDPJBackRefControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
