namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    partial class STDEntityLeaderShipControlOnTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipControlOnTab));
            this.rowCollectionControlSTDEntityLeaderShip = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDEntityLeaderShip
            // 
            resources.ApplyResources(this.rowCollectionControlSTDEntityLeaderShip, "rowCollectionControlSTDEntityLeaderShip");
            this.rowCollectionControlSTDEntityLeaderShip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDEntityLeaderShip.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDEntityLeaderShip.Name = "rowCollectionControlSTDEntityLeaderShip";
            this.rowCollectionControlSTDEntityLeaderShip.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDEntityLeaderShip.TabIndex = 1;
            this.rowCollectionControlSTDEntityLeaderShip.Visible = false;
            this.rowCollectionControlSTDEntityLeaderShip.ShowEditPanel = false;
            this.rowCollectionControlSTDEntityLeaderShip.ExternalRowEditor = true;
            this.rowCollectionControlSTDEntityLeaderShip.RowLoadStyle = true;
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
            // STDEntityLeaderShipControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDEntityLeaderShip);
            this.Name = "STDEntityLeaderShip";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RowCollectionControl rowCollectionControlSTDEntityLeaderShip;
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
