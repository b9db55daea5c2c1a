/*
 * Fills the form's range fields from the current Excel selection and builds header and row trees
 * for a report table. DoHTreeBuild refuses to run while either tree collection already holds
 * entries. Otherwise it walks the headers and then the rows, adding each one to a list of hItem
 * nodes, either from its JSON H_PATH settings or from its delimiter-split name. It rewrites and
 * saves each name, then post-processes, saves and re-levels the resulting tree.
 */
using IXRIFEN.GUI.Helper;
using IXRIFEN.Resources;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace TelleMex
{
    public partial class TableReader : Form
    {

        private void buttonGetRowFromExcel_Click(object sender, EventArgs e)
        {
            // If no Excel application is attached, button1_Click gets a chance to set one; the
            // check is repeated and the handler quits if it is still null.
            if (this.excelApp == null)
                button1_Click(sender, e);
            if (this.excelApp == null)
                return;
            dynamic range = this.excelApp.Selection;
            // The counts are crossed: extraRow holds the number of selected columns and
            // extraColumn the number of selected rows, and the later arithmetic relies on that.
            int extraRow = range.Columns.Count;
            int extraColumn = range.Rows.Count;
            int firstColumn = range.Column;
            int firstRow = range.Row;

            if (extraRow > 0 || extraColumn > 0)
            {
                numericUpDownFirstColumn.Value =  firstColumn;
                string value = GetCellValue(range.Column, range.Row + extraColumn - 1);
                // The bottom-right cell of the selection, e.g. a selection starting at row 5,
                // column 3 that spans 10 rows and 4 columns gives cell (14, 6).
                Excel.Range cell = this.excelApp.ActiveSheet.Cells[range.Row + extraColumn - 1, range.Column + extraRow - 1];
                string right_low_cell_address = cell.Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing];
                right_low_cell_address = ExcelInteropHelper.CellAddress2ColumnName(right_low_cell_address);
                int cellColumn = GetExcellIndexByName(right_low_cell_address);
                int col = (int)this.numericUpDownFirstColumn.Value;
                // Width of the selection in columns, counted inclusively from the first-column
                // field to the bottom-right cell's column.
                int add = cellColumn - col + 1;
                this.textBoxExtraRow.Text = add.ToString();
                this.textBoxFirstHWithData.Text = (add + 1).ToString();

                // Last selected row: with 10 rows starting at row 5 this is 10 + 5 - 1 = 14.
                this.textBoxLastRow.Text = (extraColumn + firstRow - 1).ToString();

                this.textBoxFirtsRow.Text = firstRow.ToString();
                this.textBoxRowStart.Text = firstRow.ToString();
                this.textBoxRowEnd.Text = this.textBoxLastRow.Text;
            }
        }

        protected void DoHTreeBuild(BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table)
        {
            // Building is refused while either tree collection has any unfiltered entries.
            if (table.RALDEVIK_TREEHEADERCollection.UnfilteredCount > 0 || table.RALDEVIK_TREEROWSCollection.UnfilteredCount > 0)
            {
                MessageBox.Show("Отказано!");
                return;
            }
            int max = 0;
            List<hItem> h_items = new List<hItem>();
            table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";//important
            foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER header in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
            {
                List<string> arr = HSplit(header.Name);
                if (arr.Count > max)
                    max = arr.Count;

                if (!String.IsNullOrWhiteSpace(header.JSystemSettings))
                {
                    BELLERIA.JSON.JsonableElement json_root = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(header.JSystemSettings, "Code");
                    // The H_PATH element count is taken before the sequence is reversed and is
                    // passed on with the reversed root.
                    int max_el = calculate_count(json_root, "H_PATH");
                    json_root = revert_json_sequence(json_root, "H_PATH");
                    addListTreeJSONStyle(ref h_items, header, json_root, max_el, 0, null);
                }
                else
                {
                    addListTree(ref h_items, arr.ToArray(), header, 0, null);
                }
                // The delimiter is replaced only after the name has been split and added to the
                // tree, and the change is then saved.
                header.Name = header.Name.Replace(H_DELIMETER, "/");
                header.Save();
            }
            fixHColumnsMergeCount(h_items);
            saveHItems(h_items, table.RALDEVIK_TREEHEADERCollection);
            recalculateHMaxLevel(table.RALDEVIK_TREEHEADERCollection);

            // List and counter are reset so the row tree is built separately from the header tree.
            h_items = new List<hItem>();
            max = 0;
            table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
            foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW row in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
            {
                List<string> arr = HSplit(row.Name);
                if (arr.Count > max)
                    max = arr.Count;

                if (!String.IsNullOrWhiteSpace(row.JSystemSettings))
                {
                    BELLERIA.JSON.JsonableElement json_root = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(row.JSystemSettings, "Code");
                    int max_el = calculate_count(json_root, "H_PATH");
                    json_root = revert_json_sequence(json_root, "H_PATH");
                    addListTreeJSONStyle(ref h_items, row, json_root, max_el, 0, null);
                }
                else
                {
                    addListTree(ref h_items, arr.ToArray(), row, 0, null);
                }
                row.Name = row.Name.Replace(H_DELIMETER, "/");
                row.Save();
            }
            // Rows go through analyzeRowTree instead of the merge-count pass used for headers.
            analyzeRowTree(h_items);
            saveRItems(h_items, table.RALDEVIK_TREEROWSCollection);
            recalculateRMaxLevel(table.RALDEVIK_TREEROWSCollection);
        }

        private void fixHColumnsMergeCount(List<hItem> root)
        {
            // Only top-level items are visited here; handling of deeper levels is left to
            // fixHColumnsMergeCount_HItem.
            foreach (hItem item in root)
            {
                fixHColumnsMergeCount_HItem(item);
            }
        }
    }
}
