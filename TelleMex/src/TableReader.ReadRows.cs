/*
 * Imports an Excel row-header block into the current report table's row collection, saving one row
 * for each visible sheet row. It starts at the given cell and walks down to the last row typed by
 * the user. For each row it reads the cell's value, falling back to the first cell of a merged
 * range. When the block is wider than one column, it climbs leftward through parent headers to
 * build a delimited name, a multi-line note and a nested JSON path. Sequence numbers continue
 * after the highest existing one unless the existing rows are deleted first.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelleMex
{
    public partial class TableReader : Form
    {
        private void ReadRows(Excel.Range startCell)
        {
            buttonDoRows.Enabled = false;
            buttonExcelGraphs.Enabled = false;
            // extraRow is the width of the header block in columns, counting the start column. A
            // non-numeric or non-positive entry is reset to 1 and the run stops so the user can
            // retry.
            int extraRow;
            if (!int.TryParse(textBoxExtraRow.Text, out extraRow)
                || extraRow <= 0)
            {
                extraRow = 1;
                textBoxExtraRow.Text = extraRow.ToString();
                buttonDoRows.Enabled = true;
                buttonExcelGraphs.Enabled = true;
                return;
            }
            Excel.Range cell = startCell;
            int sequence = 1;
            // this.row is the table being filled, and its row collection receives the new rows.
            var rows = ((LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_ROWCollection;
            if (checkBoxDeleteRows.Checked)
            {
                // Deleting first leaves sequence at 1, so numbering and DBCodes restart.
                rows.RemoveAll();
            }
            else
            {
                // UnfilteredRows is scanned so numbering continues one past the highest sequence
                // present; for example, 1, 2 and 5 give 6.
                foreach (LORRANIA_REPORT_TABLE_ROW aRow in rows.UnfilteredRows)
                {
                    if (aRow.Sequence >= sequence)
                    {
                        sequence = aRow.Sequence + 1;
                    }
                }
            }
            int col = cell.Column;
            int firstRow = cell.Row;
            int row0 = firstRow;
            int col0 = col;
            int row1 = firstRow;
            int col1 = col;
            if (!int.TryParse(textBoxExtraRow.Text, out col0))
            {
                textBoxLastRow.Text = "1";
                buttonDoRows.Enabled = true;
                buttonExcelGraphs.Enabled = true;
                return;
            }
            // col0 is the leftmost header column, clamped to 1. Start column 5 with width 3 gives
            // 3, and width 9 gives -3, which is raised to 1.
            col0 = col - col0 + 1;
            if (col0 <= 0)
            {
                col0 = 1;
            }

            // row0 is the last sheet row to read, inclusive. An unparsable entry is replaced by
            // the start row and the run stops.
            if (!int.TryParse(textBoxLastRow.Text, out row0))
            {
                textBoxLastRow.Text = firstRow.ToString();
                buttonDoRows.Enabled = true;
                buttonExcelGraphs.Enabled = true;
                return;
            }
            for (int rw = firstRow; rw <= row0; ++rw)
            {
                if (excelApp.ActiveSheet.Cells[rw, col].EntireRow.Hidden)
                {
                    continue;
                }
                bool num = false;
                String test = null;
                // Mergecount is the height of the merged range, or 1 when the cell is unmerged.
                // ccount subtracts the hidden rows inside it, so a 3-row merge with one hidden row
                // stores Rows = 2.
                int Mergecount = excelApp.ActiveSheet.Cells[rw, col].MergeArea.Rows.Count;
                int ccount = 0;
                if (Mergecount > 1)
                {
                    for (int i = 0; i < Mergecount; i++)
                    {
                        dynamic RowHiddenTest = excelApp.ActiveSheet.Cells[rw, col].MergeArea.Rows[i + 1].EntireRow;
                        if (RowHiddenTest.Hidden)
                        {
                            ccount = ccount - 1;
                        }

                    }
                }
                int CellcolHeight = excelApp.ActiveSheet.Cells[rw, col].MergeArea.Columns.Count;
                // The root JSON element describes this cell: its visible row span, its column span
                // and its raw text.
                JsonableElement jsonable = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "H_PATH");
                jsonable.AddProperty("Rows", DbType.Int32, typeof(int), Mergecount + ccount);
                jsonable.AddProperty("Columns", DbType.Int32, typeof(int), CellcolHeight);
                try
                {
                    // An empty cell's Value is null, so ToString throws and the swallowed
                    // exception leaves test null.
                    test = (excelApp.ActiveSheet.Cells[rw, col] as Excel.Range).Value.ToString();
                }
                catch { }


                if (test == null)
                {

                    // Inside a merge only the top-left cell holds the value, so it is read from
                    // the merge area's first cell. col1 becomes col minus the merge width plus
                    // one; for example, column 6 in a 3-column merge gives 4.
                    if (excelApp.ActiveSheet.Cells[rw, col].MergeArea.Count > 1)
                    {
                        int mergeColumns = excelApp.ActiveSheet.Cells[rw, col].MergeArea.Columns.Count;
                        object mergeValue = (excelApp.ActiveSheet.Cells[rw, col].MergeArea as Excel.Range)[1, Type.Missing].Value;
                        test = mergeValue != null ? mergeValue.ToString() : null;
                        LogMessage(test);
                        num = true;
                        row1 = rw;
                        if (mergeColumns > 1)
                        {
                            col1 = col - mergeColumns + 1;
                        }
                        else
                        {
                            col1 = col;
                        }
                    }
                    else
                    {
                        LogMessage("NULL");
                        num = true;

                        LogMessage(test);
                        col1 = col;
                        row1 = rw;
                    }
                }
                else
                {
                    num = true;
                    LogMessage(test);
                    col1 = col;
                    row1 = rw;
                }
                // name and note both start from the cleaned text, while the JSON Name keeps the
                // raw text.
                string name = fixstring(test);
                string note = fixstring(test);
                jsonable.AddProperty("Name", DbType.String, typeof(string), test);

                if (extraRow > 1)
                {
                    // The parent search starts one column left of col1, with col0 passed as the
                    // left bound. Each successful call returns the next column to continue from in
                    // c0, along with the parent's text and span.
                    col1--;
                    int c0;
                    string parent;
                    int row11 = 0;
                    int col11 = 0;
                    JsonableElement child = jsonable;
                    while (GetNextParentRowHeader(col1, row1, col0, out c0, out parent
                        , out row11, out col11))
                    {
                        LogMessage("-->" + parent);
                        col1 = c0;
                        if (parent == null)
                        {
                            parent = string.Empty;
                        }
                        parent = fixstring(parent);
                        // Parents are prepended, so name reads from the outermost parent inward
                        // and note lists one header per line. The JSON nests the other way, with
                        // each parent added as a child of the previous element.
                        name = parent.Trim() + H_DELIMETER + name;
                        note = parent + Environment.NewLine + note;
                        JsonableCollection collection = (JsonableCollection)child.AddCollection("H_PATH");
                        child = (JsonableElement)collection.AddRow("H_PATH");
                        child.AddProperty("Rows", DbType.Int32, typeof(int), row11);
                        child.AddProperty("Columns", DbType.Int32, typeof(int), col11);
                        child.AddProperty("Name", DbType.String, typeof(string), parent);
                    }
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        num = true;
                    }
                }
                //AddNewRow
                if (num)
                {
                    LORRANIA_REPORT_TABLE_ROW newRow = rows.NewRow();
                    newRow.Sequence = sequence;
                    newRow.IsActive = enumBoolean.Yes;
                    newRow.Name = name;
                    newRow.Note = note;
                    // For example, table code T1 and sequence 4 give the DBCode T1_R4.
                    newRow.DBCode = ((LORRANIA_REPORT_TABLE)this.row).DBCode + "_R" + sequence.ToString();
                    newRow.ExcelIndex = rw;
                    newRow.JSystemSettings = jsonable.GetJSON();
                    newRow.Save();
                    ++sequence;
                }
                if (Mergecount > 1)
                {
                    bool skipRows = true;
                    // The rest of a merged block is skipped only if every header column from col-1
                    // down to col0 is merged at least as tall. For example, rw 10 with Mergecount
                    // 3 jumps to 12, and the loop resumes at 13. Otherwise each covered row is
                    // visited and reads the merged value again. With a single header column
                    // nothing is tested, so the skip always happens.
                    for (int i = col - 1; i >= col0; --i)
                    {
                        if (excelApp.ActiveSheet.Cells[rw, i].MergeArea.Rows.Count < Mergecount)
                        {
                            skipRows = false;
                            break;
                        }
                    }
                    if (skipRows)
                    {
                        rw += Mergecount - 1;
                    }
                }
            }
            buttonDoRows.Enabled = true;
            buttonExcelGraphs.Enabled = true;
        }
    }
}
