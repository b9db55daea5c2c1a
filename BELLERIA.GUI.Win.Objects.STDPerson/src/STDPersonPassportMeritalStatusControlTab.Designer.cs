namespace BELLERIA.GUI.Win.Objects.STDPerson
{ 
    partial class STDPersonPassportMeritalStatusControlTab
    {
        /// <summary>
        /// Delegate for OnEnd event
        /// </summary>
        public delegate void OnEndHandler();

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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportMeritalStatusControlTab));
          this.STDPersonPassportMeritalStatusControl = new STDPersonPassportMeritalStatusControlOnTab(this.GUIObjectManager, this.DocumentControl);
          this.tabControlMain = new System.Windows.Forms.TabControl();
          this.tabPageSTDPersonPassportMeritalStatusControl = new System.Windows.Forms.TabPage();
          this.tabPageSTDPersonPassportMeritalStatusControl.SuspendLayout();
          this.STDPersonPassportMeritalStatusRowControl_onTab = new STDPersonPassportMeritalStatusRowControl(this.GUIObjectManager);
          this.tabControlMain.SuspendLayout();
          this.SuspendLayout();
          // 
          // STDPersonPassportMeritalStatusControl
          // 
          this.STDPersonPassportMeritalStatusControl.Dock = System.Windows.Forms.DockStyle.Fill;
          this.STDPersonPassportMeritalStatusControl.ExternalRowEditor = true;
          this.STDPersonPassportMeritalStatusControl.Location = new System.Drawing.Point(0, 0);
          this.STDPersonPassportMeritalStatusControl.Name = "STDPersonPassportMeritalStatusControl";
          this.STDPersonPassportMeritalStatusControl.Size = new System.Drawing.Size(518, 258);
          this.STDPersonPassportMeritalStatusControl.TabIndex = 0;
          this.STDPersonPassportMeritalStatusControl.Visible = true;
          // 
          // tabControlMain
          // 
          this.tabControlMain.Controls.Add(this.tabPageSTDPersonPassportMeritalStatusControl);
          this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
          this.tabControlMain.Location = new System.Drawing.Point(0, 0);
          this.tabControlMain.Name = "tabControlMain";
          this.tabControlMain.SelectedIndex = 0;
          this.tabControlMain.Size = new System.Drawing.Size(518, 258);
          this.tabControlMain.TabIndex = 0;
          this.tabControlMain.Visible = false;
          this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
          // 
          // tabPageSTDPersonPassportMeritalStatusControl
          // 
          this.tabPageSTDPersonPassportMeritalStatusControl.Controls.Add(this.STDPersonPassportMeritalStatusRowControl_onTab);
          this.tabPageSTDPersonPassportMeritalStatusControl.Location = new System.Drawing.Point(4, 22);
          this.tabPageSTDPersonPassportMeritalStatusControl.Name = "tabPageSTDPersonPassportMeritalStatusControl";
          this.tabPageSTDPersonPassportMeritalStatusControl.Padding = new System.Windows.Forms.Padding(3);
          this.tabPageSTDPersonPassportMeritalStatusControl.Size = new System.Drawing.Size(510, 232);
          this.tabPageSTDPersonPassportMeritalStatusControl.TabIndex = 0;
          this.tabPageSTDPersonPassportMeritalStatusControl.Text = "tabPageSTDPersonPassportMeritalStatusControl";
          this.tabPageSTDPersonPassportMeritalStatusControl.UseVisualStyleBackColor = true;
          this.tabPageSTDPersonPassportMeritalStatusControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonPassportMeritalStatusControl_Validating);
          // 
          // STDPersonPassportMeritalStatusRowControl_onTab
          // 
          this.STDPersonPassportMeritalStatusRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
          this.STDPersonPassportMeritalStatusRowControl_onTab.Location = new System.Drawing.Point(3, 3);
          this.STDPersonPassportMeritalStatusRowControl_onTab.Name = "STDPersonPassportMeritalStatusRowControl_onTab";
          this.STDPersonPassportMeritalStatusRowControl_onTab.ShowClose = true;
          this.STDPersonPassportMeritalStatusRowControl_onTab.ShowSave = true;
          this.STDPersonPassportMeritalStatusRowControl_onTab.Size = new System.Drawing.Size(504, 226);
          this.STDPersonPassportMeritalStatusRowControl_onTab.TabIndex = 0;
          // 
          // STDPersonPassportMeritalStatusControlTab
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.STDPersonPassportMeritalStatusControl);
          this.Controls.Add(this.tabControlMain);
          this.Name = "STDPersonPassportMeritalStatusControlTab";
          this.Size = new System.Drawing.Size(518, 258);
          this.STDPersonPassportMeritalStatusControl.ResumeLayout(false);
          this.tabControlMain.ResumeLayout(false);
          this.tabPageSTDPersonPassportMeritalStatusControl.ResumeLayout(false);
          this.ResumeLayout(false);

        }
        #endregion
    }
}
