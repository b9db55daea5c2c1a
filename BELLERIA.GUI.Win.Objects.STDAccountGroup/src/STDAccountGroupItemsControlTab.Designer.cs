namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Windows.Forms;

    using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

    public partial class STDAccountGroupItemsControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupItemsControlTab));
            this.STDAccountGroupItemsControl = new STDAccountGroupItemsControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDAccountGroupItemsControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDAccountGroupItemsControl.SuspendLayout();
            this.STDAccountGroupItemsRowControl_onTab = new STDAccountGroupItemsRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDAccountGroupItemsControl
            // 
            this.STDAccountGroupItemsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDAccountGroupItemsControl.Location = new System.Drawing.Point(0, 0);
            this.STDAccountGroupItemsControl.Name = "STDAccountGroupItemsControl";
            this.STDAccountGroupItemsControl.Visible = true;
            this.STDAccountGroupItemsControl.Size = new System.Drawing.Size(518, 258);
            this.STDAccountGroupItemsControl.TabIndex = 0;
            this.STDAccountGroupItemsControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDAccountGroupItemsControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDAccountGroupItemsControl
            // 
            this.tabPageSTDAccountGroupItemsControl.Controls.Add(this.STDAccountGroupItemsRowControl_onTab);
            this.tabPageSTDAccountGroupItemsControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDAccountGroupItemsControl.Name = "tabPageSTDAccountGroupItemsControl";
            this.tabPageSTDAccountGroupItemsControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDAccountGroupItemsControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDAccountGroupItemsControl.TabIndex = 0;
            this.tabPageSTDAccountGroupItemsControl.Text = "tabPageSTDAccountGroupItemsControl";
            this.tabPageSTDAccountGroupItemsControl.UseVisualStyleBackColor = true;
            this.tabPageSTDAccountGroupItemsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDAccountGroupItemsControl_Validating);
            // 
            // STDAccountGroupItemsRowControl_onTab
            // 
            this.STDAccountGroupItemsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDAccountGroupItemsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDAccountGroupItemsRowControl_onTab.Name = "STDAccountGroupItemsRowControl_onTab";
            this.STDAccountGroupItemsRowControl_onTab.ShowClose = true;
            this.STDAccountGroupItemsRowControl_onTab.ShowSave = true;
            this.STDAccountGroupItemsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDAccountGroupItemsRowControl_onTab.TabIndex = 0;
            // 
            // STDAccountGroupItemsControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDAccountGroupItemsControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDAccountGroupItemsControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDAccountGroupItemsControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDAccountGroupItemsControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
