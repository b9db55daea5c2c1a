namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    partial class FDApplicationControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDApplicationControlTab));
            this.FDApplicationControl = new FDApplicationControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.SuspendLayout();
            // 
            // FDApplicationControl
            // 
            this.FDApplicationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDApplicationControl.Location = new System.Drawing.Point(0, 0);
            this.FDApplicationControl.Name = "FDApplicationControl";
            this.FDApplicationControl.Visible = true;
            this.FDApplicationControl.Size = new System.Drawing.Size(518, 258);
            this.FDApplicationControl.TabIndex = 0;
            this.FDApplicationControl.ExternalRowEditor = true;
            // 
            // FDApplicationControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDApplicationControl);
            this.Name = "FDApplicationControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDApplicationControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FDApplicationControlOnTab FDApplicationControl;




    }
}
