/*
 * Starts a search for reports linked to the current report and shows its progress in the embedded
 * log. The three check boxes are passed as flags to SearchLinkedReports.SearchLinked; the first
 * two start checked and the third starts unchecked. Manager and Report must both be set by the
 * caller before the button is pressed, or the click does nothing.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;

using IXRIFEN.Report.Helper;
using Document = BELLERIA.BLL.Objects.PRIVONEX.Document;

namespace IXRIFEN.GUI.Helper
{
  /// <summary>
  /// Окно поиска отчётов, связанных с текущей отчётной формой
  /// </summary>
  public class FormSearchLinked : Form
  {
    private IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer logTextIMEIInformerSL;
    private System.Windows.Forms.CheckBox checkBoxIsActive;
    private System.Windows.Forms.CheckBox checkBoxOnlyLast;
    private System.Windows.Forms.CheckBox checkBoxDeleteNonPersists;
    private System.Windows.Forms.Button buttonSearch;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Менеджер документов
    /// </summary>
    public IDocumentManager Manager { get; set; } = null;

    /// <summary>
    /// Текущий отчёт
    /// </summary>
    public Document Report { get; set; } = null;

    /// <summary>
    /// Конструктор
    /// </summary>
    public FormSearchLinked()
    {
      this.InitializeComponent();

      if ( !this.DesignMode )
      {
        this.Icon = IXRIFEN.Resources.FD.GUI.Defaults.Resource.ActionIcon_ico;
      }
    }

    /// <summary>
    /// The found links are added to the report's reference rows; the report is saved by its own form.
    /// </summary>
    private void buttonSearch_Click( object sender, EventArgs e )
    {
      if ( this.Manager == null || this.Report == null )
        return;

      SearchLinkedReports search = new SearchLinkedReports();
      // Each click makes a new search object, and InitForDo binds the log to it before
      // SearchLinked runs.
      this.logTextIMEIInformerSL.InitForDo( search );
      search.SearchLinked( this.Manager, this.Report, this.checkBoxIsActive.Checked, this.checkBoxOnlyLast.Checked, this.checkBoxDeleteNonPersists.Checked );
    }

    /// <summary>
    /// Очистка ресурсов
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.logTextIMEIInformerSL = new IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer();
      this.checkBoxIsActive = new System.Windows.Forms.CheckBox();
      this.checkBoxOnlyLast = new System.Windows.Forms.CheckBox();
      this.checkBoxDeleteNonPersists = new System.Windows.Forms.CheckBox();
      this.buttonSearch = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // logTextIMEIInformerSL
      // 
      this.logTextIMEIInformerSL.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                  | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.logTextIMEIInformerSL.Location = new System.Drawing.Point( 12, 62 );
      this.logTextIMEIInformerSL.Name = "logTextIMEIInformerSL";
      this.logTextIMEIInformerSL.Size = new System.Drawing.Size( 776, 376 );
      this.logTextIMEIInformerSL.TabIndex = 5;
      // 
      // checkBoxIsActive
      // 
      this.checkBoxIsActive.AutoSize = true;
      this.checkBoxIsActive.Checked = true;
      this.checkBoxIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxIsActive.Location = new System.Drawing.Point( 12, 12 );
      this.checkBoxIsActive.Name = "checkBoxIsActive";
      this.checkBoxIsActive.Size = new System.Drawing.Size( 120, 17 );
      this.checkBoxIsActive.TabIndex = 1;
      this.checkBoxIsActive.Text = "Только активные";
      this.checkBoxIsActive.UseVisualStyleBackColor = true;
      // 
      // checkBoxOnlyLast
      // 
      this.checkBoxOnlyLast.AutoSize = true;
      this.checkBoxOnlyLast.Checked = true;
      this.checkBoxOnlyLast.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxOnlyLast.Location = new System.Drawing.Point( 160, 12 );
      this.checkBoxOnlyLast.Name = "checkBoxOnlyLast";
      this.checkBoxOnlyLast.Size = new System.Drawing.Size( 160, 17 );
      this.checkBoxOnlyLast.TabIndex = 2;
      this.checkBoxOnlyLast.Text = "Только последние версии";
      this.checkBoxOnlyLast.UseVisualStyleBackColor = true;
      // 
      // checkBoxDeleteNonPersists
      // 
      this.checkBoxDeleteNonPersists.AutoSize = true;
      this.checkBoxDeleteNonPersists.Location = new System.Drawing.Point( 12, 36 );
      this.checkBoxDeleteNonPersists.Name = "checkBoxDeleteNonPersists";
      this.checkBoxDeleteNonPersists.Size = new System.Drawing.Size( 200, 17 );
      this.checkBoxDeleteNonPersists.TabIndex = 3;
      this.checkBoxDeleteNonPersists.Text = "Удалить связи с прежними версиями";
      this.checkBoxDeleteNonPersists.UseVisualStyleBackColor = true;
      // 
      // buttonSearch
      // 
      this.buttonSearch.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.buttonSearch.Location = new System.Drawing.Point( 713, 12 );
      this.buttonSearch.Name = "buttonSearch";
      this.buttonSearch.Size = new System.Drawing.Size( 75, 21 );
      this.buttonSearch.TabIndex = 4;
      this.buttonSearch.Text = "Найти";
      this.buttonSearch.UseVisualStyleBackColor = true;
      this.buttonSearch.Click += new System.EventHandler( this.buttonSearch_Click );
      // 
      // FormSearchLinked
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 800, 450 );
      this.Controls.Add( this.checkBoxIsActive );
      this.Controls.Add( this.checkBoxOnlyLast );
      this.Controls.Add( this.checkBoxDeleteNonPersists );
      this.Controls.Add( this.buttonSearch );
      this.Controls.Add( this.logTextIMEIInformerSL );
      this.Name = "FormSearchLinked";
      this.Text = "Поиск связанных отчётов";
      this.ResumeLayout( false );
      this.PerformLayout();

    }

  }
}
