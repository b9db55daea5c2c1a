namespace BELLERIA.GUI.Win.Objects.SELROTRO
{
	partial class SELROTROControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlSELROTRO;

		private void InitializeComponent()
		{
			this.rowCollectionControlSELROTRO = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlSELROTRO
			// 
			this.rowCollectionControlSELROTRO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlSELROTRO.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlSELROTRO.Name = "rowCollectionControlSELROTRO";
			this.rowCollectionControlSELROTRO.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlSELROTRO.TabIndex = 1;
			this.rowCollectionControlSELROTRO.Visible = false;
			this.rowCollectionControlSELROTRO.ShowEditPanel = false;
			this.rowCollectionControlSELROTRO.ExternalRowEditor = true;
			this.rowCollectionControlSELROTRO.RowLoadStyle = true;
			// 
			// SELROTROControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlSELROTRO);
			this.Name = "SELROTROControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
