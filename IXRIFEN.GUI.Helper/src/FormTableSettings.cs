/*
 * Shows one grid row for every table in every piece of the report passed to Init, with a combo
 * column choosing whether the table is summed or output row by row. FormTableSettings_Load builds
 * a TableInDG for each row and keeps it in the row Tag. The edit handlers and the save handler
 * read that Tag. Init must run before the form loads, because Load reads the report. On Save and
 * Close, the chosen type is written into each table's JSystemSettings under SUMMARY_TYPE, the
 * table is saved and the rows are returned in Result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Report.Helper;
using BELLERIA.JSON;

namespace IXRIFEN.GUI.Helper 
{
  /// <summary>
  /// Окно для настройки типа отображения таблицы
  /// </summary>
  public class FormTableSettings : Form
  {
    private System.ComponentModel.IContainer components = null;

    private DataGridView dataGridView1;
    private DataGridViewTextBoxColumn Таблица;
    private DataGridViewComboBoxColumn Type;
    private Panel panelButtons;
    private BELLERIA.GUI.Win.Common.OkButtons okButtons1;

    /// <summary>
    /// Report whose pieces and tables are listed; it is null until Init sets it, and Load then
    /// fails on it.
    /// </summary>
    private Document stat_report_ = null;
    private IDocumentManager manager_ = null;

    /// <summary>
    /// Конструктор
    /// </summary>
    public FormTableSettings()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Инициализация данных
    /// </summary>
    /// <param name="manager"></param>
    /// <param name="stat_report"></param>
    public void Init( IDocumentManager manager,Document stat_report )
    {
      this.stat_report_ = stat_report;
      this.manager_ = manager;
    }

    private void okButtons1_SaveAndClose_Click( object sender, EventArgs e )
    {
      // Rebuilt on each press with one entry per grid row in grid order, including locked tables,
      // which keep SUMMARY.
      this.Result = new List<TableInDG>();

      foreach ( DataGridViewRow row in dataGridView1.Rows)
      {
        TableInDG tid = row.Tag as TableInDG;
        LORRANIA_REPORT_TABLE table = tid.Table;

        //сохраняем в системных настройках таблицы
        JsonableElement json = null;
        // Existing settings are parsed and only SUMMARY_TYPE is replaced, so other stored
        // properties survive; empty or whitespace text starts a new REPORT_TABLE_SETTINGS root.
        if ( !string.IsNullOrWhiteSpace( table.JSystemSettings ) )
        {
          json = JSONHelper.ParseJSON( table.JSystemSettings, "Code" ) as JsonableElement;
        }
        else
        {
          json = (JsonableElement)JSONHelper.CreateRootElement( JsonableElementType.row, "REPORT_TABLE_SETTINGS" );
        }

        if ( json.PropertiesDictionary.ContainsKey( "SUMMARY_TYPE" ) )
        {
          // The enum is stored as its int value, which Load later casts back to
          // TableInDG.SummaryTypeInTable.
          json.PropertiesDictionary[ "SUMMARY_TYPE" ].Value = (int)tid.SummaryType;
        }
        else
        {
          json.AddProperty( "SUMMARY_TYPE", DbType.Int32, typeof( int ), (int)tid.SummaryType );
        }
        table.JSystemSettings = json.GetJSON();
        // Every listed table is saved, whether or not its type was edited.
        table.Save();
        this.Result.Add( tid );
      }

      this.DialogResult = DialogResult.OK;
      this.Close();
    
    }

    /// <summary>
    /// Результат диалога
    /// </summary>
    public List<TableInDG> Result = null;

    private void FormTableSettings_Load( object sender, EventArgs e )
    {
      foreach ( RALDEVIK_PIECE piece in stat_report_.RALDEVIK_PIECECollection.UnfilteredRows )
      {
        foreach ( LORRANIA_REPORT_TABLE table in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows )
        {
          TableInDG tid = new TableInDG();
          tid.Table = table;
          // Every table starts as SUMMARY and locked; only the single-table, single-row case below
          // unlocks it.
          tid.SummaryType = TableInDG.SummaryTypeInTable.SUMMARY;
          tid.CanBeChanged = false;

          DataGridViewRow dgvrow = this.dataGridView1.Rows[ dataGridView1.Rows.Add() ];
          dgvrow.Cells[ 0 ].Value = table.Name + " (" + table.DBCode + ")";

          // A table is editable only when its piece has exactly one table and that table has
          // exactly one row. For example, a piece with two tables leaves both tables read-only.
          if ( table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount == 1 && piece.LORRANIA_REPORT_TABLECollection.UnfilteredCount == 1 )
          {
            tid.CanBeChanged = true;

            dgvrow.Cells[ 0 ].Style.BackColor = Color.Aqua;
            dgvrow.Cells[ 0 ].Style.SelectionBackColor = Color.Green;
            dgvrow.Cells[ 0 ].Style.BackColor = Color.Aqua;

            //загружаем настройки
            if ( !string.IsNullOrWhiteSpace( table.JSystemSettings ) )
            {
              JsonableElement json = JSONHelper.ParseJSON( table.JSystemSettings, "Code" ) as JsonableElement;
              if ( json.PropertiesDictionary.ContainsKey( "SUMMARY_TYPE" ) )
              {
                int typeInt = (int)json.PropertiesDictionary[ "SUMMARY_TYPE" ].Value;
                tid.SummaryType = (TableInDG.SummaryTypeInTable)typeInt;

                // Combo item 0 is "Суммирование" (SUMMARY) and item 1 is "Построчный вывод"
                // (ROWWISE). An unknown stored value shows item 0 while tid keeps the stored
                // number.
                switch ( tid.SummaryType )
                {
                  case TableInDG.SummaryTypeInTable.ROWWISE:
                    dgvrow.Cells[ 1 ].Value = this.Type.Items[1];
                    break;
                  case TableInDG.SummaryTypeInTable.SUMMARY:
                    dgvrow.Cells[ 1 ].Value = this.Type.Items[0];
                    break;
                  default:
                    dgvrow.Cells[ 1 ].Value = this.Type.Items[0];
                    break;
                }

              }

            }

          }

          // Locked rows always show summation; an editable row with no stored SUMMARY_TYPE leaves
          // the cell empty while tid holds SUMMARY.
          if( !tid.CanBeChanged ) dgvrow.Cells[ 1 ].Value = this.Type.Items[ 0 ];

          // This Tag is the only link from a grid row to its table for the edit and save handlers.
          dgvrow.Tag = tid;
        }
      }

    }

    private void dataGridView1_CellBeginEdit( object sender, DataGridViewCellCancelEventArgs e )
    {
      TableInDG tid = dataGridView1.Rows[ e.RowIndex ].Tag as TableInDG;
      // Cancelling here stops the combo from opening on locked rows, so their type stays SUMMARY.
      if ( !tid.CanBeChanged )
      {
        e.Cancel = true;
      }
    }

    private void dataGridView1_CellEndEdit( object sender, DataGridViewCellEventArgs e )
    {
      DataGridViewCell cell = dataGridView1.Rows[ e.RowIndex ].Cells[ e.ColumnIndex ];
      if ( cell != null )
      {
        object val = cell.Value;
        // A cell left empty changes nothing and does not enable Save.
        if ( val == null ) return;

        //определяем тип свода
        if ( val.ToString() == "Построчный вывод" )
        {
          TableInDG t = cell.OwningRow.Tag as TableInDG;
          t.SummaryType = TableInDG.SummaryTypeInTable.ROWWISE;
        }
        else
        {
          TableInDG t = cell.OwningRow.Tag as TableInDG;
          t.SummaryType = TableInDG.SummaryTypeInTable.SUMMARY;
        }
        this.okButtons1.ButtonSaveEnabled = true;
        this.okButtons1.ButtonSaveVisible = false;
      }
    }

    private void okButtons1_Load( object sender, EventArgs e )
    {

    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.Таблица = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
      ( (System.ComponentModel.ISupportInitialize)( this.dataGridView1 ) ).BeginInit();
      this.panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AllowUserToOrderColumns = true;
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Таблица,
            this.Type} );
      this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView1.Location = new System.Drawing.Point( 0, 0 );
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.Size = new System.Drawing.Size( 1083, 341 );
      this.dataGridView1.TabIndex = 0;
      this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler( this.dataGridView1_CellBeginEdit );
      this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridView1_CellEndEdit );
      // 
      // Таблица
      // 
      this.Таблица.HeaderText = "Table";
      this.Таблица.Name = "Таблица";
      this.Таблица.ReadOnly = true;
      this.Таблица.Width = 700;
      // 
      // Type
      // 
      this.Type.HeaderText = "Тип свода";
      this.Type.Items.AddRange( new object[] {
            "Суммирование",
            "Построчный вывод"} );
      this.Type.Name = "Type";
      this.Type.Width = 250;
      // 
      // panelButtons
      // 
      this.panelButtons.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.panelButtons.Controls.Add( this.okButtons1 );
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point( 0, 341 );
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size( 1083, 50 );
      this.panelButtons.TabIndex = 2;
      // 
      // okButtons1
      // 
      this.okButtons1.AllowIcons = true;
      this.okButtons1.AutoCloseForm = false;
      this.okButtons1.ButtonApplyVisible = false;
      this.okButtons1.ButtonCancelVisible = false;
      this.okButtons1.ButtonOKEnabled = false;
      this.okButtons1.ButtonOKVisible = false;
      this.okButtons1.ButtonSaveAndCloseVisible = true;
      this.okButtons1.ButtonSaveEnabled = false;
      this.okButtons1.ButtonSaveVisible = true;
      this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
      this.okButtons1.InterfaceResource = null;
      this.okButtons1.Location = new System.Drawing.Point( 1034, 0 );
      this.okButtons1.Name = "okButtons1";
      this.okButtons1.Size = new System.Drawing.Size( 49, 50 );
      this.okButtons1.TabIndex = 4;
      this.okButtons1.SaveAndClose_Click += new System.EventHandler( this.okButtons1_SaveAndClose_Click );
      this.okButtons1.Load += new System.EventHandler( this.okButtons1_Load );
      // 
      // FormTableSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 1083, 391 );
      this.Controls.Add( this.dataGridView1 );
      this.Controls.Add( this.panelButtons );
      this.Name = "FormTableSettings";
      this.ShowIcon = false;
      this.Text = "Настройка таблиц";
      this.Load += new System.EventHandler( this.FormTableSettings_Load );
      ( (System.ComponentModel.ISupportInitialize)( this.dataGridView1 ) ).EndInit();
      this.panelButtons.ResumeLayout( false );
      this.ResumeLayout( false );

    }

  }

}
