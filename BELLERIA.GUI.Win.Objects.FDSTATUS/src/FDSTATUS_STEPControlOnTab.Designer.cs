using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
    partial class FDSTATUS_STEPControlOnTab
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUS_STEPControlOnTab));
            this.rowCollectionControlFDSTATUS_STEP = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFDSTATUS_STEP
            // 
            resources.ApplyResources(this.rowCollectionControlFDSTATUS_STEP, "rowCollectionControlFDSTATUS_STEP");
            this.rowCollectionControlFDSTATUS_STEP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFDSTATUS_STEP.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFDSTATUS_STEP.Name = "rowCollectionControlFDSTATUS_STEP";
            this.rowCollectionControlFDSTATUS_STEP.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFDSTATUS_STEP.TabIndex = 1;
            this.rowCollectionControlFDSTATUS_STEP.Visible = false;
            this.rowCollectionControlFDSTATUS_STEP.ShowEditPanel = false;
            this.rowCollectionControlFDSTATUS_STEP.ExternalRowEditor = true;
            this.rowCollectionControlFDSTATUS_STEP.RowLoadStyle = true;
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
            // FDSTATUS_STEPControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFDSTATUS_STEP);
            this.Name = "FDSTATUS_STEP";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private RowCollectionControl rowCollectionControlFDSTATUS_STEP;
        private System.Windows.Forms.Label labelProcessInfo;


    }
}
