namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
	partial class FDPartJournalControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDPartJournal;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDPartJournal = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDPartJournal
			// 
			this.rowCollectionControlFDPartJournal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDPartJournal.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDPartJournal.Name = "rowCollectionControlFDPartJournal";
			this.rowCollectionControlFDPartJournal.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDPartJournal.TabIndex = 1;
			this.rowCollectionControlFDPartJournal.Visible = false;
			this.rowCollectionControlFDPartJournal.ShowEditPanel = false;
			this.rowCollectionControlFDPartJournal.ExternalRowEditor = false;
			this.rowCollectionControlFDPartJournal.RowLoadStyle = true;
			// 
			// FDPartJournalControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDPartJournal);
			this.Name = "FDPartJournalControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
