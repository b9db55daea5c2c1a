namespace BELLERIA.GUI.Win.Objects.STDPerson
{
    partial class STDPersonPassportControlOnTab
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportControlOnTab));
            this.rowCollectionControlSTDPersonPassport = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDPersonPassport
            // 
            resources.ApplyResources(this.rowCollectionControlSTDPersonPassport, "rowCollectionControlSTDPersonPassport");
            this.rowCollectionControlSTDPersonPassport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDPersonPassport.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDPersonPassport.Name = "rowCollectionControlSTDPersonPassport";
            this.rowCollectionControlSTDPersonPassport.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDPersonPassport.TabIndex = 1;
            this.rowCollectionControlSTDPersonPassport.Visible = false;
            this.rowCollectionControlSTDPersonPassport.ShowEditPanel = false;
            this.rowCollectionControlSTDPersonPassport.ExternalRowEditor = true;
            this.rowCollectionControlSTDPersonPassport.RowLoadStyle = true;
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
            // 
            // STDPersonPassportControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDPersonPassport);
            this.Name = "STDPersonPassport";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RowCollectionControl rowCollectionControlSTDPersonPassport;
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
