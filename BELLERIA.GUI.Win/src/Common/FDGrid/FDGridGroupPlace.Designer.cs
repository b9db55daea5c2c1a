namespace BELLERIA.GUI.Win.Common.FDGrid
{
    partial class FDGridGroupPlace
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
            this.FDGridGroupPace_labelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // FDGridGroupPace_labelInfo
            // 
            this.FDGridGroupPace_labelInfo.AutoSize = true;
            this.FDGridGroupPace_labelInfo.Location = new System.Drawing.Point(3, 13);
            this.FDGridGroupPace_labelInfo.Name = "FDGridGroupPace_labelInfo";
            this.FDGridGroupPace_labelInfo.Size = new System.Drawing.Size(127, 13);
            this.FDGridGroupPace_labelInfo.TabIndex = 0;
            this.FDGridGroupPace_labelInfo.Text = "Darg\'n\'drop columns here";
            // 
            // FDGridGroupPlace
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.FDGridGroupPace_labelInfo);
            this.Name = "FDGridGroupPlace";
            this.Size = new System.Drawing.Size(649, 30);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FDGridGroupPlace_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FDGridGroupPlace_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.FDGridGroupPlace_DragOver);
            this.DragLeave += new System.EventHandler(this.FDGridGroupPlace_DragLeave);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.FDGridGroupPlace_QueryContinueDrag);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FDGridGroupPlace_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label FDGridGroupPace_labelInfo;
    }
}
