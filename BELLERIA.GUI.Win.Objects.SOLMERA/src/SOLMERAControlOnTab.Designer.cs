namespace BELLERIA.GUI.Win.Objects.SOLMERA
{
	partial class SOLMERAControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlSOLMERA;

		private void InitializeComponent()
		{
			this.rowCollectionControlSOLMERA = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlSOLMERA
			// 
			this.rowCollectionControlSOLMERA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlSOLMERA.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlSOLMERA.Name = "rowCollectionControlSOLMERA";
			this.rowCollectionControlSOLMERA.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlSOLMERA.TabIndex = 1;
			this.rowCollectionControlSOLMERA.Visible = false;
			this.rowCollectionControlSOLMERA.ShowEditPanel = false;
			this.rowCollectionControlSOLMERA.ExternalRowEditor = true;
			this.rowCollectionControlSOLMERA.RowLoadStyle = true;
			// 
			// SOLMERAControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlSOLMERA);
			this.Name = "SOLMERAControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
