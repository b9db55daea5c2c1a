namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
	partial class FDCodeSampleCodeControlOnTab 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeControlOnTab));
            this.rowCollectionControlFDCodeSampleCode = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFDCodeSampleCode
            // 
            resources.ApplyResources(this.rowCollectionControlFDCodeSampleCode, "rowCollectionControlFDCodeSampleCode");
            this.rowCollectionControlFDCodeSampleCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFDCodeSampleCode.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFDCodeSampleCode.Name = "rowCollectionControlFDCodeSampleCode";
            this.rowCollectionControlFDCodeSampleCode.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFDCodeSampleCode.TabIndex = 1;
            this.rowCollectionControlFDCodeSampleCode.Visible = false;
            this.rowCollectionControlFDCodeSampleCode.ShowEditPanel = false;
            this.rowCollectionControlFDCodeSampleCode.ExternalRowEditor = true;
            this.rowCollectionControlFDCodeSampleCode.RowLoadStyle = true;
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
            this.Controls.Add(this.rowCollectionControlFDCodeSampleCode);
            this.Name = "FDCodeSampleCode";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
