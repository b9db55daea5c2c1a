/*
 * Loads changes to a report description from an Excel file chosen in a file selector. Pressing
 * Load creates a loader, binds it to the log control and runs it with the Report property and the
 * delete-existing checkbox. Report is not set anywhere in this form, so the caller must assign it
 * before the user loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.FDUsers;

using IXRIFEN.Report.Helper;
using IXRIFEN.Report.Helper.LinkedWasNow;
using Document = BELLERIA.BLL.Objects.PRIVONEX.Document;

namespace IXRIFEN.GUI.Helper
{
  /// <summary>
  /// Окно для загрузки изменения отчётной формы из Excel файла
  /// </summary>
  public class FormWasNowFromExcel : Form
  {
    /// <summary>
    /// Anchored on all four sides, so it resizes with the window. It shows messages only after
    /// InitForDo binds it to a loader.
    /// </summary>
    private IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer logTextIMEIInformerSL;
    private System.Windows.Forms.CheckBox checkBoxFormulaDeleteExists;
    private System.Windows.Forms.Button buttonLoadFormula;
    private BELLERIA.GUI.Win.FileSelect fileSelectFormulaLoad;
    private System.Windows.Forms.Label label13;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Текущий отчёт
    /// </summary>
    public Document Report { get; set; } = null;

    /// <summary>
    /// Конструктор
    /// </summary>
    public FormWasNowFromExcel()
    {
      this.InitializeComponent();

      if ( !this.DesignMode )
      {
        this.Icon = IXRIFEN.Resources.FD.GUI.Defaults.Resource.ActionIcon_ico;
      }
    }

    /// <summary>
    /// Does nothing, without any message, when no path is set or the file does not exist. Report is
    /// passed to the loader as the caller set it.
    /// </summary>
    private void buttonLoadFormula_Click( object sender, EventArgs e )
    {
      if ( string.IsNullOrWhiteSpace( this.fileSelectFormulaLoad.FilePath ) || !System.IO.File.Exists( this.fileSelectFormulaLoad.FilePath ) )
        return;

      // A new loader is created on every click and bound to the log again, so earlier loaders are
      // not reused.
      LoadExcelLinkedReports loader = new LoadExcelLinkedReports();
      // The log box is attached before loading so it receives the loader's messages.
      this.logTextIMEIInformerSL.InitForDo( loader );

      // The load runs on the UI thread, and the checkbox, checked by default, is passed as the
      // delete-existing flag.
      loader.LoadLinkedReportsExcel( this.fileSelectFormulaLoad.FilePath, this.Report, this.checkBoxFormulaDeleteExists.Checked );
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

    /// <summary>
    /// The file selector is limited to .xls, .xlsx and .xlsm files and starts with an empty path.
    /// The checkbox starts checked.
    /// </summary>
    private void InitializeComponent()
    {
      this.logTextIMEIInformerSL = new IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer();
      this.checkBoxFormulaDeleteExists = new System.Windows.Forms.CheckBox();
      this.buttonLoadFormula = new System.Windows.Forms.Button();
      this.fileSelectFormulaLoad = new BELLERIA.GUI.Win.FileSelect();
      this.label13 = new System.Windows.Forms.Label();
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
      // checkBoxFormulaDeleteExists
      // 
      this.checkBoxFormulaDeleteExists.AutoSize = true;
      this.checkBoxFormulaDeleteExists.Checked = true;
      this.checkBoxFormulaDeleteExists.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxFormulaDeleteExists.Location = new System.Drawing.Point( 151, 39 );
      this.checkBoxFormulaDeleteExists.Name = "checkBoxFormulaDeleteExists";
      this.checkBoxFormulaDeleteExists.Size = new System.Drawing.Size( 149, 17 );
      this.checkBoxFormulaDeleteExists.TabIndex = 15;
      this.checkBoxFormulaDeleteExists.Text = "Удалить существующие";
      this.checkBoxFormulaDeleteExists.UseVisualStyleBackColor = true;
      // 
      // buttonLoadFormula
      // 
      this.buttonLoadFormula.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.buttonLoadFormula.Location = new System.Drawing.Point( 723, 12 );
      this.buttonLoadFormula.Name = "buttonLoadFormula";
      this.buttonLoadFormula.Size = new System.Drawing.Size( 75, 21 );
      this.buttonLoadFormula.TabIndex = 14;
      this.buttonLoadFormula.Text = "Загрузить";
      this.buttonLoadFormula.UseVisualStyleBackColor = true;
      this.buttonLoadFormula.Click += new System.EventHandler( this.buttonLoadFormula_Click );
      // 
      // fileSelectFormulaLoad
      // 
      this.fileSelectFormulaLoad.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.fileSelectFormulaLoad.Extention = "\"Excel Files|*.xls;*.xlsx;*.xlsm\"";
      this.fileSelectFormulaLoad.FilePath = "";
      this.fileSelectFormulaLoad.Location = new System.Drawing.Point( 151, 12 );
      this.fileSelectFormulaLoad.MinimumSize = new System.Drawing.Size( 210, 20 );
      this.fileSelectFormulaLoad.Multiselect = false;
      this.fileSelectFormulaLoad.Name = "fileSelectFormulaLoad";
      this.fileSelectFormulaLoad.SaveDialog = false;
      this.fileSelectFormulaLoad.Size = new System.Drawing.Size( 566, 21 );
      this.fileSelectFormulaLoad.TabIndex = 13;
      this.fileSelectFormulaLoad.Title = "";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point( 8, 16 );
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size( 113, 13 );
      this.label13.TabIndex = 12;
      this.label13.Text = "Загрузка изменений";
      // 
      // FormWasNowFromExcel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 800, 450 );
      this.Controls.Add( this.checkBoxFormulaDeleteExists );
      this.Controls.Add( this.buttonLoadFormula );
      this.Controls.Add( this.fileSelectFormulaLoad );
      this.Controls.Add( this.label13 );
      this.Controls.Add( this.logTextIMEIInformerSL );
      this.Name = "FormWasNowFromExcel";
      this.Text = "Загрузка изменений описания отчётности";
      this.ResumeLayout( false );
      this.PerformLayout();

    }

  }
}
