namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class FIELDEVENTSControlOnTab
    {
        public delegate void OnEndHandler();

        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFIELDEVENTS;
        private System.Windows.Forms.Label labelProcessInfo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDEVENTSControlOnTab));
            this.rowCollectionControlFIELDEVENTS = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFIELDEVENTS
            // 
            resources.ApplyResources(this.rowCollectionControlFIELDEVENTS, "rowCollectionControlFIELDEVENTS");
            this.rowCollectionControlFIELDEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFIELDEVENTS.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFIELDEVENTS.Name = "rowCollectionControlFIELDEVENTS";
            this.rowCollectionControlFIELDEVENTS.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFIELDEVENTS.TabIndex = 1;
            this.rowCollectionControlFIELDEVENTS.ShowEditPanel = false;
            this.rowCollectionControlFIELDEVENTS.ExternalRowEditor = true;
            this.rowCollectionControlFIELDEVENTS.Visible = false;
            this.rowCollectionControlFIELDEVENTS.RowLoadStyle = true;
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
            // FIELDEVENTSControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFIELDEVENTS);
            this.Name = "FIELDEVENTS";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
