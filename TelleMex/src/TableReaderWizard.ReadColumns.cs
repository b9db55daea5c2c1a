/*
 * Builds report table header records from the column headers on the active Excel sheet. It starts
 * at a chosen cell and moves right to a last column given in the wizard. For each visible column
 * it reads the bottom header cell and classifies the number format of a cell below it as Percent,
 * Date, Time, Decimal or String. It then climbs through the parent header rows to build a full
 * name. The hierarchy and merged-cell sizes are kept as a nested JSON chain stored on each saved
 * header, and the excelApp field must be set before the read runs.
 */
using Excel = Microsoft.Office.Interop.Excel;
using IXRIFEN.Resources.IXRIFEN.Strings;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using System;
using System.Linq;
using System.Windows.Forms;

namespace TelleMex
{
    public partial class TableReaderWizard : Form
    {
        /// <summary>
        /// Returns true when every column was processed, and false when Excel is missing, the
        /// header row count is invalid or any step throws; headers are saved one by one as each
        /// column is read.
        /// </summary>
        private bool ReadColumns(Excel.Range startCell)
        {
            #region return if no excel

            if (excelApp == null)
            {
                return false;
            }

            #endregion

            try
            {
                Excel.Range rangeHeaderColumnsCell = startCell;

                int hcount = 1;

                // excel indexes for new header
                if (!int.TryParse(this.textBoxHCount.Text, out hcount) || hcount <= 0)
                {
                    // An invalid or non-positive count is reset to 1 in the text box, but the read
                    // still stops, so the user must run it again with the corrected value.
                    hcount = 1;
                    this.textBoxHCount.Text = hcount.ToString();
                    return false;
                }

                // Sequence numbers for new headers also form the DBCode suffix, so they continue
                // after any headers kept from earlier reads.
                int seq = 1;

                // начальный индекс для столбцов в отчетах без структуры
                int firstColumnIndex = (int)this.numericUpDownFirstColumn.Value;

                int addRows4Mask = 1;
                // TryParse writes 0 when the text is not a number, so an unreadable entry makes
                // the format probe use rowStart itself instead of a row below it.
                int.TryParse(this.textBoxAddRows4Mask.Text, out addRows4Mask);

                // The wizard's current row is cast to a report table; if the cast fails, the outer
                // handler reports the exception.
                var h_ = ((LORRANIA_REPORT_TABLE)this.row).LORRANIA_REPORT_TABLE_HEADERCollection;

                // delete all previous headers
                if (this.checkBoxDeleteHeaders.Checked)
                {
                    h_.RemoveAll();
                }
                else
                {
                    // find next sequence
                    foreach (LORRANIA_REPORT_TABLE_HEADER item in h_.UnfilteredRows)
                    {
                        // The next seq becomes one more than the highest existing Sequence, for
                        // example existing 1, 2 and 5 give 6; gaps are not reused.
                        if (item.Sequence >= seq)
                            seq = item.Sequence + 1;
                    }
                }

                int columnIndex = rangeHeaderColumnsCell.Column;
                int rowStart = rangeHeaderColumnsCell.Row;

                // if header rows are not loaded then shift first row
                if (!this.checkBoxLoadRows.Checked)
                {
                    // Worked example: start row 5 with hcount 3 gives rowStart 8, firstHeaderRow 6
                    // and lastHeaderRow 7; with rows loaded, rowStart stays 5 and the parent rows
                    // are 3 to 4.
                    rowStart += hcount;
                }

                // здесь исследуем формат ячейки
                // and check first row in merged cell
                if (rangeHeaderColumnsCell.MergeArea != null &&
                    rangeHeaderColumnsCell.MergeArea.Rows.Count > 1)
                {
                }

                // The loop below runs from the start column up to and including row6, so row6 is
                // used as the last column index.
                int row6 = GetExcellIndexByName(this.textBoxLastY.Text);

                // начальный номер строки заголовка
                int firstHeaderRow = rowStart - hcount + 1;

                // конечный номер строки заголовка
                int lastHeaderRow = rowStart - 1;

                // индекс текущей колонки
                int on = 1;

                int firstColumnWithData = columnIndex;
                // TryParse sets 0 on failure, replacing the start-column default; this value only
                // feeds the leading-column threshold firstColumnIndex + firstColumnWithData - 1
                // used further down.
                int.TryParse(this.textBoxFirstHWithData.Text, out firstColumnWithData);

                string add = String.Empty;

                for (int c = columnIndex; c <= row6; c++)
                {
                    bool append = false;

                    // Rows and Columns record the merge size of the bottom header cell; Columns is
                    // reduced later for merged data columns.
                    int Rows = excelApp.ActiveSheet.Cells[rowStart, c].MergeArea.Rows.Count;
                    int Columns = excelApp.ActiveSheet.Cells[rowStart, c].MergeArea.Columns.Count;

                    // jx is the leaf of the header path; each parent found later is nested one
                    // H_PATH level deeper, and the whole chain is stored as JSON on the record.
                    JsonableElement jx = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "H_PATH");
                    jx.AddProperty("Rows", System.Data.DbType.Int32, typeof(Int32), Rows);
                    jx.AddProperty("Columns", System.Data.DbType.Int32, typeof(Int32), Columns);

                    string test = null;
                    int index = c;

                    // The format comes from the cell addRows4Mask rows below rowStart in column c,
                    // so it is not taken from the header text cell.
                    object aCell = ExcelInteropHelper.GetCellFormat((Excel.Worksheet)excelApp.ActiveSheet, c, rowStart + addRows4Mask);
                    // If no format is returned, the column stays Decimal with an empty mask.
                    enumIXRIFEN_RDATATYPE eMask = enumIXRIFEN_RDATATYPE.Decimal;
                    string sMask = String.Empty;
                    if (aCell != null)
                    {
                        sMask = aCell.ToString();

                        // A mask with a negative section is cut just after the 0 before ';[', for
                        // example "0.00;[Red]-0.00" has s0 = 3 and becomes "0.00".
                        int s0 = sMask.IndexOf("0;[");
                        int s1 = sMask.IndexOf("]");
                        if (s0 >= 0 && s1 > 0 && s1 > s0)
                        {
                            string sbuf = String.Empty;

                            sbuf = sMask.Substring(0, s0 + 1);
                            sMask = sbuf;
                        }

                        // The tests run in order and the first match wins. A '%' anywhere makes
                        // the column Percent even if the mask also holds date or time parts, and
                        // "dd" is tested before "mm", so a mask holding both is treated as Date.
                        if (sMask.Contains('%'))
                        {
                            // это дробь
                            eMask = enumIXRIFEN_RDATATYPE.Percent;

                            LogMessage("format: " + "Percent");
                        }
                        else
                        {
                            if (sMask.Contains("[$-F800]") ||
                                sMask.Contains("[$-809]") ||
                                sMask.Contains("ДД") || sMask.Contains("dd"))
                            {
                                // это дата
                                eMask = enumIXRIFEN_RDATATYPE.Date;

                                LogMessage("format: " + "Date");
                            }
                            else if (
                                    sMask.Contains("[$-F400]") ||
                                    sMask.Contains("[$-409]") ||
                                    sMask.Contains("мм") || sMask.Contains("mm"))
                            {
                                // это время
                                eMask = enumIXRIFEN_RDATATYPE.Time;

                                LogMessage("format: " + "Time");
                            }
                            else if (sMask.Contains('0'))
                            {
                                // это десятичный
                                eMask = enumIXRIFEN_RDATATYPE.Decimal;

                                LogMessage("format: " + "Decimal");
                            }
                            else if (sMask == "General" || sMask == "Основной" || sMask == "@")
                            {
                                // это просто строка
                                eMask = enumIXRIFEN_RDATATYPE.String;
                                // The built-in general and text formats store an empty mask, while
                                // other string formats keep their mask text.
                                sMask = String.Empty;

                                LogMessage("format: " + "GENERAL (STRING)");

                            }
                            else
                            {
                                eMask = enumIXRIFEN_RDATATYPE.String;

                                LogMessage("format: " + "STRING");
                            }
                        }
                    }

                    // Hidden columns produce no header, and their merge width is not skipped, so
                    // each hidden column is visited on its own.
                    if (!excelApp.ActiveSheet.Cells[rowStart, c].EntireColumn.Hidden)
                    {
                        // check column is not hidden
                        try
                        {
                            // The value is read as a whole; if that throws, the same read is tried
                            // once in the catch, and a second failure goes to the outer handler.
                            if ((excelApp.ActiveSheet.Cells[rowStart, c] as Excel.Range).Value != null)
                            {
                                test = (excelApp.ActiveSheet.Cells[rowStart, c] as Excel.Range).Value.ToString();
                            }
                        }
                        catch
                        {
                            // пытаемся прочитать поле целиком а не часть MergeArea
                            object a2 =
                                    (excelApp.ActiveSheet.Cells[rowStart, c] as Excel.Range).Value;
                            if (a2 != null)
                                test = a2.ToString();
                        }

                        if (test == null)
                        {
                            if (excelApp.ActiveSheet.Cells[rowStart, c].MergeArea.Rows.Count > 1)
                            {
                                // мы наткнулись на объединенную ячейку, читаем её первое значение
                                int mergeRows = excelApp.ActiveSheet.Cells[rowStart, c].MergeArea.Rows.Count;
                                if ((excelApp.ActiveSheet.Cells[rowStart, c].MergeArea as Excel.Range)[1].Value != null)
                                {
                                    test = (excelApp.ActiveSheet.Cells[rowStart, c].MergeArea as Excel.Range)[1].Value.ToString();
                                }

                                LogMessage(test);
                                append = true;
                                // For a vertical merge, the parent search starts above the merged
                                // block: a block of 3 rows at rowStart 8 gives lastHeaderRow 8 - 3
                                // = 5.
                                lastHeaderRow = rowStart - mergeRows;
                                on = c;
                            }
                            else
                            {
                                // An empty cell still yields a header whose Name property is null,
                                // and the parent search starts from the row just above.
                                LogMessage("NULL");
                                lastHeaderRow = rowStart - 1;
                                on = c;
                                append = true;
                            }
                        }
                        else
                        {
                            lastHeaderRow = rowStart - 1;
                            on = c;
                            append = true;
                            LogMessage(test);
                        }

                        // name becomes the delimiter-joined path used as the header Name, and
                        // nameFull the newline-joined text stored in Note; the JSON Name keeps the
                        // raw cell text.
                        string name = fixstring(test);
                        string nameFull = fixstring(test);

                        jx.AddProperty("Name", System.Data.DbType.String, typeof(String), test);

                        // With one header row there is nothing above to climb, so the name stays
                        // the bottom cell text.
                        if (hcount > 1)
                        {
                            // идем вверх
                            int r = lastHeaderRow;
                            int Rrow = 0;
                            int Rcolumn = 0;

                            JsonableElement jone = jx;
                            // Each call is passed the row of the parent found in the round before,
                            // and the loop ends when it returns false. For example, a parent
                            // "Sales" above a leaf "Q1" gives the name "Sales" + H_DELIMETER +
                            // "Q1".
                            while (GetNextParentHeader(on, lastHeaderRow, firstHeaderRow, columnIndex, row6, out r,
                                   out test, out Rrow, out Rcolumn))
                            {
                                LogMessage("-->" + test);

                                lastHeaderRow = r;

                                // A blank parent still adds a level, so the name gains an empty
                                // segment before the delimiter.
                                if (test == null)
                                    test = String.Empty;
                                test = fixstring(test);

                                name = test.Trim() + H_DELIMETER + name;
                                nameFull = test + Environment.NewLine + nameFull;

                                // используем header path

                                JsonableCollection jH = (JsonableCollection)jone.AddCollection("H_PATH");

                                // jone moves to the new child, so the next parent nests inside
                                // this one and the deepest H_PATH element is the topmost header
                                // reached.
                                jone = (JsonableElement)jH.AddRow("H_PATH");

                                jone.AddProperty("Rows", System.Data.DbType.Int32, typeof(Int32), Rrow);
                                jone.AddProperty("Columns", System.Data.DbType.Int32, typeof(Int32), Rcolumn);
                                jone.AddProperty("Name", System.Data.DbType.String, typeof(String), test);
                            }
                        }

                        // Skipping Columns - 1 makes the loop's c++ land after the merged block: c
                        // 4 with Columns 3 becomes 6, then 7.
                        if (Columns > 1)
                        {
                            // column+1 колонка существует и она должна отобразиться в результирующем табличном файле!
                            c = c + Columns - 1;

                            // Only data columns get their widths corrected. With firstColumnIndex
                            // 1 and firstColumnWithData 3 the threshold is 3, so columns 1 and 2
                            // keep their original spans.
                            if (!(on < firstColumnIndex + firstColumnWithData - 1))
                            {
                                // корректируем общее количество фактических колонок 
                                jx.PropertiesDictionary["Columns"].Value =
                                        (Int32)jx.PropertiesDictionary["Columns"].Value - (Columns - 1);

                                // рейверсим для root -> child
                                var jone = jx;
                                // Every level drops by the same amount, for example a leaf of 3
                                // becomes 1 and a parent spanning 5 becomes 3; only the first
                                // H_PATH item is followed, which is the single child the parent
                                // search added.
                                while (jone.CollectionsDictionary.ContainsKey("H_PATH") &&
                                       jone.CollectionsDictionary["H_PATH"].Items.Count() > 0)
                                {
                                    jone = (JsonableElement)jone.CollectionsDictionary["H_PATH"]
                                                                .Items.First();

                                    // корректируем размер вертикальных заголовков
                                    jone.PropertiesDictionary["Columns"].Value =
                                            (Int32)jone.PropertiesDictionary["Columns"].Value -
                                            (Columns - 1);
                                }
                            }
                        }

                        if (append)
                        {
                            LORRANIA_REPORT_TABLE_HEADER r = h_.NewRow();

                            r.Sequence = seq;
                            r.IsActive = enumBoolean.Yes;
                            r.Name = name;
                            if (!String.IsNullOrWhiteSpace(add))
                                nameFull = add + Environment.NewLine + nameFull;
                            r.Note = nameFull;
                            // DBCode joins the table's DBCode, "_H" and the sequence, so table
                            // code T1 with seq 4 gives T1_H4.
                            r.DBCode =
                                    ((LORRANIA_REPORT_TABLE)this.row).DBCode + "_H" +
                                    seq.ToString();
                            seq++;

                            // ExcelIndex is the first column of a merged block, because index was
                            // captured before c was advanced.
                            r.ExcelIndex = index;
                            r.DataType = eMask;
                            r.ExcelMask = sMask;

                            // The stored JSON already carries the corrected Columns values.
                            r.JSystemSettings = jx.GetJSON();

                            // The same leading-column test as the span correction decides between
                            // HeaderComment and Normal here.
                            if (!(on < firstColumnIndex + firstColumnWithData - 1))
                                r.HeaderType = enumIXRIFEN_COLUMN_TYPE.Normal;
                            else
                                r.HeaderType = enumIXRIFEN_COLUMN_TYPE.HeaderComment;

                            // Each header is saved as soon as it is built, and the catch below
                            // does not undo headers saved before a later column throws.
                            r.Save();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is registered with the row's manager when there is one; the user
                // sees only a generic message and the method returns false.
                if (row != null && row.Manager != null)
                {
                    row.Manager.RegisterException(ex);
                }

                MessageBox.Show(Resource.COMMON_ERROR, String.Empty, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
