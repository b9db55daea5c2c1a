namespace BELLERIA.GUI.Win.Objects.STDScheduleStop
{
    partial class STDScheduleStopMainControlTab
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleStopMainControlTab));
            this.STDScheduleStopMainControl = new STDScheduleStopMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDScheduleStopMainControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDScheduleStopMainControl.SuspendLayout();
            this.STDScheduleStopMainRowControl_onTab = new STDScheduleStopMainRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDScheduleStopMainControl
            // 
            this.STDScheduleStopMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleStopMainControl.Location = new System.Drawing.Point(0, 0);
            this.STDScheduleStopMainControl.Name = "STDScheduleStopMainControl";
            this.STDScheduleStopMainControl.Visible = true;
            this.STDScheduleStopMainControl.Size = new System.Drawing.Size(518, 258);
            this.STDScheduleStopMainControl.TabIndex = 0;
            this.STDScheduleStopMainControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDScheduleStopMainControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDScheduleStopMainControl
            // 
            this.tabPageSTDScheduleStopMainControl.Controls.Add(this.STDScheduleStopMainRowControl_onTab);
            this.tabPageSTDScheduleStopMainControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDScheduleStopMainControl.Name = "tabPageSTDScheduleStopMainControl";
            this.tabPageSTDScheduleStopMainControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDScheduleStopMainControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDScheduleStopMainControl.TabIndex = 0;
            this.tabPageSTDScheduleStopMainControl.Text = "tabPageSTDScheduleStopMainControl";
            this.tabPageSTDScheduleStopMainControl.UseVisualStyleBackColor = true;
            this.tabPageSTDScheduleStopMainControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDScheduleStopMainControl_Validating);
            // 
            // STDScheduleStopMainRowControl_onTab
            // 
            this.STDScheduleStopMainRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleStopMainRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDScheduleStopMainRowControl_onTab.Name = "STDScheduleStopMainRowControl_onTab";
            this.STDScheduleStopMainRowControl_onTab.ShowClose = true;
            this.STDScheduleStopMainRowControl_onTab.ShowSave = true;
            this.STDScheduleStopMainRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDScheduleStopMainRowControl_onTab.TabIndex = 0;
            // 
            // STDScheduleStopMainControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDScheduleStopMainControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDScheduleStopMainControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDScheduleStopMainControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDScheduleStopMainControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private STDScheduleStopMainControlOnTab STDScheduleStopMainControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDScheduleStopMainControl;
        private STDScheduleStopMainRowControl STDScheduleStopMainRowControl_onTab;
    }
}
