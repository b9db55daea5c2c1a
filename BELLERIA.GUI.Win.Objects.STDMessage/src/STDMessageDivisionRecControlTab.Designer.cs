namespace BELLERIA.GUI.Win.Objects.STDMessage
{
  partial class STDMessageDivisionRecControlTab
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDivisionRecControlTab));
      this.STDMessageDivisionRecControl = new STDMessageDivisionRecControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageSTDMessageDivisionRecControl = new System.Windows.Forms.TabPage();
      this.STDMessageDivisionRecRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDMessage.STDMessageDivisionRecRowControl(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.tabPageSTDMessageDivisionRecControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // STDMessageDivisionRecControl
      // 
      this.STDMessageDivisionRecControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDMessageDivisionRecControl.ExternalRowEditor = true;
      this.STDMessageDivisionRecControl.Location = new System.Drawing.Point(0, 0);
      this.STDMessageDivisionRecControl.Name = "STDMessageDivisionRecControl";
      this.STDMessageDivisionRecControl.Size = new System.Drawing.Size(518, 258);
      this.STDMessageDivisionRecControl.TabIndex = 0;
      this.STDMessageDivisionRecControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageSTDMessageDivisionRecControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageSTDMessageDivisionRecControl
      // 
      this.tabPageSTDMessageDivisionRecControl.Controls.Add(this.STDMessageDivisionRecRowControl_onTab);
      this.tabPageSTDMessageDivisionRecControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDMessageDivisionRecControl.Name = "tabPageSTDMessageDivisionRecControl";
      this.tabPageSTDMessageDivisionRecControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDMessageDivisionRecControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageSTDMessageDivisionRecControl.TabIndex = 0;
      this.tabPageSTDMessageDivisionRecControl.Text = "tabPageSTDMessageDivisionRecControl";
      this.tabPageSTDMessageDivisionRecControl.UseVisualStyleBackColor = true;
      this.tabPageSTDMessageDivisionRecControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDMessageDivisionRecControl_Validating);
      // 
      // STDMessageDivisionRecRowControl_onTab
      // 
      this.STDMessageDivisionRecRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDMessageDivisionRecRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.STDMessageDivisionRecRowControl_onTab.Name = "STDMessageDivisionRecRowControl_onTab";
      this.STDMessageDivisionRecRowControl_onTab.ShowClose = true;
      this.STDMessageDivisionRecRowControl_onTab.ShowSave = true;
      this.STDMessageDivisionRecRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.STDMessageDivisionRecRowControl_onTab.TabIndex = 0;
      // 
      // STDMessageDivisionRecControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.STDMessageDivisionRecControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "STDMessageDivisionRecControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.STDMessageDivisionRecControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageSTDMessageDivisionRecControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private STDMessageDivisionRecControlOnTab STDMessageDivisionRecControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageSTDMessageDivisionRecControl;
    private STDMessageDivisionRecRowControl STDMessageDivisionRecRowControl_onTab;
  }
}
