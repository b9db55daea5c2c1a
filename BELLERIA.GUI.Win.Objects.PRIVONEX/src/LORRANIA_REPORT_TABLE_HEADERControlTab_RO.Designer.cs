namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  partial class LORRANIA_REPORT_TABLE_HEADERControlTab_RO
  {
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

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab_RO));
      this.LORRANIA_REPORT_TABLE_HEADERControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADERControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl = new System.Windows.Forms.TabPage();
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.SuspendLayout();
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADERRowControl_RO(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // LORRANIA_REPORT_TABLE_HEADERControl
      // 
      this.LORRANIA_REPORT_TABLE_HEADERControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LORRANIA_REPORT_TABLE_HEADERControl.ExternalRowEditor = true;
      this.LORRANIA_REPORT_TABLE_HEADERControl.Location = new System.Drawing.Point(0, 0);
      this.LORRANIA_REPORT_TABLE_HEADERControl.Name = "LORRANIA_REPORT_TABLE_HEADERControl";
      this.LORRANIA_REPORT_TABLE_HEADERControl.Size = new System.Drawing.Size(518, 258);
      this.LORRANIA_REPORT_TABLE_HEADERControl.TabIndex = 0;
      this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_HEADERControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageLORRANIA_REPORT_TABLE_HEADERControl
      // 
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab);
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Name = "tabPageLORRANIA_REPORT_TABLE_HEADERControl";
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.TabIndex = 0;
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Text = "tabPageLORRANIA_REPORT_TABLE_HEADERControl";
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.UseVisualStyleBackColor = true;
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageLORRANIA_REPORT_TABLE_HEADERControl_Validating);
      // 
      // LORRANIA_REPORT_TABLE_HEADERRowControl_onTab
      // 
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Name = "LORRANIA_REPORT_TABLE_HEADERRowControl_onTab";
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ShowClose = true;
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ShowSave = true;
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.TabIndex = 0;
      // 
      // LORRANIA_REPORT_TABLE_HEADERControlTab_RO
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "LORRANIA_REPORT_TABLE_HEADERControlTab_RO";
      this.Size = new System.Drawing.Size(518, 258);
      this.LORRANIA_REPORT_TABLE_HEADERControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
    private LORRANIA_REPORT_TABLE_HEADERControlOnTab LORRANIA_REPORT_TABLE_HEADERControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLE_HEADERControl;
    private LORRANIA_REPORT_TABLE_HEADERRowControl_RO LORRANIA_REPORT_TABLE_HEADERRowControl_onTab;
    private System.ComponentModel.IContainer components = null;
  }
}
