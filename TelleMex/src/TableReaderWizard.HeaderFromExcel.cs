/*
 * Reads the user's current selection in Excel and fills the wizard's text boxes with the header
 * block's size and position, plus the row where data starts below it. It needs an Excel
 * application object, attaching one through getExcellApp when none is held yet, and reports
 * failures in message boxes.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using static BELLERIA.GUI.Win.Actions.GUIRowActionBase;



namespace TelleMex
{
    public partial class TableReaderWizard : System.Windows.Forms.Form
    {
        #region Excel Panel

        /// <summary>
        /// Получить заголовки и строки с ексельа
        /// </summary>
        private Boolean doGetHeaderFromExcel()
        {
            // The false argument is passed to getExcellApp when no application is held yet, and an
            // error box is shown if that call fails.
            if ((excelApp == null) && (!getExcellApp(false)))
            {
                MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ExcellError
                            , System.String.Empty
                            , System.Windows.Forms.MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                return false;
            }

            // getExcellApp may return true without setting excelApp, so it is checked again.
            if (excelApp == null)
            {
               MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ExcellError
                            , System.String.Empty
                            , System.Windows.Forms.MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            );
                return false;
            }
            try
            {
                //находим строку с начала выделения
                dynamic currentSelection = excelApp.Selection;

                int countC = currentSelection.Columns.Count;
                int countR = currentSelection.Rows.Count;
                int col = currentSelection.Column;
                int row = currentSelection.Row;
                
                // A single selected cell leaves the text boxes unchanged but still returns true.
                if((countC>1)||(countR>1))
                {
                    string cellV = GetCellValue(currentSelection.Column, currentSelection.Row + countR - 1);
                    // Cells takes row then column, so this is the bottom-right cell of the
                    // selection, e.g. B2:D4 gives row 2+3-1=4, column 2+3-1=4.
                    Excel.Range endCell = excelApp.ActiveSheet.Cells[currentSelection.Row + countR - 1, currentSelection.Column + countC - 1];
                    var endCellAddress = endCell.get_Address();
                        
                    //преобразуем цифры в буквы (столбцов-то всего 256)
                    endCellAddress = ExcelInteropHelper.CellAddress2ColumnName(endCellAddress);
                    
                    textBoxLastY.Text = endCellAddress;
                    textBoxHCount.Text = countR.ToString();

                    textBoxCollumnStart.Text = col.ToString();
                    // The end column number is taken back from the converted address, not from col
                    // plus countC.
                    textBoxColumnEnd.Text = GetExcellIndexByName(endCellAddress).ToString();
                    // Data starts on the row after the header block: for B2:D4, 3+2 gives row 5.
                    textBoxFirtsRow.Text = (countR + row).ToString();
                    textBoxRowStart.Text = textBoxFirtsRow.Text;
                }
                return true;
            }
            catch(Exception ex)
            {
                // The exception is registered with row.Manager only when both are present; the
                // error box is shown either way.
                if ((row != null) && (row.Manager != null))
                {
                    row.Manager.RegisterException(ex);
                }

                MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR
                        , System.String.Empty
                        , System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Error
                        );
                return false;
            }
        }

        #endregion
    }   
}
