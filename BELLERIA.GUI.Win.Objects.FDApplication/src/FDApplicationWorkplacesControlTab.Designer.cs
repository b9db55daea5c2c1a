using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.FDApplication {
    public partial class FDApplicationWorkplacesControlTab {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDApplication.FDApplicationWorkplacesControlTab));

            this.FDApplicationWorkplacesControl = new BELLERIA.GUI.Win.Objects.FDApplication.FDApplicationWorkplacesControlOnTab(GUIObjectManager, DocumentControl);

            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDApplicationWorkplacesControl = new System.Windows.Forms.TabPage();

            this.tabPageFDApplicationWorkplacesControl.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            //
            // FDApplicationWorkplacesControl
            //
            this.FDApplicationWorkplacesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDApplicationWorkplacesControl.Location = new System.Drawing.Point(0, 0);
            this.FDApplicationWorkplacesControl.Name = "FDApplicationWorkplacesControl";
            this.FDApplicationWorkplacesControl.Visible = true;
            this.FDApplicationWorkplacesControl.Size = new System.Drawing.Size(518, 258);
            this.FDApplicationWorkplacesControl.TabIndex = 0;

            this.FDApplicationWorkplacesControl.ExternalRowEditor = true;

            //
            // tabControlMain
            //
            this.tabControlMain.Controls.Add(this.tabPageFDApplicationWorkplacesControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            //
            // tabPageFDApplicationWorkplacesControl
            //
            this.tabPageFDApplicationWorkplacesControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDApplicationWorkplacesControl.Name = "tabPageFDApplicationWorkplacesControl";
            this.tabPageFDApplicationWorkplacesControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDApplicationWorkplacesControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDApplicationWorkplacesControl.TabIndex = 0;
            this.tabPageFDApplicationWorkplacesControl.Text = "tabPageFDApplicationWorkplacesControl";
            this.tabPageFDApplicationWorkplacesControl.UseVisualStyleBackColor = true;
            this.tabPageFDApplicationWorkplacesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDApplicationWorkplacesControl_Validating);
            //
            // FDApplicationWorkplacesControlTab
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDApplicationWorkplacesControl);
            this.Controls.Add(this.tabControlMain);

            this.Name = "FDApplicationWorkplacesControlTab";
            this.Size = new System.Drawing.Size(518, 258);

            this.FDApplicationWorkplacesControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDApplicationWorkplacesControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BELLERIA.GUI.Win.Objects.FDApplication.FDApplicationWorkplacesControlOnTab FDApplicationWorkplacesControl;

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDApplicationWorkplacesControl;
        #endregion
    }
}
