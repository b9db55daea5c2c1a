/*
 * Static helpers for reading and writing single cells of an Excel interop worksheet and for
 * converting between column letters, column numbers and A1-style addresses. Every cell accessor
 * takes the column X before the row Y but indexes Cells[Y, X], because the interop Cells indexer
 * is row first. Failures are mostly swallowed and reported as null or false.
 */
using System;
using System.Linq;
namespace TelleMex
{
    public static class ExcelInteropHelper
    {

        #region Metody dostepu do danych komórek arkusza

        //////////////////////////////////////////////////
        // pobranie odwołania do komórki
        // Worksheet - wskaźnik na aktywy arkusz
        // X - kolumna ( w XLS A=1 )
        // Y - wiersz ( wiersze od 1 do... )
        public static object? GetCellFormat(Microsoft.Office.Interop.Excel.Worksheet work_sheet, int X, int Y)
        {
            try
            {
                // NumberFormat is the format code string of the cell; an interop exception yields
                // null instead of propagating.
                return work_sheet.Cells[Y, X].NumberFormat;
            }
            catch
            {
                return null;
            }
        }

        //////////////////////////////////////////////////
        // pobranie odwołania do komórki wartosc nie formatowana patrz exele
        // Worksheet - wskaźnik na aktywy arkusz
        // X - kolumna ( w XLS A=1 )
        // Y - wiersz ( wiersze od 1 do... )
        public static object? GetCellValueObject(Microsoft.Office.Interop.Excel.Worksheet work_sheet, int X, int Y)
        {
            try
            {
                // Value returns the raw typed content (number, date, string or null for an empty
                // cell), not the displayed text.
                return work_sheet.Cells[Y, X].Value;
            }
            catch
            {
                return null;
            }
        }

        //////////////////////////////////////////////////
        // ustawienie wartosci dowolnego typu
        // Worksheet - wskaźnik na aktywy arkusz
        // X - kolumna ( w XLS A=1 )
        // Y - wiersz ( wiersze od 1 do... )
        public static bool SetCellValueObject(Microsoft.Office.Interop.Excel.Worksheet work_sheet, int X, int Y, object Value2Set)
        {
            bool ok = true;
            try
            {
                // A plain write is tried first; the merge-area retry below runs only if it throws.
                work_sheet.Cells[Y, X].Value = Value2Set;
            }
            catch
            {
                ok = false;
            }
            if (!ok)
            {
                // When the cell belongs to a merged block of more than one cell, MergeArea[1,
                // Missing] is its top-left cell, the one that holds the block's value. The write
                // is retried there.
                if (work_sheet.Cells[Y, X].MergeArea.Count > 1)
                {
                    try
                    {
                         work_sheet.Cells[Y, X].MergeArea[1, System.Type.Missing].Value = Value2Set;
                         ok = true;
                    }
                    catch
                    {
                    }
                }
            }
            // Returns true if either the direct write or the merged-area retry succeeded.
            return ok;
        }

        //////////////////////////////////////////////////
        // ustawienie wartosci string
        // Worksheet - wskaźnik na aktywy arkusz
        // X - kolumna ( w XLS A=1 )
        // Y - wiersz ( wiersze od 1 do... )
        public static bool SetCellValueString(Microsoft.Office.Interop.Excel.Worksheet work_sheet, int X, int Y, string Value2Set)
        {
            bool ok = true;
            try
            {
                // Any exception from the interop write is turned into a false result.
                work_sheet.Cells[Y, X].Value = Value2Set;
            }
            catch
            {
                ok = false;
            }

            return ok;
        }

        //////////////////////////////////////////////////
        // ustawienie wartosci decimal
        // Worksheet - wskaźnik na aktywy arkusz
        // X - kolumna ( w XLS A=1 )
        // Y - wiersz ( wiersze od 1 do... )
        public static bool SetCellValueDecimal(Microsoft.Office.Interop.Excel.Worksheet work_sheet, int X, int Y, decimal Value2Set)
        {
            bool ok = true;
            try
            {
                work_sheet.Cells[Y, X].Value = Value2Set;
            }
            catch
            {
                ok = false;
            }

            return ok;
        }

        //////////////////////////////////////////////////
        // GetCellFormula
        // pobranie formuły komórki
        public static string? GetCellFormula(Microsoft.Office.Interop.Excel.Worksheet work_sheet, int X, int Y)
        {
            string? ret = null;
            object? tt= null;
            try
            {
                // HasFormula is read as object and tested against null before casting to bool.
                tt = (work_sheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).HasFormula;
                if (tt!=null && (bool)tt)
                {
                    ret = (string)(work_sheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).FormulaLocal;
                    // Strips every "$" so absolute references come back plain, e.g. "=$A$1+B2"
                    // becomes "=A1+B2".
                    return ret.Replace("$", "");
                }
                // A cell without a formula goes on to the merged-area fallback below only when
                // the top-left cell of its area holds one.
                else if (!(bool)work_sheet.Cells[Y, X].MergeArea[1, System.Type.Missing].HasFormula)
                    return null;
            }
            catch
            {
                // When reading HasFormula throws, FormulaLocal is read directly. For a cell
                // without a formula this is its constant content as text.
                tt = (work_sheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).FormulaLocal;
                if (tt != null)
                    ret = tt.ToString().Replace("$", "");
                else
                    ret = null;
               
                
            }
            // ret is still null only if the catch branch found no FormulaLocal. In that case a
            // multi-cell merged block falls back to its top-left cell.
            if (ret==null)
            {
                if (work_sheet.Cells[Y, X].MergeArea.Count > 1)
                {
                    try
                    {
                        ret=work_sheet.Cells[Y, X].MergeArea[1, System.Type.Missing].FormulaLocal;
                    }
                    catch
                    {
                        // The catch repeats the same read but converts through ToString, so a
                        // non-string FormulaLocal is still returned as text.
                        object tt2 = work_sheet.Cells[Y, X].MergeArea[1, System.Type.Missing].FormulaLocal;
                        if (tt2 != null)
                            ret = tt2.ToString();
                        else
                            ret = null;
                    }
                }
            }
               
            // The null-conditional keeps a null result null while removing "$" from any text
            // picked up on the merged-area path.
            return ret?.Replace("$", "");

        }



        //////////////////////////////////////////////////
        // GetCellColor
        // pobranie koloru komórki
        public static object GetCellColor(Microsoft.Office.Interop.Excel.Worksheet work_sheet, int X, int Y)
        {
            object ret = null;
            try
            {
                // Interior.Color is the fill colour value reported by Excel. It is returned boxed
                // as object.
                ret = (work_sheet.Cells[Y, X] as Microsoft.Office.Interop.Excel.Range).Interior.Color;
            }
            catch
            {
                // ret is still null here, so a failed read returns null.
                return ret;
            }

            return ret;
        }
        #endregion
        #region Metody pomocnicze


        /// <summary>
        /// Converts letters to a 1-based column number as base 26 without a zero digit, assuming
        /// uppercase A–Z. Example "AB": 'B' gives (66-65+1)*1 = 2, then 'A' gives 1*26 = 26, total
        /// 28.
        /// </summary>
        public static int GetExcellIndexByName(string CellColumnName) //A- 65
                                                                     // AA - 27                                                          
        {
            // Base 26 - convert from CellColumnName
            int _ret = 0;
            int _mutliply = 1;
            for (int i = CellColumnName.Length - 1; i >= 0; i--)
            {
                // Subtracting 65 ('A') and adding 1 maps A..Z to 1..26.
                _ret += ((int)(CellColumnName[i] - (char)65) + 1) * _mutliply;
                _mutliply *= 26;
            }
            return _ret;
        }
        // XXXYYYY => XXX
        public static string CellAddress2ColumnName(string last_address)
        {
            // An absolute address such as "$AB$12" splits into "", "AB", "12", so element 1 is the
            // column letters.
            if (last_address.Contains('$'))
            {
                string[] pole = last_address.Split('$');
                return pole[1];
            }
            else
            {
                // Without "$", the letters remain after every digit and colon is removed, e.g.
                // "AB12" becomes "AB".
                string _ret = last_address.Replace("0", "");
                _ret = _ret.Replace("1", "");
                _ret = _ret.Replace("2", "");
                _ret = _ret.Replace("3", "");
                _ret = _ret.Replace("4", "");
                _ret = _ret.Replace("5", "");
                _ret = _ret.Replace("6", "");
                _ret = _ret.Replace("7", "");
                _ret = _ret.Replace("8", "");
                _ret = _ret.Replace("9", "");
                _ret = _ret.Replace(":", "");
                return _ret;
            }
        }

        // XXXYYYY => YYYY
        public static int CellAddress2RowIndex(string last_address)
        {
            string ret = String.Empty;
            int lineno;
            string input = last_address;
            // Concatenates every digit in the address in order, e.g. "$AB$12" gives "12".
            foreach (char c in input)
            {
                if (Char.IsDigit(c))
                {
                    ret += c.ToString();
                }
            }
            lineno = 0;
            // If no digits were found, TryParse fails and the method returns 0.
            Int32.TryParse(ret, out lineno);
            return lineno;
        }

        /// <summary>
        /// Inverse of GetExcellIndexByName. Zero or a negative number gives an empty string.
        /// </summary>
        public static string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = String.Empty;
            while (dividend > 0)
            {
                // Subtracting 1 first makes remainders 0..25 map to A..Z. Example 28: modulo 1
                // gives "B", dividend (28-1)/26 = 1; then modulo 0 gives "A", dividend 0, result
                // "AB".
                int modulo = (dividend - 1) % 26;
                //A- 65
                columnName = Convert.ToChar(0x41 + modulo).ToString() + columnName;
                // Removing modulo before dividing leaves the remaining higher-order digits for the
                // next pass.
                dividend = ((dividend - modulo) / 26);

            }
            return columnName;
        }

        #endregion

    }
}
