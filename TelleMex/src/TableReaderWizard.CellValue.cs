/*
 * Reads one cell of Excel's active sheet as text, falling back to the top-left cell of its merged
 * area when the cell itself is empty.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Media;

using IXRIFEN.Resources;

using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.Constants;
using BELLERIA.BLL.Common.Utils;
using IXRIFEN.GUI.Helper;


namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {
        /// <summary>
        /// X is the column and Y the row, since Excel's Cells indexer takes row first; the result
        /// is null when neither the cell nor its merge area holds a value.
        /// </summary>
        private String GetCellValue(int X, int Y)
        {
            string cellValue = null;

            try
            {
                if ((excelApp.ActiveSheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).Value != null)
                {
                    cellValue = (excelApp.ActiveSheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).Value.ToString();
                }
            }
            catch
            {
                // Re-reads the same cell; if this read throws too, the exception leaves the
                // method.
                object content = (excelApp.ActiveSheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).Value;
                if (content != null)
                    cellValue = content.ToString();
            }

            if (cellValue == null)
            {
                // Only the top-left cell of a merged range holds its value.
                if ((excelApp.ActiveSheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).MergeArea.Count > 1)
                {
                    try
                    {
                        // The string cast throws for non-text values, so a merged range holding
                        // the number 5 is read again in the catch and yields "5".
                        cellValue = (string)((excelApp.ActiveSheet.Cells[Y, X].MergeArea as Microsoft.Office.Interop.Excel.Range)[1].Value);
                    }
                    catch
                    {
                        object content = (excelApp.ActiveSheet.Cells[Y, X].MergeArea as Microsoft.Office.Interop.Excel.Range)[1].Value;
                        if (content != null) cellValue = content.ToString();
                    }
                }
            }

            return cellValue;
        }
    }
}
