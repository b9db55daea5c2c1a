namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	partial class QUAVEVIA_TREEControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlQUAVEVIA_TREE;

		private void InitializeComponent()
		{
			this.rowCollectionControlQUAVEVIA_TREE = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlQUAVEVIA_TREE
			// 
			this.rowCollectionControlQUAVEVIA_TREE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlQUAVEVIA_TREE.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlQUAVEVIA_TREE.Name = "rowCollectionControlQUAVEVIA_TREE";
			this.rowCollectionControlQUAVEVIA_TREE.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlQUAVEVIA_TREE.TabIndex = 1;
			this.rowCollectionControlQUAVEVIA_TREE.Visible = false;
			this.rowCollectionControlQUAVEVIA_TREE.ShowEditPanel = false;
			this.rowCollectionControlQUAVEVIA_TREE.ExternalRowEditor = true;
			// 
			// QUAVEVIA_TREEControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlQUAVEVIA_TREE);
			this.Name = "QUAVEVIA_TREEControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
