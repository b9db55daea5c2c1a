/*
 * Lets the user choose which of a report's linked reports receive its changes, then runs the
 * transfer. On load, every reference row with a filled report reference is listed by its
 * StatReportRef_Summary. A row starts checked when its changes are not marked as applied. The
 * button passes the checked links, the picked date and the copy flag to ProcessLinkedRepots, which
 * reports its progress to the log control. Report must be set before the form loads, because the
 * list is filled only in Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;

using IXRIFEN.Report.Helper.LinkedWasNow;
using Document = BELLERIA.BLL.Objects.PRIVONEX.Document;

namespace IXRIFEN.GUI.Helper
{
  /// <summary>
  /// Окно переноса изменений отчётной формы в связанные отчёты
  /// </summary>
  public class FormFixLinked : Form
  {
    private IXRIFEN.GUI.Helper.Common.LogTextIMEIInformer logTextIMEIInformerSL;
    private System.Windows.Forms.CheckedListBox checkedListBoxLinked;
    private System.Windows.Forms.DateTimePicker dateTimePickerDateOn;
    private System.Windows.Forms.CheckBox checkBoxDoCopy;
    private System.Windows.Forms.Button buttonDo;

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
    public FormFixLinked()
    {
      this.InitializeComponent();

      if ( !this.DesignMode )
      {
        this.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPRule;
      }
    }

    /// <summary>
    /// Lists the report's links; those whose changes are not applied yet start checked.
    /// </summary>
    private void FormFixLinked_Load( object sender, EventArgs e )
    {
      if ( this.Report == null )
        return;
      foreach ( PRIVONEX_REF link in this.Report.PRIVONEX_REFCollection.UnfilteredRows )
      {
        if ( link.FIELD_StatReportRef.IsEmpty )
          continue;
        // The second argument is the initial check state: any value other than Yes, an unset one
        // included, starts checked.
        this.checkedListBoxLinked.Items.Add( link, link.IsChangesApplied != enumBoolean.Yes );
      }
    }

    private void buttonDo_Click( object sender, EventArgs e )
    {
      // Nothing runs when no link is checked.
      if ( this.Report == null || this.checkedListBoxLinked.CheckedItems.Count == 0 )
        return;

      List<PRIVONEX_REF> linked = new List<PRIVONEX_REF>();
      // CheckedItems holds the PRIVONEX_REF objects added in Load, so the typed foreach cast
      // holds.
      foreach ( PRIVONEX_REF link in this.checkedListBoxLinked.CheckedItems )
      {
        linked.Add( link );
      }

      ProcessLinkedRepots process = new ProcessLinkedRepots();
      // The log is bound to the process before ProcessLinked starts, so its messages are shown
      // from the beginning.
      this.logTextIMEIInformerSL.InitForDo( process );
      process.ProcessLinked( this.Report, linked, this.dateTimePickerDateOn.Value, this.checkBoxDoCopy.Checked );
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
      this.checkedListBoxLinked = new System.Windows.Forms.CheckedListBox();
      this.dateTimePickerDateOn = new System.Windows.Forms.DateTimePicker();
      this.checkBoxDoCopy = new System.Windows.Forms.CheckBox();
      this.buttonDo = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // checkedListBoxLinked
      // 
      this.checkedListBoxLinked.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.checkedListBoxLinked.DisplayMember = "StatReportRef_Summary";
      this.checkedListBoxLinked.Location = new System.Drawing.Point( 12, 39 );
      this.checkedListBoxLinked.Name = "checkedListBoxLinked";
      this.checkedListBoxLinked.Size = new System.Drawing.Size( 776, 154 );
      this.checkedListBoxLinked.TabIndex = 3;
      // 
      // logTextIMEIInformerSL
      // 
      this.logTextIMEIInformerSL.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                  | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.logTextIMEIInformerSL.Location = new System.Drawing.Point( 12, 199 );
      this.logTextIMEIInformerSL.Name = "logTextIMEIInformerSL";
      this.logTextIMEIInformerSL.Size = new System.Drawing.Size( 776, 239 );
      this.logTextIMEIInformerSL.TabIndex = 5;
      // 
      // dateTimePickerDateOn
      // 
      this.dateTimePickerDateOn.Location = new System.Drawing.Point( 12, 12 );
      this.dateTimePickerDateOn.Name = "dateTimePickerDateOn";
      this.dateTimePickerDateOn.Size = new System.Drawing.Size( 150, 20 );
      this.dateTimePickerDateOn.TabIndex = 1;
      // 
      // checkBoxDoCopy
      // 
      this.checkBoxDoCopy.AutoSize = true;
      this.checkBoxDoCopy.Location = new System.Drawing.Point( 180, 14 );
      this.checkBoxDoCopy.Name = "checkBoxDoCopy";
      this.checkBoxDoCopy.Size = new System.Drawing.Size( 200, 17 );
      this.checkBoxDoCopy.TabIndex = 2;
      this.checkBoxDoCopy.Text = "Создавать копии отчётов";
      this.checkBoxDoCopy.UseVisualStyleBackColor = true;
      // 
      // buttonDo
      // 
      this.buttonDo.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.buttonDo.Location = new System.Drawing.Point( 713, 12 );
      this.buttonDo.Name = "buttonDo";
      this.buttonDo.Size = new System.Drawing.Size( 75, 21 );
      this.buttonDo.TabIndex = 4;
      this.buttonDo.Text = "Применить";
      this.buttonDo.UseVisualStyleBackColor = true;
      this.buttonDo.Click += new System.EventHandler( this.buttonDo_Click );
      // 
      // FormFixLinked
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 800, 450 );
      this.Controls.Add( this.dateTimePickerDateOn );
      this.Controls.Add( this.checkBoxDoCopy );
      this.Controls.Add( this.buttonDo );
      this.Controls.Add( this.checkedListBoxLinked );
      this.Controls.Add( this.logTextIMEIInformerSL );
      this.Name = "FormFixLinked";
      this.Text = "Перенос изменений в связанные отчёты";
      this.Load += new System.EventHandler( this.FormFixLinked_Load );
      this.ResumeLayout( false );
      this.PerformLayout();

    }

  }
}
