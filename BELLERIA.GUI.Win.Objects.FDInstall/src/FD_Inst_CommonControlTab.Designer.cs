namespace BELLERIA.GUI.Win.Objects.FDInstall
{
  partial class FD_Inst_CommonControlTab 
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_CommonControlTab));
      this.FD_Inst_CommonControl = new BELLERIA.GUI.Win.Objects.FDInstall.FD_Inst_CommonControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageFD_Inst_CommonControl = new System.Windows.Forms.TabPage();
      this.FD_Inst_CommonRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDInstall.FD_Inst_CommonRowControl(GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.tabPageFD_Inst_CommonControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // FD_Inst_CommonControl
      // 
      this.FD_Inst_CommonControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FD_Inst_CommonControl.ExternalRowEditor = true;
      this.FD_Inst_CommonControl.Location = new System.Drawing.Point(0, 0);
      this.FD_Inst_CommonControl.Name = "FD_Inst_CommonControl";
      this.FD_Inst_CommonControl.Size = new System.Drawing.Size(518, 258);
      this.FD_Inst_CommonControl.TabIndex = 0;
      this.FD_Inst_CommonControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Controls.Add(this.tabPageFD_Inst_CommonControl);
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageFD_Inst_CommonControl
      // 
      this.tabPageFD_Inst_CommonControl.Controls.Add(this.FD_Inst_CommonRowControl_onTab);
      this.tabPageFD_Inst_CommonControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageFD_Inst_CommonControl.Name = "tabPageFD_Inst_CommonControl";
      this.tabPageFD_Inst_CommonControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageFD_Inst_CommonControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageFD_Inst_CommonControl.TabIndex = 0;
      this.tabPageFD_Inst_CommonControl.Text = "tabPageFD_Inst_CommonControl";
      this.tabPageFD_Inst_CommonControl.UseVisualStyleBackColor = true;
      this.tabPageFD_Inst_CommonControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFD_Inst_CommonControl_Validating);
      // 
      // FD_Inst_CommonRowControl_onTab
      // 
      this.FD_Inst_CommonRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FD_Inst_CommonRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.FD_Inst_CommonRowControl_onTab.Name = "FD_Inst_CommonRowControl_onTab";
      this.FD_Inst_CommonRowControl_onTab.ShowClose = true;
      this.FD_Inst_CommonRowControl_onTab.ShowSave = true;
      this.FD_Inst_CommonRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.FD_Inst_CommonRowControl_onTab.TabIndex = 0;
      // 
      // FD_Inst_CommonControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.FD_Inst_CommonControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "FD_Inst_CommonControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.FD_Inst_CommonControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageFD_Inst_CommonControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
    FD_Inst_CommonControlOnTab FD_Inst_CommonControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageFD_Inst_CommonControl;
    FD_Inst_CommonRowControl FD_Inst_CommonRowControl_onTab;

  }
}
