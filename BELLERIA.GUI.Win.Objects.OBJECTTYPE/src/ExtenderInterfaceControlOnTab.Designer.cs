namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class ExtenderInterfaceControlOnTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtenderInterfaceControlOnTab));
            this.rowCollectionControlExtenderInterface = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlExtenderInterface
            // 
            resources.ApplyResources(this.rowCollectionControlExtenderInterface, "rowCollectionControlExtenderInterface");
            this.rowCollectionControlExtenderInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlExtenderInterface.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlExtenderInterface.Name = "rowCollectionControlExtenderInterface";
            this.rowCollectionControlExtenderInterface.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlExtenderInterface.TabIndex = 1;
            this.rowCollectionControlExtenderInterface.Visible = false;
            this.rowCollectionControlExtenderInterface.ShowEditPanel = false;
            this.rowCollectionControlExtenderInterface.ExternalRowEditor = true;
            this.rowCollectionControlExtenderInterface.RowLoadStyle = true;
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
            // ExtenderInterface
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlExtenderInterface);
            this.Name = "ExtenderInterface";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlExtenderInterface;
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
