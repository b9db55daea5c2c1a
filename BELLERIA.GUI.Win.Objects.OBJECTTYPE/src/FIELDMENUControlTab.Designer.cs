using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class FIELDMENUControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENUControlTab));
            this.FIELDMENUControl = new FIELDMENUControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFIELDMENUControl = new System.Windows.Forms.TabPage();
            this.tabPageFIELDMENUControl.SuspendLayout();
            this.tabPageFIELDPARAMMAP = new System.Windows.Forms.TabPage();
            this.tabPageFIELDPARAMMAP.SuspendLayout();
            this.FIELDPARAMMAPControl_onTab = new FIELDPARAMMAPControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FIELDMENURowControl_onTab = new FIELDMENURowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FIELDMENUControl
            // 
            this.FIELDMENUControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDMENUControl.Location = new System.Drawing.Point(0, 0);
            this.FIELDMENUControl.Name = "FIELDMENUControl";
            this.FIELDMENUControl.Visible = true;
            this.FIELDMENUControl.Size = new System.Drawing.Size(518, 258);
            this.FIELDMENUControl.TabIndex = 0;
            this.FIELDMENUControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFIELDMENUControl);
            this.tabControlMain.Controls.Add(this.tabPageFIELDPARAMMAP);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFIELDMENUControl
            // 
            
            this.tabPageFIELDMENUControl.Controls.Add(this.FIELDMENURowControl_onTab);
            this.tabPageFIELDMENUControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDMENUControl.Name = "tabPageFIELDMENUControl";
            this.tabPageFIELDMENUControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDMENUControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDMENUControl.TabIndex = 0;
            this.tabPageFIELDMENUControl.Text = "tabPageFIELDMENUControl";
            this.tabPageFIELDMENUControl.UseVisualStyleBackColor = true;
            this.tabPageFIELDMENUControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFIELDMENUControl_Validating);
            // 
            // tabPageFIELDPARAMMAP
            // 
            
            this.tabPageFIELDPARAMMAP.Controls.Add(this.FIELDPARAMMAPControl_onTab);
            this.tabPageFIELDPARAMMAP.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDPARAMMAP.Name = "tabPageFIELDPARAMMAP";
            this.tabPageFIELDPARAMMAP.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDPARAMMAP.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDPARAMMAP.TabIndex = 1;
            this.tabPageFIELDPARAMMAP.Text = "tabPageFIELDPARAMMAP";
            this.tabPageFIELDPARAMMAP.UseVisualStyleBackColor = true;
            this.tabPageFIELDPARAMMAP.Enter += new System.EventHandler(this.tabPageFIELDPARAMMAP_Enter);
            // 
            // FIELDMENURowControl_onTab
            // 
            this.FIELDMENURowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDMENURowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDMENURowControl_onTab.Name = "FIELDMENURowControl_onTab";
            this.FIELDMENURowControl_onTab.ShowClose = true;
            this.FIELDMENURowControl_onTab.ShowSave = true;
            this.FIELDMENURowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDMENURowControl_onTab.TabIndex = 0;
            // 
            // FIELDPARAMMAPControl_onTab
            // 
            this.FIELDPARAMMAPControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDPARAMMAPControl_onTab.ExternalRowEditor = true;
            this.FIELDPARAMMAPControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDPARAMMAPControl_onTab.Name = "FIELDPARAMMAPControl_onTab";
            this.FIELDPARAMMAPControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDPARAMMAPControl_onTab.TabIndex = 0;
            // 
            // FIELDMENUControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FIELDMENUControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FIELDMENUControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FIELDMENUControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFIELDMENUControl.ResumeLayout(false);
            this.tabPageFIELDPARAMMAP.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public delegate void OnEndHandler();
    }
}
