/*
 * Reads the current Excel selection as a header block, fills the table-reader text boxes with its
 * bounds, then enables row reading.
 */
using IXRIFEN.GUI.Helper;
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;

namespace TelleMex
{
    public partial class TableReader : Form
    {
        private void buttonGetHeaderFromExcel_Click(object sender, EventArgs e)
        {
            // Without an Excel instance, button1_Click is tried first, and if excelApp is still
            // null nothing is read.
            if (excelApp == null)
                button1_Click(sender, e);
            if (excelApp == null)
                return;
            dynamic selection = excelApp.Selection;
            int collumns = selection.Columns.Count;
            int rows = selection.Rows.Count;
            int collumn = selection.Column;
            int row = selection.Row;
            // A single-cell selection leaves every text box unchanged.
            if (collumns > 1 || rows > 1)
            {
                string path0 = GetCellValue(selection.Column, selection.Row + rows - 1);
                // Bottom-right cell of the selection: for B3:D4, the row is 3+2-1=4 and the column
                // is 2+3-1=4, giving D4.
                Range r = excelApp.ActiveSheet.Cells[selection.Row + rows - 1, selection.Column + collumns - 1];
                string path2 = r.Address[Type.Missing, Type.Missing, XlReferenceStyle.xlA1];
                path2 = ExcelInteropHelper.CellAddress2ColumnName(path2);
                textBoxLastY.Text = path2;
                textBoxHCount.Text = rows.ToString();
                textBoxCollumnStart.Text = collumn.ToString();
                textBoxColumnEnd.Text = GetExcellIndexByName(path2).ToString();
                // The first data row is the one just below the header, so row 3 with 2 header rows
                // gives 5.
                textBoxFirtsRow.Text = (rows + row).ToString();
                textBoxRowStart.Text = textBoxFirtsRow.Text;
            }
            // This runs even when no fields were filled.
            buttonGetRowFromExcel.Enabled = true;
        }       
           
    }
}
