/*
 * Reads a table layout from the active Excel worksheet into a report-table business object and its
 * child collections. doReadTable finds the start cell from the typed row and column, or else from
 * the active cell, and takes the end bounds from text boxes. It then calls ReadColumns on the row
 * above the start and, if chosen, ReadRows, or else adds a single header row. Afterwards it writes
 * the bounds back to the table, saves it, sets the parent piece's sheet index if unset, and builds
 * the tree through DoHTreeBuild. On failure it shows a common error, and some failures return the
 * wizard to its first panel.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using Excel = Microsoft.Office.Interop.Excel;
using IXRIFEN.Resources.IXRIFEN.Strings;

namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {

        /// <summary>
        /// Returns null both for null input and when ToString throws, so callers get no exception
        /// from the conversion.
        /// </summary>
        private string SaeGetValueAsString(object value)
        {
            if (value == null)
                return null;
            try
            {
                return value.ToString();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts a column letter name into a 1-based index in base 26 with A as 1, for example
        /// "AB": B gives 2*1, A gives 1*26, total 28. An empty name gives 0.
        /// </summary>
        private int GetExcellIndexByName(string name)
        {
            int result = 0;
            int num = 1;
            for (int index = name.Length - 1; index >= 0; --index)
            {
                // Subtracting 65 and adding 1 maps only uppercase A to Z onto 1 to 26; num is the
                // place weight, growing by a factor of 26 from the rightmost letter.
                result += ((int) name[index] - 65 + 1) * num;
                num *= 26;
            }
            return result;
        }

        /// <summary>
        /// Off the UI thread it re-invokes itself through the UpdateAddLog delegate; on the UI
        /// thread it prepends the message so the newest line shows first. The DoEvents calls let
        /// the form repaint during a long read.
        /// </summary>
        private void AddLog(string message)
        {
            if (this.InvokeRequired)
            {
                System.Windows.Forms.Application.DoEvents();
                this.Invoke(new UpdateAddLog(this.AddLog), message);
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                System.Windows.Forms.Application.DoEvents();
                this.textBoxLog.Text = message + Environment.NewLine + this.textBoxLog.Text;
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void LogMessage(string message)
        {
            AddLog(message);
        }

        private bool doReadTable()
        {
            try
            {
                // Without an Excel instance nothing can be read, so it returns false without
                // showing a message.
                if (this.excelApp == null)
                    return false;
                System.Windows.Forms.Application.DoEvents();
                // Clearing all six child collections makes the read replace the table's existing
                // content rather than add to it.
                if (this.checkBoxDeleteRows.Checked)
                {
                    ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).RALDEVIK_CELL_COMMENTCollection.RemoveAll();
                    ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).RALDEVIK_TREEHEADERCollection.RemoveAll();
                    ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).RALDEVIK_TREEROWSCollection.RemoveAll();
                    ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).IXRIFEN_RPORT_EXTRA_CELLSCollection.RemoveAll();
                    ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).LORRANIA_REPORT_TABLE_HEADERCollection.RemoveAll();
                    ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).LORRANIA_REPORT_TABLE_ROWCollection.RemoveAll();
                }

                Excel.Range range = null;
                // The typed cell is used only when both fields are non-blank; a non-numeric entry
                // leaves 0 through TryParse. Cells is indexed as [row, column].
                if (!string.IsNullOrWhiteSpace(this.textBoxRowStart.Text) &&
                    !string.IsNullOrWhiteSpace(this.textBoxCollumnStart.Text))
                {
                    int row = 0;
                    int collum = 0;
                    int.TryParse(this.textBoxCollumnStart.Text, out collum);
                    int.TryParse(this.textBoxRowStart.Text, out row);
                    range =
                        this.excelApp.ActiveSheet.Cells[row,
                            collum];
                }
                else
                    range = this.excelApp.ActiveCell;

                int startRow = range.Row;
                // Overrides startRow with the typed first row when it parses; a blank or
                // non-numeric first-row field keeps range.Row.
                int typedFirstRow;
                if (int.TryParse(this.textBoxFirtsRow.Text, out typedFirstRow))
                    startRow = typedFirstRow;
                int startCollum = range.Column;
                int endRow = 0;
                // A blank or non-numeric last-row field leaves endRow at 0.
                int.TryParse(this.textBoxLastRow.Text, out endRow);
                // The last column is typed as letters, so "D" becomes 4.
                int endCollum = GetExcellIndexByName(this.textBoxLastY.Text);
                int extraRows = 0;
                int.TryParse(this.textBoxExtraRow.Text, out extraRows);
                // Writes the resolved numbers back into the fields so they show the bounds that
                // were actually used.
                this.textBoxCollumnStart.Text = startCollum.ToString();
                this.textBoxRowStart.Text = startRow.ToString();
                this.textBoxRowEnd.Text = endRow.ToString();
                this.textBoxColumnEnd.Text = endCollum.ToString();
                Excel.Range collumRange = null;
                Excel.Range rowRange = null;
                // Headers are read from the row just above startRow, so a startRow of 5 reads
                // headers on row 4 in the same column.
                collumRange =
                    this.excelApp.ActiveSheet.Cells[startRow - 1, startCollum];
                if (this.checkBoxLoadRows.Checked)
                {
                    // A positive extraRows shifts the row start right by extraRows minus 1, so
                    // extraRows 2 with startCollum 3 starts at column 4.
                    if (extraRows > 0)
                        rowRange =
                            this.excelApp.ActiveSheet.Cells[startRow,
                                startCollum + extraRows - 1];
                    else
                        rowRange =
                            this.excelApp.ActiveSheet.Cells[startRow, startCollum];
                }

                // A false result from ReadColumns stops the read before any bounds are written to
                // the table.
                if (!this.ReadColumns(collumRange))
                {
                    MessageBox.Show(Resource.COMMON_ERROR, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.backToTheFirstPage();
                    return false;
                }

                if (this.checkBoxLoadRows.Checked)
                {
                    if (!this.ReadRows(rowRange))
                    {
                        MessageBox.Show(Resource.COMMON_ERROR, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.backToTheFirstPage();
                        return false;
                    }
                }
                else if (this.checkBoxAutoAddOneRow.Checked || this.checkBoxTerapeft.Checked)
                {
                    // Builds one header row with sequence 1, the table code plus "_R1", and an
                    // Excel index of startRow.
                    PRIVONEX.LORRANIA_REPORT_TABLE_ROWCollection tableRowCollection =
                        ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).LORRANIA_REPORT_TABLE_ROWCollection;
                    PRIVONEX.LORRANIA_REPORT_TABLE_ROW lorraniaReportTableRow =
                        tableRowCollection.NewRow() as PRIVONEX.LORRANIA_REPORT_TABLE_ROW;
                    lorraniaReportTableRow.Sequence = 1;
                    lorraniaReportTableRow.IsActive = PRIVONEX.enumBoolean.Yes;
                    lorraniaReportTableRow.Name = "=";
                    lorraniaReportTableRow.Note = "";
                    lorraniaReportTableRow.DBCode = ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).DBCode + "_R1";
                    lorraniaReportTableRow.ExcelIndex = startRow;
                    if (this.checkBoxTerapeft.Checked)
                    {
                        MessageBox.Show("T");
                        lorraniaReportTableRow.RowType = PRIVONEX.enumIXRIFEN_ROWTYPE.Header;
                    }
                    else
                        lorraniaReportTableRow.RowType = PRIVONEX.enumIXRIFEN_ROWTYPE.Header;

                    lorraniaReportTableRow.Save();
                    // Sets endRow to startRow so the saved table spans only that one row.
                    endRow = startRow;
                }

                ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).HeaderExcel = startCollum;
                ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).RowExcel = startRow;
                ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).HeaderLastExcel = endCollum;
                ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).RowLastExcel = endRow;
                ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).Save();
                // The sheet index is recorded only when it is zero or below, so an existing sheet
                // assignment is kept.
                PRIVONEX.RALDEVIK_PIECE parentRow =
                    ((PRIVONEX.LORRANIA_REPORT_TABLE) this.row).ParentRow as PRIVONEX.RALDEVIK_PIECE;
                if (parentRow.ExcelSheet <= 0)
                {
                    parentRow.ExcelSheet = (int)this.excelApp.ActiveSheet.Index;
                    parentRow.Save();
                }

                // The tree is built only after the table has been saved with its bounds.
                this.DoHTreeBuild((PRIVONEX.LORRANIA_REPORT_TABLE) this.row);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is registered only when a manager is available. This path returns
                // false but, unlike the ReadColumns and ReadRows failures, does not go back to the
                // first page.
                if (this.row != null && this.row.Manager != null)
                    this.row.Manager.RegisterException(ex);
                MessageBox.Show(Resource.COMMON_ERROR, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return false;
        }

        /// <summary>
        /// Shows only the first panel and hides the other four, so the user restarts the wizard
        /// from its beginning.
        /// </summary>
        private void backToTheFirstPage()
        {
            this.panelFirst.Visible = true;
            this.panelHeader.Visible = false;
            this.panelRows.Visible = false;
            this.panelProcess.Visible = false;
            this.panelParams.Visible = false;
        }
    }
}
