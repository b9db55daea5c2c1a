namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    using System.Resources;

    partial class FDUSWPCustomWorkSpaceControlTab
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
            ResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPCustomWorkSpaceControlTab));

            //
            // FDUSWPCustomWorkSpaceControl
            //
            this.FDUSWPCustomWorkSpaceControl = new BELLERIA.GUI.Win.Objects.FDUserSettings.FDUSWPCustomWorkSpaceControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDUSWPCustomWorkSpaceControl = new System.Windows.Forms.TabPage();
            this.tabPageFDUSWPCustomWorkSpaceControl.SuspendLayout();
            this.tabPageFDUSWPNavigatorEntry = new System.Windows.Forms.TabPage();
            this.tabPageFDUSWPNavigatorEntry.SuspendLayout();
            this.FDUSWPNavigatorEntryControl_onTab = new BELLERIA.GUI.Win.Objects.FDUserSettings.FDUSWPNavigatorEntryControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FDUSWPCustomWorkSpaceRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDUserSettings.FDUSWPCustomWorkSpaceRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDUSWPCustomWorkSpaceControl
            // 
            this.FDUSWPCustomWorkSpaceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDUSWPCustomWorkSpaceControl.Location = new System.Drawing.Point(0, 0);
            this.FDUSWPCustomWorkSpaceControl.Name = "FDUSWPCustomWorkSpaceControl";
            this.FDUSWPCustomWorkSpaceControl.Visible = true;
            this.FDUSWPCustomWorkSpaceControl.Size = new System.Drawing.Size(518, 258);
            this.FDUSWPCustomWorkSpaceControl.TabIndex = 0;
            this.FDUSWPCustomWorkSpaceControl.ExternalRowEditor = true;
            this.tabControlMain.Controls.Add(this.tabPageFDUSWPCustomWorkSpaceControl);
            this.tabControlMain.Controls.Add(this.tabPageFDUSWPNavigatorEntry);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDUSWPCustomWorkSpaceControl
            // 
            this.tabPageFDUSWPCustomWorkSpaceControl.Controls.Add(this.FDUSWPCustomWorkSpaceRowControl_onTab);
            this.tabPageFDUSWPCustomWorkSpaceControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDUSWPCustomWorkSpaceControl.Name = "tabPageFDUSWPCustomWorkSpaceControl";
            this.tabPageFDUSWPCustomWorkSpaceControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDUSWPCustomWorkSpaceControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDUSWPCustomWorkSpaceControl.TabIndex = 0;
            this.tabPageFDUSWPCustomWorkSpaceControl.Text = "tabPageFDUSWPCustomWorkSpaceControl";
            this.tabPageFDUSWPCustomWorkSpaceControl.UseVisualStyleBackColor = true;
            this.tabPageFDUSWPCustomWorkSpaceControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDUSWPCustomWorkSpaceControl_Validating);
            // 
            // tabPageFDUSWPNavigatorEntry
            // 
            this.tabPageFDUSWPNavigatorEntry.Controls.Add(this.FDUSWPNavigatorEntryControl_onTab);
            this.tabPageFDUSWPNavigatorEntry.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDUSWPNavigatorEntry.Name = "tabPageFDUSWPNavigatorEntry";
            this.tabPageFDUSWPNavigatorEntry.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDUSWPNavigatorEntry.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDUSWPNavigatorEntry.TabIndex = 1;
            this.tabPageFDUSWPNavigatorEntry.Text = "tabPageFDUSWPNavigatorEntry";
            this.tabPageFDUSWPNavigatorEntry.UseVisualStyleBackColor = true;
            this.tabPageFDUSWPNavigatorEntry.Enter += new System.EventHandler(this.tabPageFDUSWPNavigatorEntry_Enter);
            // 
            // FDUSWPCustomWorkSpaceRowControl_onTab
            //
            this.FDUSWPCustomWorkSpaceRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDUSWPCustomWorkSpaceRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDUSWPCustomWorkSpaceRowControl_onTab.Name = "FDUSWPCustomWorkSpaceRowControl_onTab";
            this.FDUSWPCustomWorkSpaceRowControl_onTab.ShowClose = true;
            this.FDUSWPCustomWorkSpaceRowControl_onTab.ShowSave = true;
            this.FDUSWPCustomWorkSpaceRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDUSWPCustomWorkSpaceRowControl_onTab.TabIndex = 0;
            // 
            // FDUSWPNavigatorEntryControl_onTab
            // 
            this.FDUSWPNavigatorEntryControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDUSWPNavigatorEntryControl_onTab.ExternalRowEditor = true;
            this.FDUSWPNavigatorEntryControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDUSWPNavigatorEntryControl_onTab.Name = "FDUSWPNavigatorEntryControl_onTab";
            this.FDUSWPNavigatorEntryControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDUSWPNavigatorEntryControl_onTab.TabIndex = 0;
            // 
            // FDUSWPCustomWorkSpaceControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDUSWPCustomWorkSpaceControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDUSWPCustomWorkSpaceControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDUSWPCustomWorkSpaceControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDUSWPCustomWorkSpaceControl.ResumeLayout(false);
            this.tabPageFDUSWPNavigatorEntry.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        FDUSWPCustomWorkSpaceControlOnTab FDUSWPCustomWorkSpaceControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDUSWPCustomWorkSpaceControl;
        private FDUSWPCustomWorkSpaceRowControl FDUSWPCustomWorkSpaceRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageFDUSWPNavigatorEntry;
        private FDUSWPNavigatorEntryControlTab FDUSWPNavigatorEntryControl_onTab;
    }
}
