namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class ROWCOLLEVENTSControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSControlTab));
            this.ROWCOLLEVENTSControl = new ROWCOLLEVENTSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageROWCOLLEVENTSControl = new System.Windows.Forms.TabPage();
            this.tabPageROWCOLLEVENTSControl.SuspendLayout();
            this.ROWCOLLEVENTSRowControl_onTab = new ROWCOLLEVENTSRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ROWCOLLEVENTSControl
            // 
            this.ROWCOLLEVENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ROWCOLLEVENTSControl.Location = new System.Drawing.Point(0, 0);
            this.ROWCOLLEVENTSControl.Name = "ROWCOLLEVENTSControl";
            this.ROWCOLLEVENTSControl.Visible = true;
            this.ROWCOLLEVENTSControl.Size = new System.Drawing.Size(518, 258);
            this.ROWCOLLEVENTSControl.TabIndex = 0;
            this.ROWCOLLEVENTSControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageROWCOLLEVENTSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageROWCOLLEVENTSControl
            // 
            this.tabPageROWCOLLEVENTSControl.Controls.Add(this.ROWCOLLEVENTSRowControl_onTab);
            this.tabPageROWCOLLEVENTSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageROWCOLLEVENTSControl.Name = "tabPageROWCOLLEVENTSControl";
            this.tabPageROWCOLLEVENTSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageROWCOLLEVENTSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageROWCOLLEVENTSControl.TabIndex = 0;
            this.tabPageROWCOLLEVENTSControl.Text = "tabPageROWCOLLEVENTSControl";
            this.tabPageROWCOLLEVENTSControl.UseVisualStyleBackColor = true;
            this.tabPageROWCOLLEVENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageROWCOLLEVENTSControl_Validating);
            // 
            // ROWCOLLEVENTSRowControl_onTab
            // 
            this.ROWCOLLEVENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ROWCOLLEVENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.ROWCOLLEVENTSRowControl_onTab.Name = "ROWCOLLEVENTSRowControl_onTab";
            this.ROWCOLLEVENTSRowControl_onTab.ShowClose = true;
            this.ROWCOLLEVENTSRowControl_onTab.ShowSave = true;
            this.ROWCOLLEVENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.ROWCOLLEVENTSRowControl_onTab.TabIndex = 0;
            // 
            // ROWCOLLEVENTSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ROWCOLLEVENTSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "ROWCOLLEVENTSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.ROWCOLLEVENTSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageROWCOLLEVENTSControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private ROWCOLLEVENTSControlOnTab ROWCOLLEVENTSControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageROWCOLLEVENTSControl;
        private ROWCOLLEVENTSRowControl ROWCOLLEVENTSRowControl_onTab;
    }
}
