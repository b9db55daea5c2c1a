/*
 * A user control whose whole area is filled by one docking panel that uses the DockingWindow
 * document style; it holds no logic beyond creating and disposing its components.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IXRIFEN.Report.Helper;

using WeifenLuo.WinFormsUI.Docking;
namespace IXRIFEN.GUI.Helper
{
  public class FormulaEditor : UserControl
  {
    private System.ComponentModel.IContainer components = null;
    private DockPanel dockPanelMain;

    public FormulaEditor()
    {
      this.InitializeComponent();
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      // The container is disposed only on an explicit dispose and not from a finalizer.
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.dockPanelMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
      this.SuspendLayout();
      // 
      // dockPanelMain
      // 
      this.dockPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dockPanelMain.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
      this.dockPanelMain.Location = new System.Drawing.Point(0, 0);
      this.dockPanelMain.Name = "dockPanelMain";
    this.dockPanelMain.Size = new System.Drawing.Size( 864, 477 );
      this.dockPanelMain.TabIndex = 0;
      // 
      // FormulaEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dockPanelMain);
      this.Name = "FormulaEditor";
      this.Size = new System.Drawing.Size(864, 477);
      this.ResumeLayout(false);

    }

  }
}
