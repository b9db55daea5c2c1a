namespace BELLERIA.GUI.Win.Objects.STDMessage
{
  partial class STDMessageMainControlTab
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageMainControlTab));
      this.STDMessageMainControl = new BELLERIA.GUI.Win.Objects.STDMessage.STDMessageMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageSTDMessageMainControl = new System.Windows.Forms.TabPage();
      this.STDMessageMainRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDMessage.STDMessageMainRowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.tabPageSTDMessageMainControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // STDMessageMainControl
      // 
      this.STDMessageMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDMessageMainControl.ExternalRowEditor = true;
      this.STDMessageMainControl.Location = new System.Drawing.Point(0, 0);
      this.STDMessageMainControl.Name = "STDMessageMainControl";
      this.STDMessageMainControl.Size = new System.Drawing.Size(518, 258);
      this.STDMessageMainControl.TabIndex = 0;
      this.STDMessageMainControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageSTDMessageMainControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageSTDMessageMainControl
      // 
      this.tabPageSTDMessageMainControl.Controls.Add(this.STDMessageMainRowControl_onTab);
      this.tabPageSTDMessageMainControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDMessageMainControl.Name = "tabPageSTDMessageMainControl";
      this.tabPageSTDMessageMainControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDMessageMainControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageSTDMessageMainControl.TabIndex = 0;
      this.tabPageSTDMessageMainControl.Text = "tabPageSTDMessageMainControl";
      this.tabPageSTDMessageMainControl.UseVisualStyleBackColor = true;
      this.tabPageSTDMessageMainControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDMessageMainControl_Validating);
      // 
      // STDMessageMainRowControl_onTab
      // 
      this.STDMessageMainRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDMessageMainRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.STDMessageMainRowControl_onTab.Name = "STDMessageMainRowControl_onTab";
      this.STDMessageMainRowControl_onTab.ShowClose = true;
      this.STDMessageMainRowControl_onTab.ShowSave = true;
      this.STDMessageMainRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.STDMessageMainRowControl_onTab.TabIndex = 0;
      // 
      // STDMessageMainControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.STDMessageMainControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "STDMessageMainControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.STDMessageMainControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageSTDMessageMainControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private STDMessageMainControlOnTab STDMessageMainControl;
    private System.ComponentModel.BackgroundWorker init_worker = null;

    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageSTDMessageMainControl;
    private STDMessageMainRowControl STDMessageMainRowControl_onTab;

    private bool tabControlsInited_ = false;
    private BELLERIA.BLL.Document.IRow last_row = null;
    private bool components_created = false;
    private LocalizeParameters localizeParameters_in = null;
    private bool loaded_ = false;
    private GUIRowCollectionAccess currentAllows = null;
    private bool is_new = false;
    private bool is_edit = false;
  }
}
