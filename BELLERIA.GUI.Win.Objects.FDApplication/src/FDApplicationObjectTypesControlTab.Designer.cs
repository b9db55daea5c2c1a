namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    partial class FDApplicationObjectTypesControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDApplicationObjectTypesControlTab));
            this.FDApplicationObjectTypesControl = new FDApplicationObjectTypesControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDApplicationObjectTypesControl = new System.Windows.Forms.TabPage();
            this.tabPageFDApplicationObjectTypesControl.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDApplicationObjectTypesControl
            // 
            this.FDApplicationObjectTypesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDApplicationObjectTypesControl.Location = new System.Drawing.Point(0, 0);
            this.FDApplicationObjectTypesControl.Name = "FDApplicationObjectTypesControl";
            this.FDApplicationObjectTypesControl.Visible = true;
            this.FDApplicationObjectTypesControl.Size = new System.Drawing.Size(518, 258);
            this.FDApplicationObjectTypesControl.TabIndex = 0;
            this.FDApplicationObjectTypesControl.ExternalRowEditor = true;

            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDApplicationObjectTypesControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDApplicationObjectTypesControl
            // 
            this.tabPageFDApplicationObjectTypesControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDApplicationObjectTypesControl.Name = "tabPageFDApplicationObjectTypesControl";
            this.tabPageFDApplicationObjectTypesControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDApplicationObjectTypesControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDApplicationObjectTypesControl.TabIndex = 0;
            this.tabPageFDApplicationObjectTypesControl.Text = "tabPageFDApplicationObjectTypesControl";
            this.tabPageFDApplicationObjectTypesControl.UseVisualStyleBackColor = true;
            this.tabPageFDApplicationObjectTypesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDApplicationObjectTypesControl_Validating);
            // 
            // FDApplicationObjectTypesControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDApplicationObjectTypesControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDApplicationObjectTypesControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDApplicationObjectTypesControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDApplicationObjectTypesControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FDApplicationObjectTypesControlOnTab FDApplicationObjectTypesControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDApplicationObjectTypesControl;
    }
}
