namespace BELLERIA.GUI.Win.Common.FDGrid
{
    partial class FDGridEx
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
        	this.components = new System.ComponentModel.Container();
        	this.fdGridControl = new BELLERIA.GUI.Win.Common.FDGrid.FDGrid();
        	this.fdGridGroupPlaceControl = new BELLERIA.GUI.Win.Common.FDGrid.FDGridGroupPlace();
        	this.panelMain = new System.Windows.Forms.Panel();
        	this.panelMain.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// fdGridControl
        	// 
        	this.fdGridControl.AllowDrop = true;
        	this.fdGridControl.AllowUserToAddRows = false;
        	this.fdGridControl.AllowUserToDeleteRows = false;
        	this.fdGridControl.AllowUserToOrderColumns = true;
        	this.fdGridControl.AllowUserToResizeRows = false;
        	this.fdGridControl.AutoLoadSettings = true;
        	this.fdGridControl.CollapseByDefault = false;
        	this.fdGridControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.fdGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.fdGridControl.GroupRowBackColor = System.Drawing.SystemColors.ControlText;
        	this.fdGridControl.GroupRowFirstGradient = System.Drawing.SystemColors.Control;
        	this.fdGridControl.GroupRowSecondGradient = System.Drawing.SystemColors.ControlText;
        	this.fdGridControl.InterfaceResource = null;
        	this.fdGridControl.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
        	this.fdGridControl.Location = new System.Drawing.Point(0, 53);
        	this.fdGridControl.Name = "fdGridControl";
        	this.fdGridControl.NoPaint = false;
        	this.fdGridControl.RowHeadersVisible = false;
        	this.fdGridControl.SettingsFile = "";
        	this.fdGridControl.ShowGroupArea = true;
        	this.fdGridControl.Size = new System.Drawing.Size(752, 252);
        	this.fdGridControl.TabIndex = 0;
        	this.fdGridControl.UseLinearGradient = true;
        	this.fdGridControl.ReparentNeeds = false;
        	// 
        	// fdGridGroupPlaceControl
        	// 
        	this.fdGridGroupPlaceControl.AllowDrop = true;
        	this.fdGridGroupPlaceControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        	this.fdGridGroupPlaceControl.Dock = System.Windows.Forms.DockStyle.Top;
        	this.fdGridGroupPlaceControl.FDGrid = null;
        	this.fdGridGroupPlaceControl.InterfaceResource = null;
        	this.fdGridGroupPlaceControl.Location = new System.Drawing.Point(0, 0);
        	this.fdGridGroupPlaceControl.Name = "fdGridGroupPlaceControl";
        	this.fdGridGroupPlaceControl.Size = new System.Drawing.Size(752, 53);
        	this.fdGridGroupPlaceControl.TabIndex = 1;
        	// 
        	// panelMain
        	// 
        	this.panelMain.Controls.Add(this.fdGridControl);
        	this.panelMain.Controls.Add(this.fdGridGroupPlaceControl);
        	this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.panelMain.Location = new System.Drawing.Point(0, 0);
        	this.panelMain.Name = "panelMain";
        	this.panelMain.Size = new System.Drawing.Size(752, 305);
        	this.panelMain.TabIndex = 2;
        	// 
        	// FDGridEx
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Controls.Add(this.panelMain);
        	this.Name = "FDGridEx";
        	this.Size = new System.Drawing.Size(752, 305);
        	this.panelMain.ResumeLayout(false);
        	this.ResumeLayout(false);
        }
        private FDGridGroupPlace fdGridGroupPlaceControl;
        private System.Windows.Forms.Panel panelMain;

        #endregion
        private FDGrid fdGridControl;
    }
}
