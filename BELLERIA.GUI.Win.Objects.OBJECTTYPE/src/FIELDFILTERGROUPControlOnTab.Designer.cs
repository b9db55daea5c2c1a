namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class FIELDFILTERGROUPControlOnTab
    {
        private TreeCollectionControl treeCollectionControlFIELDFILTERGROUP;
        private System.Windows.Forms.Label labelProcessInfo;


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeCollectionControlFIELDFILTERGROUP = new TreeCollectionControl();
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeCollectionControlFIELDFILTERGROUP
            // 
            this.treeCollectionControlFIELDFILTERGROUP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeCollectionControlFIELDFILTERGROUP.Location = new System.Drawing.Point(0, 0);
            this.treeCollectionControlFIELDFILTERGROUP.Name = "treeCollectionControlFIELDFILTERGROUP";
            this.treeCollectionControlFIELDFILTERGROUP.ShowEditPanel = false;
            this.treeCollectionControlFIELDFILTERGROUP.ExternalRowEditor = true;
            this.treeCollectionControlFIELDFILTERGROUP.Size = new System.Drawing.Size(526, 241);
            this.treeCollectionControlFIELDFILTERGROUP.TabIndex = 0;
            this.treeCollectionControlFIELDFILTERGROUP.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.treeCollectionControlFIELDFILTERGROUP_OnItemSelect);
            // 
            // labelProcessInfo
            // 
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(20, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 4;
            this.labelProcessInfo.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
            // 
            // FIELDFILTERGROUPControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.treeCollectionControlFIELDFILTERGROUP);
            this.Name = "FIELDFILTERGROUPControlOnTab";
            this.Size = new System.Drawing.Size(526, 241);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
