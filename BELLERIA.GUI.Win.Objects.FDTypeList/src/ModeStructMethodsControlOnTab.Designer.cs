namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    partial class ModeStructMethodsControlOnTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlModeStructMethods;
        private System.Windows.Forms.Label labelProcessInfo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructMethodsControlOnTab));
            this.rowCollectionControlModeStructMethods = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlModeStructMethods
            // 
            resources.ApplyResources(this.rowCollectionControlModeStructMethods, "rowCollectionControlModeStructMethods");
            this.rowCollectionControlModeStructMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlModeStructMethods.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlModeStructMethods.Name = "rowCollectionControlModeStructMethods";
            this.rowCollectionControlModeStructMethods.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlModeStructMethods.TabIndex = 1;
            this.rowCollectionControlModeStructMethods.Visible = false;
            this.rowCollectionControlModeStructMethods.ShowEditPanel = false;
            this.rowCollectionControlModeStructMethods.ExternalRowEditor = true;
            this.rowCollectionControlModeStructMethods.RowLoadStyle = true;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlModeStructMethods);
            this.Name = "ModeStructMethods";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
