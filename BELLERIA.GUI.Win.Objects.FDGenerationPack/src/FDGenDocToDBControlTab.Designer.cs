namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
    partial class FDGenDocToDBControlTab
    {
        private FDGenDocToDBControlOnTab FDGenDocToDBControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDGenDocToDBControl;
        private FDGenDocToDBRowControl FDGenDocToDBRowControl_onTab;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenDocToDBControlTab));
            this.FDGenDocToDBControl = new FDGenDocToDBControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDGenDocToDBControl = new System.Windows.Forms.TabPage();
            this.tabPageFDGenDocToDBControl.SuspendLayout();
            this.FDGenDocToDBRowControl_onTab = new FDGenDocToDBRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDGenDocToDBControl
            // 
            this.FDGenDocToDBControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDGenDocToDBControl.Location = new System.Drawing.Point(0, 0);
            this.FDGenDocToDBControl.Name = "FDGenDocToDBControl";
            this.FDGenDocToDBControl.Visible = true;
            this.FDGenDocToDBControl.Size = new System.Drawing.Size(518, 258);
            this.FDGenDocToDBControl.TabIndex = 0;
            this.FDGenDocToDBControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDGenDocToDBControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDGenDocToDBControl
            // 
            this.tabPageFDGenDocToDBControl.Controls.Add(this.FDGenDocToDBRowControl_onTab);
            this.tabPageFDGenDocToDBControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDGenDocToDBControl.Name = "tabPageFDGenDocToDBControl";
            this.tabPageFDGenDocToDBControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDGenDocToDBControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDGenDocToDBControl.TabIndex = 0;
            this.tabPageFDGenDocToDBControl.Text = "tabPageFDGenDocToDBControl";
            this.tabPageFDGenDocToDBControl.UseVisualStyleBackColor = true;
            this.tabPageFDGenDocToDBControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDGenDocToDBControl_Validating);
            // 
            // FDGenDocToDBRowControl_onTab
            // 
            this.FDGenDocToDBRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDGenDocToDBRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDGenDocToDBRowControl_onTab.Name = "FDGenDocToDBRowControl_onTab";
            this.FDGenDocToDBRowControl_onTab.ShowClose = true;
            this.FDGenDocToDBRowControl_onTab.ShowSave = true;
            this.FDGenDocToDBRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDGenDocToDBRowControl_onTab.TabIndex = 0;
            // 
            // FDGenDocToDBControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDGenDocToDBControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDGenDocToDBControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDGenDocToDBControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDGenDocToDBControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
