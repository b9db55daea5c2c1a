namespace BELLERIA.GUI.Win
{
    partial class RowReferenceFDGrid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rowReferenceControl = new BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid();
            this.SuspendLayout();
            // 
            // rowReferenceControl
            // 
            this.rowReferenceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowReferenceControl.Location = new System.Drawing.Point(0, 0);
            this.rowReferenceControl.Name = "rowReferenceControl";
            this.rowReferenceControl.Size = new System.Drawing.Size(584, 361);
            this.rowReferenceControl.TabIndex = 0;
            this.rowReferenceControl.OK_Fire += new BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid.OK_Event(this.rowReferenceControl_OK_Fire);
            this.rowReferenceControl.Cancel_Fire += new BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid.Cancel_Event(this.rowReferenceControl_Cancel_Fire);
            // 
            // RowReferenceFDGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.rowReferenceControl);
            this.Name = "RowReferenceFDGrid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RowReference";
            this.ResumeLayout(false);
        }

        #endregion

        private BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid rowReferenceControl;
    }
}
