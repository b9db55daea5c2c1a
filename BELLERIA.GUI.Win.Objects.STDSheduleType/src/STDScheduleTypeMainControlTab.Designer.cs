namespace BELLERIA.GUI.Win.Objects.STDSheduleType
{
  partial class STDScheduleTypeMainControlTab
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleTypeMainControlTab));
      this.STDScheduleTypeMainControl = new BELLERIA.GUI.Win.Objects.STDSheduleType.STDScheduleTypeMainControlOnTab(base.GUIObjectManager, base.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageSTDScheduleTypeMainControl = new System.Windows.Forms.TabPage();
      this.STDScheduleTypeMainRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDSheduleType.STDScheduleTypeMainRowControl(base.GUIObjectManager);

      this.tabControlMain.SuspendLayout();
      this.tabPageSTDScheduleTypeMainControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // STDScheduleTypeMainControl
      // 
      this.STDScheduleTypeMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDScheduleTypeMainControl.Location = new System.Drawing.Point(0, 0);
      this.STDScheduleTypeMainControl.Name = "STDScheduleTypeMainControl";
      this.STDScheduleTypeMainControl.ExternalRowEditor = true;
      this.STDScheduleTypeMainControl.Visible = true;
      this.STDScheduleTypeMainControl.Size = new System.Drawing.Size(518, 258);
      this.STDScheduleTypeMainControl.TabIndex = 0;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageSTDScheduleTypeMainControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageSTDScheduleTypeMainControl
      // 
      this.tabPageSTDScheduleTypeMainControl.Controls.Add(this.STDScheduleTypeMainRowControl_onTab);
      this.tabPageSTDScheduleTypeMainControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDScheduleTypeMainControl.Name = "tabPageSTDScheduleTypeMainControl";
      this.tabPageSTDScheduleTypeMainControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDScheduleTypeMainControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageSTDScheduleTypeMainControl.TabIndex = 0;
      this.tabPageSTDScheduleTypeMainControl.Text = "tabPageSTDScheduleTypeMainControl";
      this.tabPageSTDScheduleTypeMainControl.UseVisualStyleBackColor = true;
      this.tabPageSTDScheduleTypeMainControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDScheduleTypeMainControl_Validating);
      // 
      // STDScheduleTypeMainRowControl_onTab
      // 
      this.STDScheduleTypeMainRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDScheduleTypeMainRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.STDScheduleTypeMainRowControl_onTab.Name = "STDScheduleTypeMainRowControl_onTab";
      this.STDScheduleTypeMainRowControl_onTab.ShowClose = true;
      this.STDScheduleTypeMainRowControl_onTab.ShowSave = true;
      this.STDScheduleTypeMainRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.STDScheduleTypeMainRowControl_onTab.TabIndex = 0;
      // 
      // STDScheduleTypeMainControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.STDScheduleTypeMainControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "STDScheduleTypeMainControlTab";
      this.Size = new System.Drawing.Size(518, 258);

      this.STDScheduleTypeMainControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageSTDScheduleTypeMainControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageSTDScheduleTypeMainControl;
    private BELLERIA.GUI.Win.Objects.STDSheduleType.STDScheduleTypeMainControlOnTab STDScheduleTypeMainControl;
    private BELLERIA.GUI.Win.Objects.STDSheduleType.STDScheduleTypeMainRowControl STDScheduleTypeMainRowControl_onTab;
  }
}
