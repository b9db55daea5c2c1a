/*
 * Wraps late-bound (dynamic) calls into Excel: getting the application, a workbook and a
 * worksheet, then reading and writing cell values, formats and formulas, selecting cells and
 * reading the active cell's position. Most accessors catch exceptions and return null, an empty
 * string or false instead of throwing, so callers must check results. The value, format and
 * formula methods take X as column and Y as row and pass them to Cells[Y, X]; SelectCell,
 * SelectCells and GetActiveCellXY work row-first. The column-letter and address helpers are pure
 * string arithmetic and need no Excel instance.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace IXRIFEN.Excel.Helper
{
    public class ExcelInteropHelper : IMEIExcelInteropHelper
    {
        /// <summary>
        /// Read back through LastError; it is public, so callers may also set or read it directly.
        /// </summary>
        public string LastExeption = string.Empty;

        /// <summary>
        /// The index goes straight to the Sheets collection, which Excel numbers from 1; any
        /// failure yields null.
        /// </summary>
        public object GetWorkSheet(int sheet, dynamic workbook)
        {
            try
            {
                var Sheets = workbook.Sheets;
                return Sheets[sheet];
            }
            catch
            {
                return null;
            }
        }

        public object GetWorkBook(string path, object ExcelApplication, bool visible, bool DisplayAlerts)
        {
            dynamic excel_app = ExcelApplication;
            dynamic wb = null;
            // Without a supplied application, one is obtained through GetExcelApplication with
            // create_new set to true.
            if (ExcelApplication == null)
                excel_app = GetExcelApplication(true, visible, DisplayAlerts);

            if (excel_app == null)
                return null;
            try
            {
                // A blank or whitespace path means take the currently active workbook instead of
                // opening a file.
                if (!string.IsNullOrWhiteSpace(path))
                    wb = excel_app.Workbooks.Open(path);
                else
                    wb = excel_app.ActiveWorkbook;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }

            // Fallback when opening failed or nothing was active; failures are only written to
            // debug output, so the result may still be null.
            if (wb == null)
            {
                try
                {
                    wb = excel_app.Workbooks[0];
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            }

            return wb;
        }
        public object GetExcelApplication(bool create_new, bool visible, bool DisplayAlerts)
        {
            // The visible and DisplayAlerts arguments are not used here; only create_new reaches
            // ExcelStaticGetter.
            object excel = ExcelStaticGetter.GetActiveExcel(create_new);
            return excel;
        }

        public object GetCellFormat(dynamic work_sheet, int X, int Y)
        {
            try
            {
                // Cells takes row first, so X=3, Y=2 reads cell C2.
                return work_sheet.Cells[Y, X].NumberFormat;
            }
            catch
            {
                return null;
            }
        }
        public object GetCellValueObject(dynamic work_sheet, int X, int Y)
        {
            try
            {
                return work_sheet.Cells[Y, X].Value;
            }
            catch
            {
                return null;
            }
        }
        public string GetCellValueString(dynamic work_sheet, int X, int Y)
        {
            try
            {
                // An empty cell and a failed read both give an empty string, so callers cannot
                // tell them apart.
                object val = work_sheet.Cells[Y, X].Value;

                if (val != null)
                    return val.ToString();
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        public bool SetCellValueObject(dynamic work_sheet, int X, int Y, object Value2Set)
        {
            bool res = true;

            try
            {
                work_sheet.Cells[Y, X].Value = Value2Set;
            }
            catch
            {
                res = false;
            }

            return res;
        }
        public bool SetCellValueString(dynamic work_sheet, int X, int Y, string Value2Set)
        {
            bool res = true;

            try
            {
                work_sheet.Cells[Y, X].Value = Value2Set;
            }
            catch
            {
                res = false;
            }

            return res;
        }
        public bool SetCellValueDecimal(dynamic work_sheet, int X, int Y, decimal Value2Set)
        {
            bool res = true;

            try
            {
                work_sheet.Cells[Y, X].Value = Value2Set;
            }
            catch
            {
                res = false;
            }

            return res;
        }
        public string GetCellFormula(dynamic work_sheet, int X, int Y)
        {
            string res = null;
            try
            {
                // The direct cast handles a plain string formula; if it throws, the catch re-reads
                // Formula and uses ToString, and that re-read is not guarded.
                res = (string)work_sheet.Cells[Y, X].Formula;
            }
            catch
            {
                object formula = work_sheet.Cells[Y, X].Formula;
                if (formula != null)
                    res = formula.ToString();
            }

            // When no formula was obtained and the cell lies in a merged area of more than one
            // cell, the area's first cell is read instead.
            if (res == null)
            {
                if (work_sheet.Cells[Y, X].MergeArea.Count > 1)
                {
                    try
                    {
                        res = (string)work_sheet.Cells[Y, X].MergeArea[1].Formula;
                    }
                    catch
                    {
                        object formula = work_sheet.Cells[Y, X].MergeArea[1].Formula;
                        if (formula != null)
                            res = formula.ToString();
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Letters are base 26 with no zero digit: "AB" gives 2*1 + 1*26 = 28. Only uppercase A to
        /// Z map to 1 to 26; an empty string returns 0.
        /// </summary>
        public int GetExcellIndexByName(string CellColumnName)
        {
            int sum = 0;
            int mul = 1;
            for (int i = CellColumnName.Length - 1; i >= 0; i--)
            {
                sum += (CellColumnName[i] - 'A' + 1) * mul;
                mul *= 26;
            }
            return sum;
        }
        /// <summary>
        /// An absolute address such as "$AB$12" splits into "", "AB", "12", so the second part is
        /// the column.
        /// </summary>
        public string CellAddress2ColumnName(string last_address)
        {
            if (last_address.Contains('$'))
            {
                var splt = last_address.Split('$');
                return splt[1];
            }

            // Without '$', digits and colons are stripped, so "A1:C5" becomes "AC".
            var res = last_address.Replace("0", "");
            res = res.Replace("1", "");
            res = res.Replace("2", "");
            res = res.Replace("3", "");
            res = res.Replace("4", "");
            res = res.Replace("5", "");
            res = res.Replace("6", "");
            res = res.Replace("7", "");
            res = res.Replace("8", "");
            res = res.Replace("9", "");
            res = res.Replace(":", "");
            return res;
        }
        public int CellAddress2RowIndex(string last_address)
        {
            var res = string.Empty;
            // All digits are joined, so "B12" gives 12 but "A1:C5" gives 15; no digits or an
            // overflow leave TryParse at 0.
            foreach (char c in last_address)
            {
                if (char.IsDigit(c))
                {
                    res += c.ToString();
                }
            }

            int x_res = 0;
            int.TryParse(res, out x_res);

            return x_res;
        }
        public void CloseExcel(dynamic excelApp)
        {
            try
            {
                excelApp.Quit();
                // Only the local parameter is cleared; the caller's reference is untouched, and
                // errors from Quit are ignored.
                excelApp = null;
            }
            catch
            {
            }
        }
        public string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = String.Empty;
            int modulo;
            while (dividend > 0)
            {
                // Inverse of GetExcellIndexByName: 28 gives modulo 1 ('B'), then (28-1)/26 = 1
                // gives modulo 0 ('A'), so "AB". Zero or negative input returns an empty string.
                modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (int)((dividend - modulo) / 26);
            }
            return columnName;
        }
        public void SelectCell(dynamic work_sheet, int row, int column)
        {
            // Zero is raised to 1 because Excel cells are numbered from 1; negative values pass
            // through unchanged.
            if (row == 0)
                row = 1;
            if (column == 0)
                column = 1;

            work_sheet.Cells[row, column].Select();
        }
        public void SelectCells(dynamic work_sheet, List<KeyValuePair<int, int>> valuesXY)
        {
            foreach (var xy in valuesXY)
            {
                // Key is the row and Value the column; each Select replaces the previous
                // selection, so only the last cell stays selected.
                work_sheet.Cells[xy.Key, xy.Value].Select();
            }
        }
        public KeyValuePair<int, int> GetActiveCellXY(dynamic excelApp)
        {
            KeyValuePair<int, int> res = new KeyValuePair<int, int>();
            var activeCell = excelApp.ActiveCell;

            // The pair is (row, column), with (0, 0) when there is no active cell.
            if (activeCell != null)
            {
                var row = (int)activeCell.Row;
                var col = (int)activeCell.Column;
                res = new KeyValuePair<int, int>(row, col);
            }
            else
                res = new KeyValuePair<int, int>(0, 0);

            return res;
        }
        public string LastError()
        {
            return LastExeption;
        }
    }
}
