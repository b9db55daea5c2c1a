namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED
{
  partial class JournalFilterForm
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panelJournalFilter = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.buttonFormDesign = new System.Windows.Forms.Button();
      this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
      this.keyComboBox1 = new BELLERIA.GUI.Win.KeyComboBox();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelJournalFilter
      // 
      this.panelJournalFilter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelJournalFilter.Location = new System.Drawing.Point(0, 0);
      this.panelJournalFilter.Name = "panelJournalFilter";
      this.panelJournalFilter.Size = new System.Drawing.Size(782, 355);
      this.panelJournalFilter.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.buttonFormDesign);
      this.panel2.Controls.Add(this.okButtons1);
      this.panel2.Controls.Add(this.keyComboBox1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 355);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(782, 51);
      this.panel2.TabIndex = 1;
      // 
      // buttonFormDesign
      // 
      this.buttonFormDesign.Location = new System.Drawing.Point(3, 3);
      this.buttonFormDesign.Name = "buttonFormDesign";
      this.buttonFormDesign.Size = new System.Drawing.Size(45, 45);
      this.buttonFormDesign.TabIndex = 8;
      this.buttonFormDesign.UseVisualStyleBackColor = true;
      this.buttonFormDesign.Click += new System.EventHandler(this.buttonFormDesign_Click);
      // 
      // okButtons1
      // 
      this.okButtons1.AllowIcons = true;
      this.okButtons1.AutoCloseForm = false;
      this.okButtons1.ButtonApplyVisible = false;
      this.okButtons1.ButtonCancelVisible = true;
      this.okButtons1.ButtonOKEnabled = true;
      this.okButtons1.ButtonOKVisible = true;
      this.okButtons1.ButtonSaveAndCloseVisible = false;
      this.okButtons1.ButtonSaveEnabled = false;
      this.okButtons1.ButtonSaveVisible = false;
      this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
      this.okButtons1.InterfaceResource = null;
      this.okButtons1.Location = new System.Drawing.Point(680, 0);
      this.okButtons1.Name = "okButtons1";
      this.okButtons1.Size = new System.Drawing.Size(102, 51);
      this.okButtons1.TabIndex = 0;
      this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
      this.okButtons1.Cancel_Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // keyComboBox1
      // 
      this.keyComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.keyComboBox1.Location = new System.Drawing.Point(54, 3);
      this.keyComboBox1.Name = "keyComboBox1";
      this.keyComboBox1.Size = new System.Drawing.Size(620, 45);
      this.keyComboBox1.TabIndex = 9;
      this.keyComboBox1.BringToFront();
      // 
      // JournalFilterForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(782, 406);
      this.Controls.Add(this.panelJournalFilter);
      this.Controls.Add(this.panel2);
      this.MinimumSize = new System.Drawing.Size(162, 250);
      this.Name = "JournalFilterForm";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JournalFilterForm_FormClosing);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    private BELLERIA.GUI.Win.KeyComboBox keyComboBox1;

    #endregion

    private System.Windows.Forms.Panel panelJournalFilter;
    private System.Windows.Forms.Panel panel2;
    private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
    private System.Windows.Forms.Button buttonFormDesign;
  }
}
