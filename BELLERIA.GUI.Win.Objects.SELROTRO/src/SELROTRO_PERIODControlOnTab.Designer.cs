namespace BELLERIA.GUI.Win.Objects.SELROTRO
{
	partial class SELROTRO_PERIODControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlSELROTRO_PERIOD;

		private void InitializeComponent()
		{
			this.rowCollectionControlSELROTRO_PERIOD = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlSELROTRO_PERIOD
			// 
			this.rowCollectionControlSELROTRO_PERIOD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlSELROTRO_PERIOD.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlSELROTRO_PERIOD.Name = "rowCollectionControlSELROTRO_PERIOD";
			this.rowCollectionControlSELROTRO_PERIOD.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlSELROTRO_PERIOD.TabIndex = 1;
			this.rowCollectionControlSELROTRO_PERIOD.Visible = false;
			this.rowCollectionControlSELROTRO_PERIOD.ShowEditPanel = false;
			this.rowCollectionControlSELROTRO_PERIOD.ExternalRowEditor = true;
			this.rowCollectionControlSELROTRO_PERIOD.RowLoadStyle = true;
			// 
			// SELROTRO_PERIODControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlSELROTRO_PERIOD);
			this.Name = "SELROTRO_PERIODControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
