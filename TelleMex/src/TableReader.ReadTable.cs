using System;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.PRIVONEX;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelleMex
{
    public partial class TableReader : Form
    {
        /// <summary>
        /// Loads the whole table: the headers above the first data row, then, when "load rows" is
        /// checked, the rows from the last row-header column, then the header and row trees.
        /// </summary>
        private void buttonReadTable_Click(object sender, EventArgs e)
        {
            if (excelApp == null)
                return;
            int firstRow, firstColumn, extraRows;
            if (!int.TryParse(textBoxFirtsRow.Text, out firstRow) || firstRow < 2
                || !int.TryParse(textBoxCollumnStart.Text, out firstColumn) || firstColumn < 1)
                return;
            ReadColumns(excelApp.ActiveSheet.Cells[firstRow - 1, firstColumn]);
            if (checkBoxLoadRows.Checked)
            {
                int.TryParse(textBoxExtraRow.Text, out extraRows);
                ReadRows(excelApp.ActiveSheet.Cells[firstRow, firstColumn + Math.Max(extraRows - 1, 0)]);
            }
            if (checkBoxBuildTrees.Checked)
                DoHTreeBuild((LORRANIA_REPORT_TABLE)row);
        }

        /// <summary>
        /// Writes the message on top of the log box.
        /// </summary>
        private void LogMessage(string message)
        {
            textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
            Application.DoEvents();
        }

        /// <summary>
        /// Column number (from 1) of an Excel column name: "A" is 1, "AB" is 28.
        /// </summary>
        private int GetExcellIndexByName(string name)
        {
            return ExcelInteropHelper.GetExcellIndexByName(name);
        }

        /// <summary>
        /// Reads the row header in column indexX of row indexY while indexX is at or right of borderX:
        /// its text, its merged height less hidden rows and its merged width, and in lastX the next
        /// column to the left. False once indexX is left of borderX.
        /// </summary>
        private bool GetNextParentRowHeader(int indexX, int indexY, int borderX, out int lastX, out string parentHeader, out int MergeRowCount, out int MergeColumnsCount)
        {
            lastX = indexX;
            parentHeader = string.Empty;
            MergeRowCount = 1;
            MergeColumnsCount = 1;
            if (indexX < borderX || indexX < 1)
                return false;
            Excel.Range merge = excelApp.ActiveSheet.Cells[indexY, indexX].MergeArea;
            if (merge.Count > 1)
            {
                int hidden = 0;
                for (int i = 1; i <= merge.Rows.Count; i++)
                    if (merge.Rows[i].EntireRow.Hidden)
                        hidden++;
                MergeRowCount = merge.Rows.Count - hidden;
                MergeColumnsCount = merge.Columns.Count;
                parentHeader = merge[1, Type.Missing].Value?.ToString();
                lastX = indexX - MergeColumnsCount;
            }
            else
            {
                parentHeader = ((Excel.Range)excelApp.ActiveSheet.Cells[indexY, indexX]).Value?.ToString();
                lastX = indexX - 1;
            }
            return true;
        }
    }
}
