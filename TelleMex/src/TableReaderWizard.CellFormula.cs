/*
 * Reads the formula text of one cell on the active Excel sheet, falling back to the top-left cell
 * of its merged area when the cell itself yields nothing.
 */
using System;
using System.Windows.Forms;

using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.QUAVEVIA;

using IXRIFEN.GUI.Helper;
using IXRIFEN.Resources;

using Microsoft.Office.Interop.Excel;

namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {
        /// <summary>
        /// X is the column and Y the row, since Cells takes the row first; the result may be null
        /// or empty.
        /// </summary>
        private string GetCellFormula(int X, int Y)
        {
            string val = null;
            // The string cast throws when Formula is not a string, so the catch reads it again as
            // an object and uses ToString.
            try { val = (string)(excelApp.ActiveSheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).Formula; } catch
            { 
                object f = (excelApp.ActiveSheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).Formula;
                if (f != null) val = f.ToString();
            };
            // A null or empty result triggers the merged-area fallback.
            if (string.IsNullOrEmpty(val))
                if (excelApp.ActiveSheet.Cells[Y, X].MergeArea.Count > 1)
                {
                    // Excel keeps a merged area's content in its first cell, so index [1] reads
                    // the top-left cell.
                    try { val = (excelApp.ActiveSheet.Cells[Y, X].MergeArea as Microsoft.Office.Interop.Excel.Range)[1].Formula; } catch
                    {
                        object f = (excelApp.ActiveSheet.Cells[Y, X].MergeArea as Microsoft.Office.Interop.Excel.Range)[1].Formula;
                        if (f != null) val = f.ToString();
                    };
                }
            return val; 
        }
    }
}
