namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
  partial class FDJournalAccessDataControlTab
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessDataControlTab));
      this.FDJournalAccessDataControl = new FDJournalAccessDataControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageFDJournalAccessDataControl = new System.Windows.Forms.TabPage();
      this.tabPageFDJournalAccessDataControl.SuspendLayout();
      this.FDJournalAccessDataRowControl_onTab = new FDJournalAccessDataRowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // FDJournalAccessDataControl
      // 
      this.FDJournalAccessDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FDJournalAccessDataControl.Location = new System.Drawing.Point(0, 0);
      this.FDJournalAccessDataControl.Name = "FDJournalAccessDataControl";
      this.FDJournalAccessDataControl.Visible = true;
      this.FDJournalAccessDataControl.Size = new System.Drawing.Size(518, 258);
      this.FDJournalAccessDataControl.TabIndex = 0;
      this.FDJournalAccessDataControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageFDJournalAccessDataControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageFDJournalAccessDataControl
      // 
      this.tabPageFDJournalAccessDataControl.Controls.Add(this.FDJournalAccessDataRowControl_onTab);
      this.tabPageFDJournalAccessDataControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageFDJournalAccessDataControl.Name = "tabPageFDJournalAccessDataControl";
      this.tabPageFDJournalAccessDataControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageFDJournalAccessDataControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageFDJournalAccessDataControl.TabIndex = 0;
      this.tabPageFDJournalAccessDataControl.Text = "tabPageFDJournalAccessDataControl";
      this.tabPageFDJournalAccessDataControl.UseVisualStyleBackColor = true;
      this.tabPageFDJournalAccessDataControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDJournalAccessDataControl_Validating);
      // 
      // FDJournalAccessDataRowControl_onTab
      // 
      this.FDJournalAccessDataRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FDJournalAccessDataRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.FDJournalAccessDataRowControl_onTab.Name = "FDJournalAccessDataRowControl_onTab";
      this.FDJournalAccessDataRowControl_onTab.ShowClose = true;
      this.FDJournalAccessDataRowControl_onTab.ShowSave = true;
      this.FDJournalAccessDataRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.FDJournalAccessDataRowControl_onTab.TabIndex = 0;
      // 
      // FDJournalAccessDataControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.FDJournalAccessDataControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "FDJournalAccessDataControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.FDJournalAccessDataControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageFDJournalAccessDataControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private FDJournalAccessDataControlOnTab FDJournalAccessDataControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageFDJournalAccessDataControl;
    private FDJournalAccessDataRowControl FDJournalAccessDataRowControl_onTab;
  }
}
