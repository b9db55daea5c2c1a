/*
 * Reads the row headers of a table from the active Excel sheet and saves each one as a new row
 * record on the current report table. ReadRows starts at a given cell and walks down its column to
 * the row entered in textBoxLastRow, skipping hidden rows. For each row it builds a display name,
 * a multi-line note and a nested JSON path from the cell and from parent header cells to its left,
 * found by GetNextParentRowHeader. textBoxExtraRow sets how many header columns take part.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using Microsoft.Office.Interop.Excel;
using IXRIFEN.GUI.Helper;
using Application = Microsoft.Office.Interop.Excel.Application;
using Range = Microsoft.Office.Interop.Excel.Range;
using BELLERIA.GUI.Win;
using IXRIFEN.Resources.IXRIFEN.Strings;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects;
using BELLERIA.JSON;
using System.Data;

namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {
        private bool ReadRows(Range startCell)
        {
            try
            {
                // The value is the number of header columns, counting the start column; anything
                // not a positive integer resets the box to 1 and stops the read.
                int extra_row = 1;
                if (!int.TryParse(textBoxExtraRow.Text, out extra_row) || extra_row <= 0)
                {
                    extra_row = 1;
                    textBoxExtraRow.Text = extra_row.ToString();
                    return false;
                }
                var firstRow = startCell;
                int sequence = 1;
                // New rows are numbered after the highest existing Sequence, so re-reading without
                // deleting appends rather than collides.
                var rows = (row as LORRANIA_REPORT_TABLE).LORRANIA_REPORT_TABLE_ROWCollection;
                if (checkBoxDeleteRows.Checked)
                {
                    rows.RemoveAll();
                }
                else
                {
                    foreach(LORRANIA_REPORT_TABLE_ROW ite in rows.UnfilteredRows)
                    {
                        if (ite.Sequence >= sequence) sequence = ite.Sequence + 1;
                    }
                }

             
                int firstColumn;
                int firstRowIndex;
                int lastRow;
                int min_parent_level;
                int max_parent_level;
                int current_column;

                firstColumn = firstRow.Column;
                firstRowIndex = firstRow.Row;
                lastRow = firstRowIndex;
                min_parent_level = firstColumn;
                max_parent_level = firstRowIndex;
                current_column = firstColumn;


                // The same box is parsed again to find the leftmost parent column: with
                // firstColumn 5 and a value of 3, min_parent_level becomes 3, so columns 3 and 4
                // are searched. It is clamped so it never passes column 1.
                if (!int.TryParse(textBoxExtraRow.Text, out min_parent_level))
                {
                    textBoxLastRow.Text = "1";
                    return false;
                }
                min_parent_level = firstColumn - min_parent_level + 1;
                if (min_parent_level <= 0) min_parent_level = 1;

                if (!int.TryParse(textBoxLastRow.Text, out lastRow))
                {
                    textBoxLastRow.Text = firstRowIndex.ToString();
                    return false;
                }

                // lastRow comes from textBoxLastRow, and row_index may be moved forward inside the
                // loop past a merged block.
                for (int row_index = firstRowIndex; row_index <= lastRow; row_index++)
                {
                    if (excelApp.ActiveSheet.Cells[row_index, firstColumn].EntireRow.Hidden)
                    {
                        continue;
                    }

                    string first_row_value = null;

                    // col_count is how many sheet rows the start cell's merge area covers (1 when
                    // not merged); child_col_count is how many columns it covers.
                    int col_count = excelApp.ActiveSheet.Cells[row_index, firstColumn].MergeArea.Rows.Count;

                    int child_col_count = excelApp.ActiveSheet.Cells[row_index, firstColumn].MergeArea.Columns.Count;

                    int extra_root = 0;

                    // Hidden rows inside a vertical merge are subtracted, so for a 3-row merge
                    // with one hidden row the stored Rows value is 2.
                    if (col_count > 1)
                    {
                        for (int Rows = 0; Rows < col_count; Rows++)
                        {
                            if (excelApp.ActiveSheet.Cells[row_index, firstColumn].MergeArea.Rows[Rows + 1].EntireRow.Hidden)
                                extra_root--;

                        }
                    }

                    var h_path = JSONHelper.CreateRootElement(JsonableElementType.row, "H_PATH") as JsonableElement;
                    h_path.AddProperty("Rows", DbType.Int32, typeof(int), col_count + extra_root);
                    h_path.AddProperty("Columns", DbType.Int32, typeof(int), child_col_count);
                    string name;
                    string h_path_full_info;


                    try
                    {
                        // An empty cell has no value, so ToString throws and the catch leaves
                        // first_row_value null.
                        first_row_value = (excelApp.ActiveSheet.Cells[row_index, firstColumn] as Range).get_Value(Type.Missing).ToString();
                    }
                    catch
                    { }

                    if (first_row_value == null)
                    {
                        // For a vertically merged cell the text lives in the merge area's first
                        // cell, so that value is used. When the merge also spans columns, the
                        // search for parents starts left of the merge: merge_col_count 2 at column
                        // 5 gives current_column 4.
                        if (excelApp.ActiveSheet.Cells[row_index, firstColumn].MergeArea.Rows.Count > 1)
                        {
                            int merge_col_count = excelApp.ActiveSheet.Cells[row_index, firstColumn].MergeArea.Columns.Count;
                            object merged_value = (excelApp.ActiveSheet.Cells[row_index, firstColumn].MergeArea as Range)[1, Type.Missing].Value;
                            if (merged_value != null) first_row_value = merged_value.ToString(); else first_row_value = null;
                            LogMessage(first_row_value);
                            max_parent_level = row_index;
                            if (merge_col_count > 1) current_column = firstColumn - merge_col_count + 1; else current_column = firstColumn;
                        }
                        else
                        {
                            LogMessage("NULL");
                            LogMessage(first_row_value);
                            current_column = firstColumn;
                            max_parent_level = row_index;
                        }
                    }
                    else
                    {
                        LogMessage(first_row_value);
                        current_column = firstColumn;
                        max_parent_level = row_index;
                    }

                   
                    // name and the note start as the cleaned cell text, while the JSON Name
                    // property keeps the raw value.
                    name = fixstring(first_row_value);
                    h_path_full_info = fixstring(first_row_value);

                    h_path.AddProperty("Name", DbType.String, typeof(string), first_row_value);

                    // Each parent header found is prepended: a parent "Region" over "Sales" gives
                    // name "Region" + H_DELIMETER + "Sales" and note "Region", newline, "Sales".
                    // Each parent's H_PATH is nested inside the previous one, so the outermost
                    // header ends up deepest in the JSON.
                    if (extra_row > 1)
                    {
                        current_column--;
                        int parent_column = current_column;
                        int parent_record_count = 0;
                        int parent_child_col_count = 0;
                        JsonableElement h_path_parent = h_path;
                        while (GetNextParentRowHeader(current_column, max_parent_level, min_parent_level, out parent_column, out first_row_value, out parent_record_count, out parent_child_col_count))
                        {
                            LogMessage("-->" + first_row_value);

                            // The search continues left from the column where the last parent was
                            // found, until GetNextParentRowHeader returns false.
                            current_column = parent_column;

                            if (first_row_value == null) first_row_value = string.Empty;
                            first_row_value = fixstring(first_row_value);

                            name = first_row_value.Trim() + H_DELIMETER + name;

                            h_path_full_info = first_row_value + Environment.NewLine + h_path_full_info;

                            var collection = h_path_parent.AddCollection("H_PATH") as JsonableCollection;

                            h_path_parent = collection.AddRow("H_PATH") as JsonableElement;

                            h_path_parent.AddProperty("Rows", DbType.Int32, typeof(int), parent_record_count);
                            h_path_parent.AddProperty("Columns", DbType.Int32, typeof(int), parent_child_col_count);
                            h_path_parent.AddProperty("Name", DbType.String, typeof(string), first_row_value);
                        }
                    }

                    var newRow = rows.NewRow();
                    newRow.Sequence = sequence;
                    newRow.IsActive = BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes;
                    newRow.Name = name;
                    newRow.Note = h_path_full_info;
                    // DBCode joins the table's DBCode and the sequence, for example "_R7" for
                    // sequence 7.
                    newRow.DBCode = (row as LORRANIA_REPORT_TABLE).DBCode + "_R" + sequence;
                    newRow.ExcelIndex = row_index;
                    newRow.JSystemSettings = h_path.GetJSON();

                    // Each row is saved as soon as it is built. Rows already saved are not undone
                    // here if a later row fails.
                    newRow.Save();

                    sequence ++;


                    // A merged header spanning several sheet rows gets one record only if every
                    // parent column's merge covers at least as many rows. Otherwise each sub-row
                    // is read on its own.
                    if (col_count > 1)
                    {
                        bool all_equal = true;
                        for (int top_title_row_index = firstColumn - 1; top_title_row_index >= min_parent_level; top_title_row_index--)
                        {
                            if (excelApp.ActiveSheet.Cells[row_index, top_title_row_index].MergeArea.Rows.Count < col_count)
                            {
                                all_equal = false;
                                break;
                            }
                        }

                        if (all_equal)
                        {
                            // This jumps to the last row of the merge so the loop's increment
                            // moves past it: a 3-row merge starting at row 10 sets row_index to
                            // 12, and the next row read is 13.
                            row_index = excelApp.ActiveSheet.Cells[row_index, firstColumn].MergeArea.Row + col_count - 1;
                        }
                    }
                }


                return true;
            }
            catch (Exception exc)
            {
                // Any failure is passed to the table's manager when there is one and shown as a
                // generic error; the method then returns false.
                if (row != null && row.Manager != null)
                {
                    row.Manager.RegisterException(exc);
                }
                MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
    }
}
