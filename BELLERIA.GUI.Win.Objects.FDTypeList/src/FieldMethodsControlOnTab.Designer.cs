namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    partial class FieldMethodsControlOnTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldMethodsControlOnTab));
            this.rowCollectionControlFieldMethods = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFieldMethods
            // 
            resources.ApplyResources(this.rowCollectionControlFieldMethods, "rowCollectionControlFieldMethods");
            this.rowCollectionControlFieldMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFieldMethods.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFieldMethods.Name = "rowCollectionControlFieldMethods";
            this.rowCollectionControlFieldMethods.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFieldMethods.TabIndex = 1;
            this.rowCollectionControlFieldMethods.Visible = false;
            this.rowCollectionControlFieldMethods.ShowEditPanel = false;
            this.rowCollectionControlFieldMethods.ExternalRowEditor = true;
            this.rowCollectionControlFieldMethods.RowLoadStyle = true;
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
            this.Controls.Add(this.rowCollectionControlFieldMethods);
            this.Name = "FieldMethods";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFieldMethods;
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
