/*
 * Reads values from an Excel workbook into a report's JSON data and writes the updated JSON back
 * to the report. LoadReport opens the workbook through GetActialWB and parses the report's stored
 * JSON. For each report piece it finds the matching JSON entry by code and picks the worksheet
 * from the piece's 1-based sheet number. It then walks each table's headers and rows to locate
 * cells. Each located cell is read by GetCellValue1Based, which resolves merged cells and
 * formulas, then converted by GetValFromExcel2Property according to the column's data type and
 * assigned into the JSON property in place. Two public flags shape the run: one turns a lone minus
 * sign into null, the other keeps the edited JSON tree in a public field after loading.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using static BELLERIA.Common.ExecutionResult;
using BELLERIA.JSON;
using IXRIFEN.Resources.IXRIFEN.Strings;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IRow = NPOI.SS.UserModel.IRow;


namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// The flags below are read during LoadReport, so set them before calling it.
    /// </summary>
    public class ExcelDirectImport : IXRIFENInformerBase
    {

        /// <summary>
        /// When true, a cell whose whole value is "-" clears the target property instead of being
        /// stored as text.
        /// </summary>
        public bool IsMinusAsNULL = false;

        /// <summary>
        /// When true, LoadReport leaves the edited JSON tree in BaseReportJSONData after a
        /// successful import; otherwise that field is not touched.
        /// </summary>
        public bool IsReturnRepotJSON = false;
        public JsonableElement BaseReportJSONData = null;

        /// <summary>
        /// Returns true once the workbook has been read and the JSON written back to data. It
        /// returns false without changes on a null report, a blank path, or a missing reference or
        /// data row. The save flag decides whether data is persisted or only updated in memory.
        /// </summary>
        public bool LoadReport(BELLERIA.BLL.Objects.RALDEVIK.Document report, string path, bool save)
        {
            bool result = false;
            if (report == null) return result;
            if (string.IsNullOrWhiteSpace(path)) return result;
            // Only the first info entry is used; its reference supplies the piece, table, header
            // and row layout that maps JSON fields to cells.
            BELLERIA.BLL.Objects.PRIVONEX.Document statReport = (BELLERIA.BLL.Objects.PRIVONEX.Document)report.RALDEVIK_INFOCollection[0].PrivoNexRef;
            if (statReport == null) return result;

            // Likewise only the first data entry is read and later overwritten.
            RALDEVIK_DATA data = report.RALDEVIK_DATACollection[0];
            if (data == null)
            {
                MessageBox.Show(Resource.ERROR_NO_DATA_RALDEVIK_DATA);
                return result;
            }

            Stream stream = null;
            IWorkbook wb = GetActialWB(path, out stream);

            // The parsed tree is edited in place by every cell read below and serialized back at
            // the end, so jo and fild_data refer to the same object.
            IFDJsonable jo = JSONHelper.ParseJSON(data.ReportJSONData, "Code");
            JsonableElement fild_data = (JsonableElement)jo;
            BELLERIA.BLL.Objects.PRIVONEX.Document reportType = statReport;

            foreach (RALDEVIK_PIECE reportPiece in reportType.RALDEVIK_PIECECollection.UnfilteredRows)
            {

                JsonableElement reportPiece_source = null;
                // Linear search for the JSON piece whose Code equals the layout piece's code;
                // pieces with no JSON entry are skipped.
                foreach (JsonableElement item_p in fild_data.CollectionsDictionary["RALDEVIK_PIECE"].Items)
                {
                    if (item_p.PropertiesDictionary["Code"].Value.ToString() == reportPiece.Code)
                    {
                        reportPiece_source = item_p;
                        break;
                    }
                }
                if (reportPiece_source == null) continue;
                // ExcelSheet is 1-based, so sheet 1 maps to index 0; a value of 0 or less gives a
                // negative index and the piece is skipped.
                int sheetIndex = reportPiece.ExcelSheet - 1;
                if (sheetIndex < 0) continue;

                ISheet currentSheet = null;
                // An index past the last sheet makes GetSheetAt throw; the catch turns that into
                // skipping the piece rather than failing the whole import.
                try
                {
                    currentSheet = wb.GetSheetAt(sheetIndex);
                }
                catch
                {
                    continue;
                }
                if (currentSheet == null)
                {
                    continue;
                }
                // Lets process each table here

                foreach (LORRANIA_REPORT_TABLE tb in reportPiece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                {
                    JsonableElement tb_data = null;
                    // Tables are matched against the layout's DBCode, not its Code, unlike pieces
                    // above.
                    foreach (JsonableElement tbj in reportPiece_source.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                    {

                        if (tbj.PropertiesDictionary["Code"].Value.ToString() == tb.DBCode)
                        {
                            tb_data = tbj;
                            break;
                        }
                    }
                    if (tb_data == null) continue;
                    bool isAppendRow = false;

                    // Only the first layout row's type is checked. Any type other than Single
                    // switches the table to append mode, and the JSON flag IsAppendRow is
                    // consulted only when that row is Single.
                    if (tb.LORRANIA_REPORT_TABLE_ROWCollection[0].RowType != enumIXRIFEN_ROWTYPE.Single) isAppendRow = true;
                    if (!isAppendRow)
                    {

                        if (tb_data.PropertiesDictionary.ContainsKey("IsAppendRow"))
                        {
                            isAppendRow = (bool)tb_data.PropertiesDictionary["IsAppendRow"].Value;
                        }
                    }
                    if (isAppendRow)
                    {
                        //Case of process all header and append row for preset data and extra row
                        Dictionary<string, string> ignore_dic = new Dictionary<string, string>();
                        // Extra cells with preset data or data type 999 mark whole columns to skip
                        // in append mode; two such extras on the same header make Add throw.
                        foreach (IXRIFEN_RPORT_EXTRA_CELLS extra in tb.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows)
                        {
                            if ((int)extra.PresetDRAROLIOData != -1 || (int)extra.DataType == 999)
                            {
                                ignore_dic.Add(((LORRANIA_REPORT_TABLE_HEADER)extra.HeaderRef).DBCode, string.Empty);
                            }
                        }
                        // In append mode the JSON rows are read from consecutive sheet rows
                        // starting at the first layout row's position; with ExcelIndex 10 the
                        // third JSON row reads sheet row 12.
                        int index_append = 0;
                        LORRANIA_REPORT_TABLE_ROW row = tb.LORRANIA_REPORT_TABLE_ROWCollection[0];
                        foreach (JsonableElement row_data in tb_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                        {
                            foreach (LORRANIA_REPORT_TABLE_HEADER th in tb.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                            {
                                if (th.HeaderType != enumIXRIFEN_COLUMN_TYPE.Normal) continue;
                                if (ignore_dic.ContainsKey(th.DBCode)) continue;
                                int row_loc = row.ExcelIndex + index_append;
                                int col_loc = th.ExcelIndex;

                                // There is no try here, unlike the fixed-layout branch, so any
                                // exception from this read ends the whole import.
                                GetValFromExcel2Property(row_data.PropertiesDictionary[th.DBCode], currentSheet, row_loc, col_loc, th.DataType);

                            }
                            index_append++;
                        }
                    }
                    else
                    {


                        // The three tables are keyed by header DBCode followed by row DBCode, e.g.
                        // "AMT" and "R01" give "AMTR01". addExtras holds relocated cells,
                        // processExt holds cells to leave untouched, and datatype_ext holds
                        // per-cell type overrides; a duplicate key makes Add throw.
                        Hashtable addExtras = new Hashtable();
                        Hashtable processExt = new Hashtable();
                        Hashtable datatype_ext = new Hashtable();
                        foreach (IXRIFEN_RPORT_EXTRA_CELLS extra in tb.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows)
                        {
                            if (extra.NewColumnIndex > 0 || extra.NewRowIndex > 0)
                            {
                                addExtras.Add((((LORRANIA_REPORT_TABLE_HEADER)extra.HeaderRef).DBCode + ((LORRANIA_REPORT_TABLE_ROW)extra.RowRef).DBCode).ToString(), extra);
                            }
                            if ((int)extra.PresetDRAROLIOData != -1 || (int)extra.DataType == 999)
                            {
                                processExt.Add((((LORRANIA_REPORT_TABLE_HEADER)extra.HeaderRef).DBCode + ((LORRANIA_REPORT_TABLE_ROW)extra.RowRef).DBCode).ToString(), null);
                            }
                            if ((int)extra.DataType != 999)
                            {
                                datatype_ext.Add((((LORRANIA_REPORT_TABLE_HEADER)extra.HeaderRef).DBCode + ((LORRANIA_REPORT_TABLE_ROW)extra.RowRef).DBCode).ToString(), extra.DataType);
                            }
                        }
                        // Fixed-layout mode visits cells column by column: for each normal header,
                        // every layout row is paired with the JSON row whose Code equals the row's
                        // DBCode.
                        foreach (LORRANIA_REPORT_TABLE_HEADER th in tb.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                        {
                            if (th.HeaderType != enumIXRIFEN_COLUMN_TYPE.Normal) continue;
                            foreach (LORRANIA_REPORT_TABLE_ROW row in tb.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                            {
                                foreach (JsonableElement row_data in tb_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                                {
                                    if (row_data.Code == row.DBCode)
                                    {

                                        string key = th.DBCode + row.DBCode;

                                        int row_loc = row.ExcelIndex;
                                        int col_loc = th.ExcelIndex;
                                        BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE th_type = th.DataType;
                                        // A positive NewColumnIndex or NewRowIndex replaces that
                                        // coordinate alone, so an extra can move a cell along one
                                        // axis and keep the other from the layout.
                                        if (addExtras.ContainsKey(key))
                                        {
                                            IXRIFEN_RPORT_EXTRA_CELLS extra = (IXRIFEN_RPORT_EXTRA_CELLS)addExtras[key];
                                            if (extra.NewColumnIndex > 0)
                                            {
                                                col_loc = extra.NewColumnIndex;

                                            }
                                            if (extra.NewRowIndex > 0)
                                            {
                                                row_loc = extra.NewRowIndex;
                                            }
                                        }
                                        // The override applies only when it differs from the
                                        // header type and is not -1; otherwise the header's own
                                        // type is used.
                                        if (datatype_ext.ContainsKey(key))
                                        {
                                            if ((int)datatype_ext[key] != (int)th_type)
                                            {
                                                if ((int)datatype_ext[key] != -1)
                                                {
                                                    th_type = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE)(int)datatype_ext[key];
                                                }
                                            }
                                        }


                                        // Cells with preset data or type 999 keep their JSON
                                        // value. Each other cell is read inside a try, so one bad
                                        // cell only writes a debug message and the rest continue.
                                        if (!processExt.ContainsKey(key))
                                        {
                                            try
                                            {
                                                GetValFromExcel2Property(row_data.PropertiesDictionary[th.DBCode], currentSheet, row_loc, col_loc, th_type);
                                            }
                                            catch (Exception ex)
                                            {
                                                System.Diagnostics.Debug.WriteLine(ex.Message);
                                            }
                                        }


                                        // Stops at the first JSON row with a matching code, so
                                        // later rows with the same code are ignored.
                                        break;
                                    }
                                }
                            }

                        }

                    }
                }
            }
            // Serializes the edited tree back into data; this runs even if no piece matched, so
            // the JSON is rewritten in any case.
            data.ReportJSONData = jo.GetJSON();
            result = true;

            if (IsReturnRepotJSON)
            {
                BaseReportJSONData = (JsonableElement)jo;
            }

            if (save)
            {
                data.Save();
            }
            // Close errors are ignored because the result is already decided; the file itself was
            // closed when its bytes were copied.
            try
            {
                stream.Close();
                wb.Close();
            }
            catch
            {
            }
            wb = null;

            return result;
        }

        /// <summary>
        /// Reads one cell by 1-based position and assigns a converted value to the property; null
        /// cells and cells carrying the marker below clear the property first.
        /// </summary>
        private void GetValFromExcel2Property(IFDJsonableProperty iFDJsonableProperty, ISheet ws, int excelRow, int excelColumn, BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE datatype)
        {

            object cellValue = GetCellValue1Based(ws, excelRow, excelColumn);
            // A cell whose text contains this marker string is treated like an empty cell.
            if (cellValue == null || cellValue.ToString().Contains("-2146826281"))
            {
                iFDJsonableProperty.Value = null;
                return;
            }

            if (IsMinusAsNULL && cellValue != null && cellValue.ToString() == "-")
            {
                iFDJsonableProperty.Value = null;
                return;
            }
            // Integer and Decimal both store a decimal with no rounding, so 3.7 read into an
            // Integer column stays 3.7; text that does not parse as a number clears the property.
            // General leaves the property's existing value unchanged.
            switch (datatype)
            {
                case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.String:
                    iFDJsonableProperty.Value = cellValue;
                    break;
                case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.General:
                    break;
                case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.Integer:
                    decimal? cc = ObjectToDecimal(cellValue);
                    if (cc.HasValue) iFDJsonableProperty.Value = cc.Value; else iFDJsonableProperty.Value = null;
                    break;
                case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.Decimal:
                    decimal? dd = ObjectToDecimal(cellValue);
                    if (dd.HasValue) iFDJsonableProperty.Value = dd.Value; else iFDJsonableProperty.Value = null;
                    break;
                case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.Date:
                case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.DateTime:
                case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.Time:

                    if (cellValue != null)
                    {
                        // A non-DateTime value is parsed from its text. If parsing fails the
                        // property keeps whatever value it had, unlike the numeric cases, which
                        // set null. A numeric cell arrives here as a double and goes through the
                        // same text parse.
                        if (cellValue is DateTime)
                            iFDJsonableProperty.Value = cellValue;
                        else
                        {
                            DateTime dtTmp = DateTime.MinValue;
                            if (DateTime.TryParse(cellValue.ToString(), out dtTmp))
                            {
                                iFDJsonableProperty.Value = dtTmp;
                            }
                        }
                    }
                    else
                        iFDJsonableProperty.Value = null;

                    break;
                default:
                    iFDJsonableProperty.Value = cellValue;
                    break;
            }
        }

        /// <summary>
        /// Copies the whole file into a MemoryStream so the file handle is released before NPOI
        /// parses it. Returns the matching workbook type: HSSF for .xls, XSSF for .xlsx and .xlsm.
        /// The extension match ignores case; any other extension yields null for both workbook and
        /// stream.
        /// </summary>
        private dynamic GetActialWB(string path, out Stream templateStream)
        {
            string tmRpPath = Path.GetExtension(path);
            switch (tmRpPath.ToLower())
            {
                case ".xls":
                    templateStream = (Stream)new MemoryStream();
                    using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        fileStream.CopyTo(templateStream);
                        templateStream.Seek(0L, SeekOrigin.Begin);
                        fileStream.Close();
                    }
                    HSSFWorkbook hssfWb = new HSSFWorkbook(templateStream);
                    return (dynamic)hssfWb;
                case ".xlsx":
                case ".xlsm":
                    templateStream = (Stream)new MemoryStream();
                    using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        fileStream.CopyTo(templateStream);
                        templateStream.Seek(0L, SeekOrigin.Begin);
                        fileStream.Close();
                    }
                    XSSFWorkbook xssfWb = new XSSFWorkbook(templateStream);
                    return (dynamic)xssfWb;
                default:
                    templateStream = (Stream)null;
                    return (dynamic)null;
            }
        }

        /// <summary>
        /// Scans every merged region of the sheet and returns the top-left cell of the first one
        /// containing the given cell; for a region B2:D4, a cell at C3 yields B2, where the
        /// region's value is stored. A cell in no region is returned as is.
        /// </summary>
        private dynamic GetFirstCellOfMergedCell(dynamic cell)
        {
            var sheet = cell.Sheet;
            for (int i = 0; i < sheet.NumMergedRegions; i++)
            {
                dynamic r = sheet.GetMergedRegion(i);
                if (cell.RowIndex >= r.FirstRow && cell.RowIndex <= r.LastRow && cell.ColumnIndex >= r.FirstColumn && cell.ColumnIndex <= r.LastColumn)
                    return sheet.GetRow(r.FirstRow).GetCell(r.FirstColumn);
            }
            return cell;
        }

        /// <summary>
        /// Takes Excel-style 1-based coordinates, so row 1 column 1 is A1, and returns a double, a
        /// string, a bool or null. Missing rows and cells return null.
        /// </summary>
        private object GetCellValue1Based(ISheet sheet, int row_index, int column_index)
        {
            row_index = row_index - 1;
            column_index = column_index - 1;
            IRow row = sheet.GetRow(row_index);
            if (row != null)
            {

                dynamic cell = row.GetCell(column_index);
                //If Merged Cell return the first of merged cell

                if (cell != null)
                {

                    if (cell.IsMergedCell)
                    {

                        cell = GetFirstCellOfMergedCell(cell);
                    }

                    switch (cell.CellType)
                    {
                        case NPOI.SS.UserModel.CellType.Unknown:
                        case NPOI.SS.UserModel.CellType.Blank:
                        case NPOI.SS.UserModel.CellType.Error:
                            return (object)null;
                        case NPOI.SS.UserModel.CellType.Numeric:
                            // Infinite and NaN numbers become null so they never reach the JSON.
                            double v = (double)cell.NumericCellValue;
                            if (double.IsInfinity(v) || double.IsNegativeInfinity(v) || double.IsPositiveInfinity(v) || double.IsNaN(v))
                                return (object)null;
                            return (object)v;
                        case NPOI.SS.UserModel.CellType.String:
                            return (object)cell.StringCellValue;
                        case NPOI.SS.UserModel.CellType.Formula:

                            // For a formula the cached numeric result is tried first; reading it
                            // from a text result throws, which falls through to the text branch.
                            try
                            {
                                double dx = (double)cell.NumericCellValue;
                                if (double.IsInfinity(dx) || double.IsNegativeInfinity(dx) || double.IsPositiveInfinity(dx) || double.IsNaN(dx))
                                    return (object)null;
                                return (object)dx;

                            }
                            catch { }
                            try
                            {

                                string sx = (string)cell.StringCellValue;
                                // Text that parses as a number with the current culture is
                                // returned as a double, e.g. "12.5" under a culture using the dot;
                                // other text is returned unchanged.
                                double dx = GetNumber(sx);
                                if (double.IsInfinity(dx) || double.IsNegativeInfinity(dx) || double.IsPositiveInfinity(dx) || double.IsNaN(dx))
                                {
                                    return (object)cell.StringCellValue;
                                }
                                else
                                    return (object)dx;
                            }
                            catch
                            {

                                return (object)null;
                            }

                        case NPOI.SS.UserModel.CellType.Boolean:
                            return (object)cell.BooleanCellValue;

                    }
                }
            }
            return (object)null;
        }

        /// <summary>
        /// Returns NaN for null or unparsable input, so callers can test one value instead of
        /// catching an exception.
        /// </summary>
        private double GetNumber(object value)
        {
            if (value == null) return double.NaN;
            double d;
            if (Double.TryParse(value.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out d))
            {
                return d;
            }
            else
                return double.NaN;
        }


        /// <summary>
        /// Converts numeric types directly. Anything else is parsed from its text after turning
        /// commas into dots, using the invariant culture, so "1,5" gives 1.5. A value that does not
        /// parse, such as a bool, gives null.
        /// </summary>
        public static decimal? ObjectToDecimal(object value)
        {
            decimal? rVal = null;

            if (value is decimal)
            {
                rVal = (decimal)value;
                return rVal;
            }

            if (rVal == null)
            {
                if (value is double || value is float || value is int || value is Int64 || value is short || value is byte || (value is Int64))
                {
                    rVal = Convert.ToDecimal(value);
                }
                else
                {
                    decimal dd = default(decimal);
                    if (decimal.TryParse(value.ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dd))
                    {
                        rVal = dd;
                    }
                }
            }

            return rVal;
        }
    }
}
