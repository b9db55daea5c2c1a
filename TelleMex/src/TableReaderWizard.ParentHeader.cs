/*
 * Walks one row upward through a header block on the active Excel sheet, finding the header text
 * that sits above a given cell. GetNextParentHeader reads the cell's merge area, value and borders
 * and reports where the next look upward should start. A caller can call it repeatedly, feeding
 * each returned lastY back in as indexY until it returns false below minY.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using static BELLERIA.GUI.Win.Actions.GUIRowActionBase;
using Microsoft.Office.Interop.Excel;
using IXRIFEN.Resources;
using excel = Microsoft.Office.Interop.Excel;
using BELLERIA.Resources;
using IXRIFEN.GUI.Helper;
using System.Net.Http;
using System.Xml.Serialization;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using System.CodeDom.Compiler;
using BELLERIA.BLL.Objects.QUAVEVIA;
using System.Net.Http.Headers;
using BELLERIA.BLL;

namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {

        #region Таблиця типу таблиця

        /// <summary>
        /// Returns false only when indexY is above minY. Every other path returns true, even when
        /// parentHeader stays empty. MergeRowCount and MergeColumnsCount give the size of the merge
        /// area at (indexY, indexX), which is 1 by 1 for a plain cell.
        /// </summary>
        private bool GetNextParentHeader(int indexX, int indexY, int minY, int minX, int maxX, out int lastY, out string parentHeader, out int MergeRowCount, out int MergeColumnsCount)
        {
            bool result = false;
            lastY = indexY;
            parentHeader = string.Empty;
            MergeRowCount = 1;
            MergeColumnsCount = 1;

            // On this early exit the out values keep their defaults: lastY equals indexY and the
            // header is empty.
            if (indexY < minY)
                return result;

            // A merge spanning several rows is read as one header, so the whole block is skipped
            // at once.
            if ((((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Count > 1) && (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Rows.Count > 1))
            {
                parentHeader = SaeGetValueAsString(((((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea as excel.Range)[1]).Value);
                // Example: if row 5 is the bottom of a merge over rows 4 and 5, then lastY is 5 -
                // 2 = 3, the row just above the block.
                lastY = lastY - (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Rows.Count);
                MergeRowCount = (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Rows.Count);
                MergeColumnsCount = (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Columns.Count);
                return true;
            }

            // A merge along one row only takes its text from the first cell of the area, and the
            // walk then moves up by a single row.
            if ((((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Count > 1))
            {
                parentHeader = SaeGetValueAsString(((((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea as excel.Range)[1]).Value);
            }
            else
            {
                if ((((excelApp.ActiveSheet).Cells[indexY, indexX]).Value != null))
                {
                    parentHeader = SaeGetValueAsString(((excelApp.ActiveSheet).Cells[indexY, indexX]).Value);
                }

                // An empty cell with a continuous top border is read as part of a wider header
                // cell drawn with borders. The code searches that row for the text.
                if (string.IsNullOrWhiteSpace(parentHeader))
                {
                    excel.Borders borders = ((excelApp.ActiveSheet).Cells[indexY, indexX]).Borders;
                    if ((int)borders[XlBordersIndex.xlEdgeTop].LineStyle == (int)XlLineStyle.xlContinuous)
                    {
                        // Scans leftward down to minX and stops after a cell whose left border is
                        // continuous, which marks the edge of the bordered header.
                        for (var x = indexX; x >= minX; x--)
                        {
                            if (!string.IsNullOrWhiteSpace(parentHeader = GetCellValue(x, indexY)))
                            {
                                lastY = indexY - 1;
                                MergeRowCount = (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Rows.Count);
                                MergeColumnsCount = (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Columns.Count);
                                return true;
                            }
                            excel.Borders cellBorders = ((excelApp.ActiveSheet).Cells[indexY, x]).Borders;
                            if ((int)cellBorders[XlBordersIndex.xlEdgeLeft].LineStyle == (int)XlLineStyle.xlContinuous)
                                break;
                        }
                        // If nothing turns up on the left, it scans right from the same column up
                        // to maxX and stops at a continuous right border.
                        for (var x = indexX; x <= maxX; x++)
                        {
                            if (!string.IsNullOrWhiteSpace(parentHeader = GetCellValue(x, indexY)))
                            {
                                lastY = indexY - 1;
                                MergeRowCount = (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Rows.Count);
                                MergeColumnsCount = (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Columns.Count);
                                return true;
                            }
                            excel.Borders cellBorders = ((excelApp.ActiveSheet).Cells[indexY, x]).Borders;
                            if ((int)cellBorders[XlBordersIndex.xlEdgeRight].LineStyle == (int)XlLineStyle.xlContinuous)
                                break;
                        }
                    }
                }
            }

            // Fallback for single-row cells: moves up one row and reports the cell's own merge
            // size. The header may be empty here.
            lastY = indexY - 1;
            MergeRowCount = (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Rows.Count);
            MergeColumnsCount = (((excelApp.ActiveSheet).Cells[indexY, indexX]).MergeArea.Columns.Count);
            return true;
        }


        #endregion
    }
}
