/*
 * Fills the wizard's column and row fields from the range selected in the attached Excel
 * application. It reads the selection's first row and column and its row and column counts. It
 * then turns the bottom-right cell into a column position relative to the first selected column
 * and writes the row bounds to the text boxes. It returns false when no Excel application is
 * attached or an exception is raised.
 */
using BELLERIA.BLL.Document;
using IXRIFEN.Resources.IXRIFEN.Strings;
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;


namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {
        private bool doGetRowFromExcel()
        {
            try
            {
                if (excelApp == null)
                    return false;
                dynamic selection = excelApp.Selection;
                //количество столбцов табл. 
                int count = selection.Columns.Count;
                //количество строк табл. 
                int count2 = selection.Rows.Count;

                //первый столбец
                int startCol = selection.Column;
                //первая строка 
                int startRow = selection.Row;

                if (count>0 || count2>0)
                {

                    numericUpDownFirstColumn.Value = startCol;
                    {
                        string cell = GetCellValue(selection.Column, selection.Row + count2 - 1);
                        // The bottom-right cell of the selection; for B3:E7 (count 4, count2 5)
                        // this is the cell at row 7, column 5.
                        Excel.Range cells = (Excel.Range)excelApp.ActiveSheet.Cells[(selection.Row + count2 - 1), (selection.Column + count - 1)];
                        string address = cells.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, 
                            Type.Missing, Type.Missing);
                        address = ExcelInteropHelper.CellAddress2ColumnName(address);
                        //берем столбец по ссылке в строке 
                        int index2 = GetExcellIndexByName(address) - (int)numericUpDownFirstColumn.Value + 1;
                        // index2 counts the last column from the first selected column; if E maps
                        // to index 5 and the first column is 2, it is 5 - 2 + 1 = 4.
                        textBoxExtraRow.Text = index2.ToString();
                        textBoxFirstHWithData.Text = (index2 + 1).ToString();
                        // Last row is the first row plus the row count minus one, so 3 + 5 - 1 = 7
                        // for B3:E7.
                        textBoxLastRow.Text = (count2 + startRow - 1).ToString();
                        textBoxFirtsRow.Text = startRow.ToString();
                        textBoxRowStart.Text = startRow.ToString();
                        textBoxRowEnd.Text = textBoxLastRow.Text;
                    }
                }
                return true;
            }
            catch(Exception ex)
            {
                // The exception is registered only when row and its Manager exist, but the error
                // box is shown either way and false is returned.
                if(row != null)
                {
                    if(row.Manager != null)
                    {
                        row.Manager.RegisterException(ex);
                    }
                }
                MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
    }
}
