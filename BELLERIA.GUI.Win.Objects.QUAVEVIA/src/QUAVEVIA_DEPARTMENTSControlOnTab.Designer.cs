namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	partial class QUAVEVIA_DEPARTMENTSControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlQUAVEVIA_DEPARTMENTS;

		private void InitializeComponent()
		{
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlQUAVEVIA_DEPARTMENTS
			// 
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.Name = "rowCollectionControlQUAVEVIA_DEPARTMENTS";
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.TabIndex = 1;
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.Visible = false;
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.ShowEditPanel = false;
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.ExternalRowEditor = true;
			// 
			// QUAVEVIA_DEPARTMENTSControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlQUAVEVIA_DEPARTMENTS);
			this.Name = "QUAVEVIA_DEPARTMENTSControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
