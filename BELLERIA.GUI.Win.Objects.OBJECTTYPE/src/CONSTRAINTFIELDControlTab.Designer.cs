using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class CONSTRAINTFIELDControlTab
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CONSTRAINTFIELDControlTab));
            this.CONSTRAINTFIELDControl = new CONSTRAINTFIELDControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCONSTRAINTFIELDControl = new System.Windows.Forms.TabPage();
            this.CONSTRAINTFIELDRowControl_onTab = new CONSTRAINTFIELDRowControl(GUIObjectManager);
            this.tabPageCONSTRAINTFIELDControl.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // CONSTRAINTFIELDControl
            // 
            this.CONSTRAINTFIELDControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CONSTRAINTFIELDControl.ExternalRowEditor = true;
            this.CONSTRAINTFIELDControl.Location = new System.Drawing.Point(0, 0);
            this.CONSTRAINTFIELDControl.Name = "CONSTRAINTFIELDControl";
            this.CONSTRAINTFIELDControl.Size = new System.Drawing.Size(518, 258);
            this.CONSTRAINTFIELDControl.TabIndex = 0;
            this.CONSTRAINTFIELDControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageCONSTRAINTFIELDControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageCONSTRAINTFIELDControl
            // 
            this.tabPageCONSTRAINTFIELDControl.Controls.Add(this.CONSTRAINTFIELDRowControl_onTab);
            this.tabPageCONSTRAINTFIELDControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageCONSTRAINTFIELDControl.Name = "tabPageCONSTRAINTFIELDControl";
            this.tabPageCONSTRAINTFIELDControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCONSTRAINTFIELDControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageCONSTRAINTFIELDControl.TabIndex = 0;
            this.tabPageCONSTRAINTFIELDControl.Text = "tabPageCONSTRAINTFIELDControl";
            this.tabPageCONSTRAINTFIELDControl.UseVisualStyleBackColor = true;
            this.tabPageCONSTRAINTFIELDControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageCONSTRAINTFIELDControl_Validating);
            // 
            // CONSTRAINTFIELDRowControl_onTab
            // 
            this.CONSTRAINTFIELDRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CONSTRAINTFIELDRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.CONSTRAINTFIELDRowControl_onTab.Name = "CONSTRAINTFIELDRowControl_onTab";
            this.CONSTRAINTFIELDRowControl_onTab.ShowClose = true;
            this.CONSTRAINTFIELDRowControl_onTab.ShowSave = true;
            this.CONSTRAINTFIELDRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.CONSTRAINTFIELDRowControl_onTab.TabIndex = 0;
            // 
            // CONSTRAINTFIELDControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CONSTRAINTFIELDControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "CONSTRAINTFIELDControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.CONSTRAINTFIELDControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageCONSTRAINTFIELDControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private CONSTRAINTFIELDControlOnTab CONSTRAINTFIELDControl;
        private TabControl tabControlMain;
        private TabPage tabPageCONSTRAINTFIELDControl;
        private CONSTRAINTFIELDRowControl CONSTRAINTFIELDRowControl_onTab;
        #endregion
    }
}
