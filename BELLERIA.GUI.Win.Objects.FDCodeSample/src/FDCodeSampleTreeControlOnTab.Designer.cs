namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
	partial class FDCodeSampleTreeControlOnTab 
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleTreeControlOnTab));
            this.rowCollectionControlFDCodeSampleTree = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFDCodeSampleTree
            // 
            resources.ApplyResources(this.rowCollectionControlFDCodeSampleTree, "rowCollectionControlFDCodeSampleTree");
            this.rowCollectionControlFDCodeSampleTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFDCodeSampleTree.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFDCodeSampleTree.Name = "rowCollectionControlFDCodeSampleTree";
            this.rowCollectionControlFDCodeSampleTree.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFDCodeSampleTree.TabIndex = 1;
            this.rowCollectionControlFDCodeSampleTree.Visible = false;
            this.rowCollectionControlFDCodeSampleTree.ShowEditPanel = false;
            this.rowCollectionControlFDCodeSampleTree.ExternalRowEditor = true;
            this.rowCollectionControlFDCodeSampleTree.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFDCodeSampleTree);
            this.Name = "FDCodeSampleTree";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
