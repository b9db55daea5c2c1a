namespace BELLERIA.GUI.Win.Objects.SydeVo
{
  partial class SydeVoControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
  {
    private SydeVoControlOnTab SydeVoControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageSydeVoControl;
    private SydeVoRowControl SydeVoRowControl_onTab;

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
    	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoControlTab));
    	this.SydeVoControl = new SydeVoControlOnTab(base.GUIObjectManager,base.DocumentControl);
    	this.tabControlMain = new System.Windows.Forms.TabControl();
    	this.tabPageSydeVoControl = new System.Windows.Forms.TabPage();
    	this.SydeVoRowControl_onTab = new SydeVoRowControl(base.GUIObjectManager);
    	this.tabPageSydeVoControl.SuspendLayout();
    	this.tabControlMain.SuspendLayout();
    	this.SuspendLayout();
    	// 
    	// SydeVoControl
    	// 
    	this.SydeVoControl.Dock = System.Windows.Forms.DockStyle.Fill;
    	this.SydeVoControl.Location = new System.Drawing.Point(0, 0);
    	this.SydeVoControl.Name = "SydeVoControl";
    	this.SydeVoControl.Visible = true;
    	this.SydeVoControl.Size = new System.Drawing.Size(518, 258);
    	this.SydeVoControl.TabIndex = 0;
    	this.SydeVoControl.ExternalRowEditor = true;
    	// 
    	// tabControlMain
    	// 
    	this.tabControlMain.Controls.Add(this.tabPageSydeVoControl);
    	this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
    	this.tabControlMain.Location = new System.Drawing.Point(0, 0);
    	this.tabControlMain.Name = "tabControlMain";
    	this.tabControlMain.SelectedIndex = 0;
    	this.tabControlMain.Visible = false;
    	this.tabControlMain.Size = new System.Drawing.Size(518, 258);
    	this.tabControlMain.TabIndex = 0;
    	this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
    	// 
    	// tabPageSydeVoControl
    	// 
    	this.tabPageSydeVoControl.Controls.Add(this.SydeVoRowControl_onTab);
    	this.tabPageSydeVoControl.Location = new System.Drawing.Point(4, 22);
    	this.tabPageSydeVoControl.Name = "tabPageSydeVoControl";
    	this.tabPageSydeVoControl.Padding = new System.Windows.Forms.Padding(3);
    	this.tabPageSydeVoControl.Size = new System.Drawing.Size(510, 232);
    	this.tabPageSydeVoControl.TabIndex = 0;
    	this.tabPageSydeVoControl.Text = "tabPageSydeVoControl";
    	this.tabPageSydeVoControl.UseVisualStyleBackColor = true;
    	this.tabPageSydeVoControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSydeVoControl_Validating);
    	// 
    	// SydeVoRowControl_onTab
    	// 
    	this.SydeVoRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
    	this.SydeVoRowControl_onTab.Location = new System.Drawing.Point(3, 3);
    	this.SydeVoRowControl_onTab.Name = "SydeVoRowControl_onTab";
      SydeVoRowControl_onTab.ShowClose = true;
      SydeVoRowControl_onTab.ShowSave = true;
      this.SydeVoRowControl_onTab.Size = new System.Drawing.Size(504, 226);
    	this.SydeVoRowControl_onTab.TabIndex = 0;
    	// 
    	// SydeVoControlTab
    	// 
    	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    	this.Controls.Add(this.SydeVoControl);
    	this.Controls.Add(this.tabControlMain);
    	this.Name = "SydeVoControlTab";
    	this.Size = new System.Drawing.Size(518, 258);
    	this.SydeVoControl.ResumeLayout(false);
    	this.tabPageSydeVoControl.ResumeLayout(false);
    	this.tabControlMain.ResumeLayout(false);
    	this.ResumeLayout(false);
    }
    #endregion
  }
}
