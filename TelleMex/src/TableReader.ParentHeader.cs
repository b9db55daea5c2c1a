/*
 * Reads a table's parent header upward from one cell of the active Excel sheet. The caller passes
 * the current row and gets back the header text, the next row to look at (lastY) and the cell's
 * merge size. Vertically merged cells are skipped as a whole, and horizontally merged cells give
 * their top-left value. A blank cell under a top border borrows the nearest header on the same
 * row, searching left and then right within minX..maxX and stopping at vertical borders. It uses
 * the form's excelApp and GetCellValue.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;

namespace TelleMex
{
    using Excel = Microsoft.Office.Interop.Excel;
    public partial class TableReader : Form
    {
        /// <summary>
        /// Returns false only once indexY is above minY; in every other case it returns true, even
        /// with an empty header.
        /// </summary>
        private bool GetNextParentHeader(int indexX, int indexY, int minY, int minX, int maxX, out int lastY, out string parentHeader, out int MergeRowCount, out int MergeColumnsCount)
        {
            const bool canGetHeader = false;
            // These defaults are what the caller sees on a false return: no header, lastY
            // unchanged and a 1x1 merge.
            lastY = indexY;
            parentHeader = string.Empty;
            MergeRowCount = 1;
            MergeColumnsCount = 1;
            // Check if there's more to read, if not return false;
            if (indexY < minY) return canGetHeader;
            // Get the header cell
            dynamic parentRange = excelApp.ActiveSheet.Cells[indexY, indexX];
            // Check if it's merged cell
            if (parentRange.MergeArea.Count > 1 && parentRange.MergeArea.Rows.Count > 1)
            {
                // Excel keeps a merged block's content in its top-left cell, which is item 1 of
                // MergeArea.
                parentHeader = (string)(parentRange.MergeArea as Excel.Range)[1].Value?.ToString();
                // With indexY 5 and a three-row merge, lastY becomes 2, the row just above the
                // block when row 5 is its bottom row.
                lastY = lastY - parentRange.MergeArea.Rows.Count;
                MergeRowCount = parentRange.MergeArea.Rows.Count;
                MergeColumnsCount = parentRange.MergeArea.Columns.Count;
                return true;
            }
            // This branch handles merges only one row tall; lastY then moves up by a single row at
            // the end.
            if (parentRange.MergeArea.Count > 1)
            {
                parentHeader = (string)(parentRange.MergeArea as Excel.Range)[1].Value?.ToString();
            }
            else
            {
                var cellRange = excelApp.ActiveSheet.Cells[indexY, indexX] as Excel.Range;
                if (cellRange.Value != null)
                {
                    parentHeader = cellRange.Value.ToString();
                }
                if (string.IsNullOrEmpty(parentHeader))
                {
                    // A blank cell whose top edge is a continuous line is treated as a header cell
                    // that shares its label with a neighbour.
                    var checkBorders = (excelApp.ActiveSheet.Cells[indexY, indexX] as Excel.Range).Borders;
                    // Edge of table
                    if ((int)checkBorders[Excel.XlBordersIndex.xlEdgeTop].LineStyle == (int)Excel.XlLineStyle.xlContinuous)
                    {
                        // Collect header from other columns
                        // Find next left column that has header
                        for (int i = indexX; i >= minX; i--)
                        {
                            // GetCellValue takes the column first and then the row, the opposite
                            // order to Cells.
                            parentHeader = GetCellValue(i, indexY);
                            if (string.IsNullOrWhiteSpace(parentHeader))
                            {
                                var checkRowBorders = (excelApp.ActiveSheet.Cells[indexY, i] as Excel.Range).Borders;
                                // Start of line of stuff - no need to find anything else
                                if ((int)checkRowBorders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle == (int)Excel.XlLineStyle.xlContinuous)
                                {
                                    break;
                                }
                                continue;
                            }
                            // This only drops one row, because the unmerged cell is one row tall;
                            // the merge counts below are therefore 1.
                            lastY = indexY - 1;
                            MergeRowCount = parentRange.MergeArea.Rows.Count;
                            MergeColumnsCount = parentRange.MergeArea.Columns.Count;
                            return true;
                        }
                        // Find next right column that has header
                        for (int i = indexX; i <= maxX; i++)
                        {
                            parentHeader = GetCellValue(i, indexY);
                            if (string.IsNullOrWhiteSpace(parentHeader))
                            {
                                var checkRowBorders = (excelApp.ActiveSheet.Cells[indexY, i] as Excel.Range).Borders;
                                // Start of line of stuff - no need to find anything else
                                if ((int)checkRowBorders[Excel.XlBordersIndex.xlEdgeRight].LineStyle == (int)Excel.XlLineStyle.xlContinuous)
                                {
                                    break;
                                }
                                continue;
                            }
                            lastY = indexY - 1;
                            MergeRowCount = parentRange.MergeArea.Rows.Count;
                            MergeColumnsCount = parentRange.MergeArea.Columns.Count;
                            return true;
                        }
                    }
                }
            }
            // Every other case moves up one row, including a blank cell with no usable neighbour,
            // which leaves parentHeader empty or whitespace.
            lastY = indexY - 1;
            MergeRowCount = parentRange.MergeArea.Rows.Count;
            MergeColumnsCount = parentRange.MergeArea.Columns.Count;
            return true;
        }
    }
}
