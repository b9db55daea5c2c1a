using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Objects.BRIVEVEL;

namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    partial class QUAVEVIA_RPTC_PIECEControlTab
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_PIECEControlTab));
            this.QUAVEVIA_RPTC_PIECEControl = new QUAVEVIA_RPTC_PIECEControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageQUAVEVIA_RPTC_PIECEControl = new System.Windows.Forms.TabPage();
            this.tabPageQUAVEVIA_RPTC_TABLE = new System.Windows.Forms.TabPage();
            this.QUAVEVIA_RPTC_TABLEControl_onTab = new QUAVEVIA_RPTC_TABLEControlTab(GUIObjectManager, DocumentControl);
            this.QUAVEVIA_RPTC_PIECERowControl_onTab = new QUAVEVIA_RPTC_PIECERowControl(GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageQUAVEVIA_RPTC_PIECEControl.SuspendLayout();
            this.tabPageQUAVEVIA_RPTC_TABLE.SuspendLayout();
            this.SuspendLayout();
            // 
            // QUAVEVIA_RPTC_PIECEControl
            // 
            this.QUAVEVIA_RPTC_PIECEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_RPTC_PIECEControl.ExternalRowEditor = true;
            this.QUAVEVIA_RPTC_PIECEControl.Location = new System.Drawing.Point(0, 0);
            this.QUAVEVIA_RPTC_PIECEControl.Name = "QUAVEVIA_RPTC_PIECEControl";
            this.QUAVEVIA_RPTC_PIECEControl.Visible = true;
            this.QUAVEVIA_RPTC_PIECEControl.Size = new System.Drawing.Size(518, 258);
            this.QUAVEVIA_RPTC_PIECEControl.TabIndex = 0;
            //
            // tabControlMain
            //
            this.tabControlMain.Controls.Add(this.tabPageQUAVEVIA_RPTC_PIECEControl);
            this.tabControlMain.Controls.Add(this.tabPageQUAVEVIA_RPTC_TABLE);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            //
            // tabPageQUAVEVIA_RPTC_PIECEControl
            //
            this.tabPageQUAVEVIA_RPTC_PIECEControl.Controls.Add(this.QUAVEVIA_RPTC_PIECERowControl_onTab);
            this.tabPageQUAVEVIA_RPTC_PIECEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageQUAVEVIA_RPTC_PIECEControl.Name = "tabPageQUAVEVIA_RPTC_PIECEControl";
            this.tabPageQUAVEVIA_RPTC_PIECEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQUAVEVIA_RPTC_PIECEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageQUAVEVIA_RPTC_PIECEControl.TabIndex = 0;
            this.tabPageQUAVEVIA_RPTC_PIECEControl.Text = "tabPageQUAVEVIA_RPTC_PIECEControl";
            this.tabPageQUAVEVIA_RPTC_PIECEControl.UseVisualStyleBackColor = true;
            this.tabPageQUAVEVIA_RPTC_PIECEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageQUAVEVIA_RPTC_PIECEControl_Validating);
            //
            // tabPageQUAVEVIA_RPTC_TABLE
            //
            this.tabPageQUAVEVIA_RPTC_TABLE.Controls.Add(this.QUAVEVIA_RPTC_TABLEControl_onTab);
            this.tabPageQUAVEVIA_RPTC_TABLE.Location = new System.Drawing.Point(4, 22);
            this.tabPageQUAVEVIA_RPTC_TABLE.Name = "tabPageQUAVEVIA_RPTC_TABLE";
            this.tabPageQUAVEVIA_RPTC_TABLE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQUAVEVIA_RPTC_TABLE.Size = new System.Drawing.Size(510, 232);
            this.tabPageQUAVEVIA_RPTC_TABLE.TabIndex = 1;
            this.tabPageQUAVEVIA_RPTC_TABLE.Text = "tabPageQUAVEVIA_RPTC_TABLE";
            this.tabPageQUAVEVIA_RPTC_TABLE.UseVisualStyleBackColor = true;
            this.tabPageQUAVEVIA_RPTC_TABLE.Enter += new System.EventHandler(this.tabPageQUAVEVIA_RPTC_TABLE_Enter);
            // 
            // QUAVEVIA_RPTC_PIECERowControl_onTab
            // 
            this.QUAVEVIA_RPTC_PIECERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_RPTC_PIECERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.QUAVEVIA_RPTC_PIECERowControl_onTab.Name = "QUAVEVIA_RPTC_PIECERowControl_onTab";
            this.QUAVEVIA_RPTC_PIECERowControl_onTab.ShowClose = true;
            this.QUAVEVIA_RPTC_PIECERowControl_onTab.ShowSave = true;
            this.QUAVEVIA_RPTC_PIECERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.QUAVEVIA_RPTC_PIECERowControl_onTab.TabIndex = 0;
            // 
            // QUAVEVIA_RPTC_TABLEControl_onTab
            // 
            this.QUAVEVIA_RPTC_TABLEControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_RPTC_TABLEControl_onTab.ExternalRowEditor = true;
            this.QUAVEVIA_RPTC_TABLEControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.QUAVEVIA_RPTC_TABLEControl_onTab.Name = "QUAVEVIA_RPTC_TABLEControl_onTab";
            this.QUAVEVIA_RPTC_TABLEControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.QUAVEVIA_RPTC_TABLEControl_onTab.TabIndex = 0;
            // 
            // QUAVEVIA_RPTC_PIECEControlTab
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIA_RPTC_PIECEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "QUAVEVIA_RPTC_PIECEControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.QUAVEVIA_RPTC_PIECEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageQUAVEVIA_RPTC_PIECEControl.ResumeLayout(false);
            this.tabPageQUAVEVIA_RPTC_TABLE.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
