/*
 * Turns a block of worksheet header cells in the active Excel workbook into header records of the
 * current report table. Starting at the given cell, it walks each column up to the column named in
 * textBoxLastY and reads that column's header text. It climbs up to hcount header rows through
 * GetNextParentHeader to build a delimited full name, a newline-separated path and a nested H_PATH
 * JSON tree. It infers a data type and mask from the number format of a cell addRows4Mask rows
 * below the header. Each visible column, with a merged block counted once, yields one saved header
 * with a running sequence number, and the form's two action buttons stay disabled during the scan.
 */
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Windows.Forms;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace TelleMex
{
    public partial class TableReader : Form
    {
        private void ReadColumns(Microsoft.Office.Interop.Excel.Range startCell)
        {
            if (excelApp != null)
            {
                int hcount = 1;
                // TryParse writes 0 on failure, so text that is not a number falls into the reset
                // below, just like a value under 1.
                int.TryParse(this.textBoxHCount.Text, out hcount);

                // An invalid count only resets the box to 1 and re-enables the buttons; no columns
                // are read on this call, so the user has to run it again.
                if (hcount < 1)
                {
                    hcount = 1;
                    this.textBoxHCount.Text = hcount.ToString();
                    this.buttonDoRows.Enabled = true;
                    buttonExcelGraphs.Enabled = true;
                    return;
                }
                this.buttonDoRows.Enabled = false;
                buttonExcelGraphs.Enabled = false;
                int sequence = 1;
                int FirstColumnToSet = (int)numericUpDownFirstColumn.Value;

                int addRows4Mask = 1;
                // A parse failure yields 0 here, so the format is then sampled from the header row
                // itself rather than from a row below it.
                int.TryParse(textBoxAddRows4Mask.Text, out addRows4Mask);

                // row must be a LORRANIA_REPORT_TABLE; otherwise the as cast yields null and the
                // property access throws.
                LORRANIA_REPORT_TABLE_HEADERCollection hList = ((row as LORRANIA_REPORT_TABLE).LORRANIA_REPORT_TABLE_HEADERCollection);
                if (checkBoxDeleteHeaders.Checked)
                {
                    hList.RemoveAll();
                }
                else
                {
                    // When existing headers are kept, numbering continues after the highest
                    // Sequence, counting rows hidden by filters too; for example, sequences 1, 2
                    // and 7 make the next one 8.
                    foreach (LORRANIA_REPORT_TABLE_HEADER h in hList.UnfilteredRows)
                    {
                        if (h.Sequence >= sequence) sequence = h.Sequence + 1;
                    }
                }

                int firstCol = startCell.Column;
                int firstRow = startCell.Row;

                int lastColIndex = GetExcellIndexByName(textBoxLastY.Text);
                // Header rows sit above startCell: with firstRow 10 and hcount 3, lastRow is 8,
                // the topmost row the parent search may reach.
                int lastRow = firstRow - hcount + 1;
                int parentRow = firstRow - 1;

                int firstColWithData = firstCol;
                // On a parse failure this becomes 0, not firstCol, which moves the Normal/HeaderComment
                // threshold used below.
                int.TryParse(this.textBoxFirstHWithData.Text, out firstColWithData);

                for (int CurnCol = firstCol; CurnCol <= lastColIndex; CurnCol++)
                {
                    bool shouldAddHeader = false;
                    // Size of the merged area that holds this cell; for an unmerged cell both
                    // counts are 1. hcolumns later decides how many columns the loop skips.
                    int hrows = (int)((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol]).MergeArea.Rows.Count;
                    int hcolumns = (int)((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol]).MergeArea.Columns.Count;
                    int lastCol = CurnCol;
                    int columnIndex = CurnCol;
                    JsonableElement jPath = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "H_PATH");
                    jPath.AddProperty("Rows", System.Data.DbType.Int32, typeof(Int32), hrows);
                    jPath.AddProperty("Columns", System.Data.DbType.Int32, typeof(Int32), hcolumns);
                    // The format comes from a data cell below the header, not from the header cell
                    // itself.
                    object xc = ExcelInteropHelper.GetCellFormat((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet), CurnCol, firstRow + addRows4Mask);

                    // Decimal with an empty mask stays the result when no format is returned.
                    enumIXRIFEN_RDATATYPE rowDataType = enumIXRIFEN_RDATATYPE.Decimal;
                    string format = string.Empty;

                    if (xc != null)
                    {
                        format = xc.ToString();

                        // The order of tests matters: dd.mm.yyyy contains both dd and mm and is
                        // classed as Date because that test runs first, and 0.00% is Percent
                        // before the '0' test is reached.
                        if (format.Contains('%'))
                        {
                            rowDataType = enumIXRIFEN_RDATATYPE.Percent;
                            LogMessage("format: Percent");
                        }
                        else if (format.Contains("[$-F800]") || format.Contains("[$-809]") || format.Contains("ДД") || format.Contains("dd"))
                        {
                            rowDataType = enumIXRIFEN_RDATATYPE.Date;
                            LogMessage("format: Date");
                        }
                        else if (format.Contains("[$-F400]") || format.Contains("[$-409]") || format.Contains("мм") || format.Contains("mm"))
                        {
                            rowDataType = enumIXRIFEN_RDATATYPE.Time;
                            LogMessage("format: Time");
                        }
                        else if (format.Contains('0'))
                        {
                            rowDataType = enumIXRIFEN_RDATATYPE.Decimal;
                            LogMessage("format: Decimal");
                        }
                        else if (format == "General" || format == "Основной")
                        {
                            // General, or its localized name, carries no mask, so format is
                            // cleared and the column is treated as text.
                            rowDataType = enumIXRIFEN_RDATATYPE.String;
                            format = string.Empty;
                            LogMessage("format: GENERAL");
                        }
                        else
                        {
                            rowDataType = enumIXRIFEN_RDATATYPE.String;
                            LogMessage("format: STRING");
                        }
                    }

                    // Hidden columns get no header and are stepped over one at a time, without the
                    // merged-block skip below.
                    if (!(excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol].EntireColumn.Hidden)
                    {
                        string name = null;
                        try
                        {
                            if (((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol] as Range).Value != null)
                            {
                                name = ((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol] as Range).Value.ToString();
                            }
                        }
                        catch
                        {
                            // If the first read throws, the value is read a second time; an
                            // exception from this second read propagates out of the method.
                            object o = ((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol] as Range).Value;
                            if (o != null)
                                name = o.ToString();
                        }
                        if (name == null)
                        {
                            // An empty cell inside a vertical merge takes its text from the first
                            // row of the merge area. parentRow becomes firstRow minus the merge
                            // height, so firstRow 6 with 2 merged rows gives 4.
                            if ((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol].MergeArea.Rows.Count > 1)
                            {
                                int mergedRows = (int)(excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol].MergeArea.Rows.Count;
                                if (((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol].MergeArea as Range)[1, Type.Missing].Value != null)
                                {
                                    name = ((excelApp.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet).Cells[firstRow, CurnCol].MergeArea as Range)[1, Type.Missing].Value.ToString();
                                }
                                LogMessage(name);
                                shouldAddHeader = true;

                                parentRow = firstRow - mergedRows;
                                lastCol = CurnCol;
                            }
                            else
                            {
                                // An empty unmerged cell still produces a header, with a null name
                                // passed on.
                                LogMessage("NULL");
                                parentRow = firstRow - 1;
                                lastCol = CurnCol;
                                shouldAddHeader = true;
                            }
                        }
                        else
                        {
                            parentRow = firstRow - 1;
                            lastCol = CurnCol;
                            shouldAddHeader = true;
                            LogMessage(name);
                        }

                        // headerName and hPath start from the same leaf text and grow by
                        // prepending parents below; the JSON Name property keeps the text before
                        // fixstring.
                        string headerName = fixstring(name);
                        string hPath = fixstring(name);
                        jPath.AddProperty("Name", System.Data.DbType.String, typeof(string), name);
                        if (hcount > 1)
                        {
                            int locateLastRow = parentRow;
                            int colw = 0;
                            int colh = 0;
                            JsonableElement jChild = jPath;

                            // Each hit returns the row where the parent was found, and that row
                            // becomes the start of the next search, so the walk climbs toward
                            // lastRow. Parents are prepended: with Sales above Q1, the name
                            // becomes Sales, H_DELIMETER, Q1 and the note becomes Sales, a
                            // newline, Q1.
                            while (GetNextParentHeader(lastCol, parentRow, lastRow, firstCol, lastColIndex, out locateLastRow, out name, out colw, out colh))
                            {
                                LogMessage("-->" + name);

                                parentRow = locateLastRow;

                                if (name == null) name = string.Empty;

                                name = fixstring(name);

                                headerName = name.Trim() + H_DELIMETER + headerName;

                                hPath = name + Environment.NewLine + hPath;

                                // Each parent is nested one level deeper under the previous
                                // element, so the root describes the leaf column and the innermost
                                // element describes the topmost header.
                                JsonableCollection jColl = (JsonableCollection)jChild.AddCollection("H_PATH");
                                jChild = (JsonableElement)jColl.AddRow("H_PATH");

                                jChild.AddProperty("Rows", System.Data.DbType.Int32, typeof(Int32), colw);
                                jChild.AddProperty("Columns", System.Data.DbType.Int32, typeof(Int32), colh);
                                jChild.AddProperty("Name", System.Data.DbType.String, typeof(String), name);
                            }
                        }

                        if (hcolumns > 1)
                        {
                            // Skips the rest of the merged block: at column 4 with hcolumns 3,
                            // CurnCol becomes 6 and the loop continues at 7, while lastCol and
                            // columnIndex stay 4.
                            CurnCol = CurnCol + hcolumns - 1;
                            if (lastCol >= firstColWithData + FirstColumnToSet - 1)
                            {
                                // For Normal columns, the width is reduced by hcolumns - 1 at
                                // every level of the first-child chain, so the root's Columns
                                // drops from 3 to 1; HeaderComment columns keep their merged
                                // width.
                                jPath.PropertiesDictionary["Columns"].Value =
                                  ((int)jPath.PropertiesDictionary["Columns"].Value - (hcolumns - 1));

                                JsonableElement jP = jPath;
                                while (jP.CollectionsDictionary.ContainsKey("H_PATH") && jP.CollectionsDictionary["H_PATH"].Items.Count() > 0)
                                {
                                    jP = (JsonableElement)jP.CollectionsDictionary["H_PATH"].Items.First();

                                    jP.PropertiesDictionary["Columns"].Value =
                                      ((int)jP.PropertiesDictionary["Columns"].Value - (hcolumns - 1));
                                }
                            }
                        }
                        #region Set Header
                        // Every branch above sets shouldAddHeader, so each visible column start
                        // produces one header.
                        if (shouldAddHeader)
                        {
                            LORRANIA_REPORT_TABLE_HEADER th = hList.NewRow();

                            th.Sequence = sequence;
                            th.IsActive = enumBoolean.Yes;
                            th.Name = headerName;
                            th.Note = hPath;
                            // DBCode and Sequence share the counter, so sequence 5 gives the table
                            // code followed by _H5; the counter advances only when a header is
                            // created.
                            th.DBCode = (row as LORRANIA_REPORT_TABLE).DBCode + "_H" + sequence.ToString();
                            sequence++;
                            th.ExcelIndex = columnIndex;
                            th.DataType = rowDataType;
                            th.ExcelMask = format;
                            th.JSystemSettings = jPath.GetJSON();

                            // Columns before firstColWithData + FirstColumnToSet - 1 are
                            // HeaderComment. For example, with 3 and 2 the threshold is 4, so columns
                            // 1 to 3 are HeaderComment and 4 onward are Normal.
                            if (lastCol < firstColWithData + FirstColumnToSet - 1)
                                th.HeaderType = enumIXRIFEN_COLUMN_TYPE.HeaderComment;
                            else
                                th.HeaderType = enumIXRIFEN_COLUMN_TYPE.Normal;

                            // Save is called for each header inside the loop rather than once
                            // after it.
                            th.Save();
                        }
                        #endregion
                    }
                }
                // Reached only after the loop completes; together with the early return above,
                // these are the points where the buttons are re-enabled.
                this.buttonDoRows.Enabled = true;
                this.buttonExcelGraphs.Enabled = true;
            }
        }
    }
}
