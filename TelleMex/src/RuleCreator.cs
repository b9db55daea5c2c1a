/*
 * Converts the cell formulas of the open Excel workbook into rule records, rewriting each cell
 * reference as a code built from the report template's pieces, tables, rows and headers.
 * CreateRules drives the flow. It attaches to Excel, fixes the number separators and finds or
 * creates the rule document. For every header and row cell of every table on a linked sheet, it
 * reads the formula, normalises it with FixFormula and translates it with ParseFormula.
 * ParseFormula finds references with regular expressions and hands them to the address resolvers,
 * which scan a table's rows and headers by Excel index. SmartFormulaReplace splices the results
 * back in. ReportTemplate must be set before CreateRules runs, because CreateRules takes manager_
 * from it, and getOrCreateRuleTemplate needs manager_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using Microsoft.Office.Interop.Excel;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Globalization;
using Excel = Microsoft.Office.Interop.Excel;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using System.Data;
using IXRIFEN.GUI.Helper;
using System.Windows.Forms;
using IXRIFEN.Resources;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace TelleMex
{
    /// <summary>
    /// Holds the Excel session and the two templates between calls, so a second CreateRules call
    /// reuses the same Excel application and rule document.
    /// </summary>
    public class RuleCreator
    {
        /// <summary>
        /// Set when CreateRules catches an exception and returns false; a successful call does not
        /// reset it, so it can still hold an earlier call's error.
        /// </summary>
        public Exception LastException = null;

        /// <summary>
        /// May be assigned by the caller; when null, CreateRules fills it through InitExcel. Every
        /// worksheet read and sheet-name lookup goes through this instance.
        /// </summary>
        public Excel.Application ExcelApplication = null;

        private const string FORMULA_PARAMETER_DELIMETER = "=";

        /// <summary>
        /// Source of the pieces, tables, rows and headers that cell addresses are mapped onto; it
        /// must be non-null before CreateRules runs.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document ReportTemplate = null;

        /// <summary>
        /// Receives the new rule items; when null, CreateRules looks up or creates the rule
        /// document linked to ReportTemplate.
        /// </summary>
        public BELLERIA.BLL.Objects.BRARELOR.Document RuleTemplate = null;

        /// <summary>
        /// Assigned from ReportTemplate.Manager at the start of CreateRules and used by
        /// getOrCreateRuleTemplate to query and create documents.
        /// </summary>
        protected IDocumentManager manager_ = null;

        /// <summary>
        /// Returns true once every cell has been walked. Any exception stops the walk, is stored in
        /// LastException and gives false. Rules saved before the failure stay saved, because each
        /// one is saved as soon as it is built. When deleta_exists is true, the existing items of
        /// the rule document are removed first.
        /// </summary>
        public bool CreateRules(bool deleta_exists)
        {
            bool bRes = false;
            try
            {
                // Must come before getOrCreateRuleTemplate, which reads manager_.
                manager_ = ReportTemplate.Manager;

                if (ExcelApplication == null)
                    InitExcel();

                // InitExcel swallows its own errors, so this null check is the only sign that no
                // Excel instance could be reached; LastException is not set in this case.
                if (ExcelApplication == null)
                    return false;

                // numbers format
                ExcelApplication.UseSystemSeparators = false;
                // Fixing the separators makes number text in formulas independent of the machine's
                // regional settings; the change stays on the Excel application after the method
                // returns.
                ExcelApplication.DecimalSeparator = ".";
                ExcelApplication.ThousandsSeparator = " ";

                if (RuleTemplate == null)
                    RuleTemplate = getOrCreateRuleTemplate(this.ReportTemplate);

                if (deleta_exists)
                {
                    // Clears the rule items before any new ones are added, so a rerun does not
                    // pile up a second copy of each rule.
                    RuleTemplate.BRARELOR_ITEMCollection.RemoveAll();
                }

                // Worksheet indexes are 1-based. Every sheet name is given a trailing space, and
                // rename errors are ignored. Excel rewrites references to renamed sheets and
                // quotes sheet names that contain a space, so cross-sheet references then appear
                // as 'Name '!A1. That quoted form is the one ParseFormula's sheet patterns
                // require. The workbook itself is modified.
                for (int i = 1; i <= ExcelApplication.Worksheets.Count; i++)
                {
                    string sheet_name = ExcelApplication.Worksheets[i].Name;
                    if (!sheet_name.EndsWith(" "))
                    {
                        try
                        {
                            dynamic sheet = ExcelApplication.Worksheets[i];
                            sheet.Name += " ";
                        }
                        catch { }
                    }
                }

                ReportTemplate.RALDEVIK_PIECECollection.Sort = "Sequence";

                foreach (RALDEVIK_PIECE piece in ReportTemplate.RALDEVIK_PIECECollection.UnfilteredRows)
                {
                    // An ExcelSheet below 1 means the piece has no sheet; skipping it also keeps
                    // the 1-based Worksheets index below in range.
                    if (piece.ExcelSheet < 1)
                        continue;

                    Worksheet sheet = (Worksheet)ExcelApplication.Worksheets[piece.ExcelSheet];

                    foreach (LORRANIA_REPORT_TABLE table in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                    {
                        // The resolvers walk rows and headers by position and assume each later
                        // item lies further down or right, so the order of these collections
                        // decides which code a cell between two items maps to.
                        table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";
                        table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";

                        foreach (LORRANIA_REPORT_TABLE_HEADER column in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                        {
                            foreach (LORRANIA_REPORT_TABLE_ROW row in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                            {
                                // Every header-by-row cell of the table is read, with the column
                                // index passed before the row index. Cells without a formula
                                // produce no rule.
                                string formula = ExcelInteropHelper.GetCellFormula(sheet, column.ExcelIndex, row.ExcelIndex);
                                if (!string.IsNullOrWhiteSpace(formula))
                                {
                                    // Cyrillic function names are mapped before parsing, so the
                                    // stored rule code uses SUM and ROUND.
                                    formula = FixFormula(formula);

                                    // Each rule is tied to the exact cell through its table, row
                                    // and header, and is created active and not a summary.
                                    BRARELOR_ITEM rule = RuleTemplate.BRARELOR_ITEMCollection.NewRow();
                                    rule.TableRef = table;
                                    rule.RowRef = row;
                                    rule.HeaderRef = column;
                                    rule.IsActive = BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes;
                                    rule.IsSummary = BELLERIA.BLL.Objects.BRARELOR.enumBoolean.No;
                                    // The stored rule code is the formula text with its cell
                                    // references replaced by brace codes.
                                    rule.RuleCode = ParseFormula(formula, table);

                                    // Each rule is saved as soon as it is built; the returned flag
                                    // is not read.
                                    bool BRes = rule.Save();
                                }
                            }
                        }
                    }
                }

                bRes = true;
            }
            catch (Exception exc)
            {
                LastException = exc;
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// Returns null or blank input unchanged. Otherwise it does plain substring replacement, so
        /// the Cyrillic names change wherever they occur, including inside text literals. For
        /// example, =СУММ(B4:B6) becomes =SUM(B4:B6).
        /// </summary>
        private string FixFormula(string formula)
        {
            // проверяем на наличие имени функции на кириллице
            if (string.IsNullOrWhiteSpace(formula))
                return formula;

            string replaced = formula.Replace("СУММ", "SUM");
            replaced = replaced.Replace("ОКРУГЛ", "ROUND");

            return replaced;
        }


        /// <summary>
        /// Translates in four passes, most specific first. The passes handle quoted sheet ranges,
        /// quoted sheet cells, unqualified ranges and finally single cells. Each earlier pass
        /// removes its matches before the next pattern can see part of them as a shorter address.
        /// For example, =SUM(B4:B5) loses its leading =. Then B4:B5 becomes the key %1%, whose
        /// value is {R4;H2}={R5;H2}. Finally the key is expanded, giving SUM({R4;H2}={R5;H2}).
        /// </summary>
        private string ParseFormula(string formula, LORRANIA_REPORT_TABLE current_table)
        {
            const string sheet_addr_pattern = @"['](.+?)'![A-Z]{1,2}[1-9]\d*";
            const string sheet_simple_addr_pattern = @"(.+?)![A-Z]{1,2}[1-9]\d*";
            const string sheet_multy_addr_pattern = @"['](.[^']*?)'![A-Za-z]{1,2}\d{1,5}:[A-Za-z]{1,2}\d{1,5}";
            const string simple_multy_addr_pattern = @"['](.+?)'![A-Z]{1,2}[1-9]:[A-Z]{1,2}[1-9]\d*";
            const string addr_pattern = @"[A-Z]{1,2}[1-9]\d*";
            const string simple_col_addr_pattern = @"[A-Za-z]{1,2}\d{1,5}:[A-Za-z]{1,2}\d{1,5}";

            string res = formula.Trim();
            bool IF_flag = false;
            bool addr_changed = false;

            // Both =+ and = prefixes are stripped; =+ is checked first so its plus sign does not
            // survive into the rule code.
            if (res.StartsWith("=+"))
                res = res.Substring(2);

            if (res.StartsWith("="))
                res = res.Substring(1);

            if (res.StartsWith("IF", true, CultureInfo.InvariantCulture))
            {
            }

            // Resolved codes of the first three passes are parked behind %n% keys. Codes can
            // contain letter-and-digit text that the single-cell pattern would match again, but
            // the keys contain no letters, so no later pattern touches them.
            StringDictionary replace_dict = new StringDictionary();

            Regex rx = new Regex(sheet_multy_addr_pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            // Matches are taken once from the text before any replacement. A reference that occurs
            // twice is replaced everywhere on its first match, and its second match then adds a
            // key that no longer appears in the text.
            MatchCollection matches = rx.Matches(res);
            foreach (Match match in matches)
            {
                string found = match.Value;

                string DBCode = ParseAddress4FormulaMulti(found, current_table);
                // Keys are numbered from the dictionary size, so they stay unique across all three
                // keyed passes.
                string replace_key = "%" + (replace_dict.Count + 1).ToString() + "%";
                replace_dict.Add(replace_key, DBCode);

                res = SmartFormulaReplace(res, found, replace_key);

                addr_changed = true;
            }

            rx = new Regex(sheet_addr_pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            matches = rx.Matches(res);
            foreach (Match match in matches)
            {
                string found = match.Value;
                
                // A quoted sheet cell such as 'Data '!C5 resolves to the full
                // {piece;table;row;header} form through ParseAddress4Formula.
                string DBCode = ParseAddress4Formula(found, current_table);
                string replace_key = "%" + (replace_dict.Count + 1).ToString() + "%";
                replace_dict.Add(replace_key, DBCode);

                res = SmartFormulaReplace(res, found, replace_key);

                addr_changed = true;
            }

            // Unqualified ranges like D1:D5 are handled before single cells; otherwise B4 inside
            // B4:B5 would be translated on its own and the range would be lost.
            rx = new Regex(simple_col_addr_pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            matches = rx.Matches(res);
            foreach (Match match in matches)
            {
                string found = match.Value;                
                string DBCode = ParseSimpleAddress4FormulaMulti(found, current_table);
                string replace_key = "%" + (replace_dict.Count + 1).ToString() + "%";
                replace_dict.Add(replace_key, DBCode);

                res = SmartFormulaReplace(res, found, replace_key);
            }

            // Single cells are looked up in the current table first, giving {row;header}. When
            // that yields nothing, they are looked up in every table of the current piece's sheet,
            // giving {piece;table;row;header}. If both lookups are empty, the reference is
            // replaced by an empty string.
            rx = new Regex(addr_pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            matches = rx.Matches(res);
            foreach (Match match in matches)
            {
                string found = match.Value;
                string simple_DBCode = ParseSimpleAddress4Formula(found, current_table);
                if (string.IsNullOrWhiteSpace(simple_DBCode))
                {
                    simple_DBCode = ParseAddress4Formula(found, current_table);
                }

                res = SmartFormulaReplace(res, found, simple_DBCode);
            }

            // Expands the parked keys last, after every pattern has run, so no pass ever sees a
            // resolved code.
            foreach (DictionaryEntry item in replace_dict)
            {
                res = SmartFormulaReplace(res, item.Key.ToString(), item.Value.ToString());
            }

            if (IF_flag)
            {
                res = "IF(" + res + ")";
            }

            res = res.Replace("ОКРУГЛ", "ROUND");
            
            return res;
        }

        /// <summary>
        /// Replaces cellCode only where the characters on both sides belong to exceptChars, and
        /// each end of the formula counts as +. In B4+B40 only the first B4 changes, and in B4+AB4
        /// the second occurrence is skipped because of the A before it. The colon is in the set, so
        /// an address at either end of a range also qualifies.
        /// </summary>
        private string SmartFormulaReplace(string formula, string cellCode, string DBCode)
        {
            char charBefore = ';';
            char charAfter = ';';
            string exceptChars = " +-\\;/*(),:><=!";

            int startIndex = 0;
            int index = formula.IndexOf(cellCode, startIndex);
            while (index >= 0)
            {
                if (index == 0)
                    charBefore = '+';
                else
                    charBefore = formula[index - 1];

                if (index == (formula.Length - cellCode.Length))
                    charAfter = '+';
                else
                    charAfter = formula[index + cellCode.Length];

                if (exceptChars.IndexOf(charBefore) >= 0 && exceptChars.IndexOf(charAfter) >= 0)
                {
                    string newFormula = string.Empty;

                    if (index > 0)
                        newFormula = formula.Substring(0, index);

                    newFormula += DBCode;
                    newFormula += formula.Substring(index + cellCode.Length);

                    formula = newFormula;
                    // Scanning resumes after the inserted text, so a DBCode that contains cellCode
                    // is not replaced again.
                    startIndex = index + DBCode.Length;
                }
                else
                    startIndex++;
                index = formula.IndexOf(cellCode, startIndex);
            }
            return formula;
        }

        /// <summary>
        /// Для случая форм D1:D5
        /// Для множественной ссылки, например A20:B27
        /// </summary>
        private string ParseSimpleAddress4FormulaMulti(string p_founded, LORRANIA_REPORT_TABLE table)
        {
            string result = string.Empty;

            string[] splitted = p_founded.Split(':');
            string addr_name_part_1 = getNonDigitPartofAddress(splitted[0]);
            string addr_name_part_2 = getNonDigitPartofAddress(splitted[1]);
            List<string> addresses = new List<string>();

            if (addr_name_part_1 == addr_name_part_2)
            {
                string row_1 = splitted[0].Substring(addr_name_part_1.Length);
                string row_2 = splitted[1].Substring(addr_name_part_1.Length);

                int number1 = 0;
                int number2 = 0;
                // Row numbers come from the text after the column letters; text that does not
                // parse leaves the number at 0.
                int.TryParse(row_1, out number1);
                int.TryParse(row_2, out number2);

                for (int index = number1; index <= number2; index++)
                {
                    addresses.Add(addr_name_part_1 + index.ToString());
                }
            }
            else
            {
                int sheet_name_1 = ExcelInteropHelper.GetExcellIndexByName(addr_name_part_1);
                int sheet_name_2 = ExcelInteropHelper.GetExcellIndexByName(addr_name_part_2);

                string row_1 = splitted[0].Substring(addr_name_part_1.Length);
                string row_2 = splitted[1].Substring(addr_name_part_2.Length);

                if (row_1.ToLower() == row_2.ToLower())
                {
                    for (int sht_index = sheet_name_1; sht_index <= sheet_name_2; sht_index++)
                    {
                        addresses.Add(ExcelInteropHelper.GetExcelColumnName(sht_index) + row_1);
                    }
                }
                else
                {
                    int number1 = 0;
                    int.TryParse(row_1, out number1);
                    int number2 = 0;
                    int.TryParse(row_2, out number2);

                    for (int index = number1; index <= number2; index++)
                    {
                        for (int sht_index = sheet_name_1; sht_index <= sheet_name_2; sht_index++)
                        {
                            addresses.Add(ExcelInteropHelper.GetExcelColumnName(sht_index) + index.ToString());
                        }
                    }
                }
            }

            // Empty codes are dropped, and so is any code seen before, since several cells under
            // one row or header resolve alike. The rest are joined with =. For example, if the
            // rows sit at 4 and 6, then B4:B6 gives {R4;H}={R6;H}.
            bool firstTime = true;
            List<string> duplicates = new List<string>();
            foreach (string cell_address in addresses)
            {
                string result_item = string.Empty;
                result_item = ParseSimpleAddress4Formula(cell_address, table);
                if (string.IsNullOrWhiteSpace(result_item))
                {
                    result_item = ParseAddress4Formula(cell_address, table);
                }

                if (!string.IsNullOrWhiteSpace(result_item))
                {
                    if (firstTime)
                    {
                        duplicates.Add(result_item);
                        result = result_item;
                        firstTime = false;
                    }
                    else
                    {
                        if (!duplicates.Contains(result_item))
                        {
                            duplicates.Add(result_item);
                            result = result + "=" + result_item;
                        }
                    }
                }
            }

            duplicates.Clear();
            duplicates = null;
            return result;
        }

        /// <summary>
        /// Упрощенный случай, когда таблица расчитана на однкратое вхождение
        /// Вида B4
        /// </summary>
        private string ParseSimpleAddress4Formula(string p_founded, LORRANIA_REPORT_TABLE table)
        {
            bool ok;
            return ParseSimpleAddress4FormulaEx(p_founded, table, out ok);
        }

        /// <summary>
        /// Resolves the cell only when it lies inside the table's RowExcel..RowLastExcel and
        /// HeaderExcel..HeaderLastExcel bounds; otherwise it returns an empty string. On success
        /// the text has the form {rowCode;headerCode}, and DoneOK becomes true only when both parts
        /// were found.
        /// </summary>
        private string ParseSimpleAddress4FormulaEx(string p_founded, LORRANIA_REPORT_TABLE table, out bool DoneOK)
        {
            string result = string.Empty;
            DoneOK = false;

            bool row_found = false;
            bool header_found = false;
            // The column letters are turned into a numeric index so they can be compared with
            // header ExcelIndex values.
            int indexColumn = ExcelInteropHelper.GetExcellIndexByName(ExcelInteropHelper.CellAddress2ColumnName(p_founded));
            int indexRow = ExcelInteropHelper.CellAddress2RowIndex(p_founded);
            if ((table.RowExcel <= indexRow) && (indexRow <= table.RowLastExcel) && (table.HeaderExcel <= indexColumn)
                && (indexColumn <= table.HeaderLastExcel))
            {
                int row_ind_prev = 0;
                for (int i = 0; i < table.LORRANIA_REPORT_TABLE_ROWCollection.Count; i++)
                {
                    LORRANIA_REPORT_TABLE_ROW row = table.LORRANIA_REPORT_TABLE_ROWCollection[i, true];
                    row_ind_prev = row.ExcelIndex;
                    if (row.ExcelIndex == indexRow)
                    {
                        result = result + "{" + row.DBCode + ";";
                        row_found = true;
                        break;
                    }
                    else
                    {
                        // A cell between two rows belongs to the earlier row. With rows at 10 and
                        // 13, a cell on row 11 reaches i=1 (row 13). The previous row at 10
                        // satisfies 10 <= 11 <= 12, so the row at 10 is chosen.
                        if (row.ExcelIndex > indexRow && i > 0)
                        {
                            LORRANIA_REPORT_TABLE_ROW prev_row = table.LORRANIA_REPORT_TABLE_ROWCollection[i - 1, true];
                            if ((prev_row.ExcelIndex <= indexRow) && (indexRow <= row.ExcelIndex - 1))
                            {
                                result = result + "{" + prev_row.DBCode + ";";
                                row_found = true;
                                break;
                            }
                        }
                    }
                }

                if (!row_found && table.LORRANIA_REPORT_TABLE_ROWCollection.Count > 0)
                {
                    // A cell below the last scanned row, at or past RowLastExcel, maps to the last
                    // row in the collection.
                    if (indexRow >= table.RowLastExcel && indexRow > row_ind_prev)
                    {
                        result = result + "{" + table.LORRANIA_REPORT_TABLE_ROWCollection[table.LORRANIA_REPORT_TABLE_ROWCollection.Count - 1, true].DBCode + ";";
                        row_found = true;
                    }
                }

                int column_ind_prev = 0;
                for (int i = 0; i < table.LORRANIA_REPORT_TABLE_HEADERCollection.Count; i++)
                {
                    LORRANIA_REPORT_TABLE_HEADER column = table.LORRANIA_REPORT_TABLE_HEADERCollection[i, true];
                    column_ind_prev = column.ExcelIndex;
                    if (column.ExcelIndex == indexColumn)
                    {
                        result = result + column.DBCode + "}";
                        header_found = true;
                        break;
                    }
                    else
                    {
                        // The first header to the right of the cell ends the scan whether or not
                        // the previous header covers it; the fallback below then decides.
                        if (column.ExcelIndex > indexColumn && i > 0)
                        {
                            LORRANIA_REPORT_TABLE_HEADER prev_column = table.LORRANIA_REPORT_TABLE_HEADERCollection[i - 1, true];
                            if ((prev_column.ExcelIndex <= indexColumn) && (indexColumn <= column.ExcelIndex - 1))
                            {
                                result = result + prev_column.DBCode + "}";
                                header_found = true;
                            }
                            break;
                        }
                        else
                        {
                            if (column.ExcelIndex > indexColumn && i == 0)
                            {
                                column_ind_prev = 0;
                            }
                        }
                    }
                }

                if (!header_found && table.LORRANIA_REPORT_TABLE_HEADERCollection.Count > 0)
                {
                    // As with rows, a cell right of every header, at or past HeaderLastExcel, maps
                    // to the last header.
                    if (indexColumn >= table.HeaderLastExcel && indexColumn > column_ind_prev)
                    {
                        result = result + table.LORRANIA_REPORT_TABLE_HEADERCollection[table.LORRANIA_REPORT_TABLE_HEADERCollection.Count - 1, true].DBCode + "}";
                        header_found = true;
                    }
                }
            }
            if (row_found & header_found)
                DoneOK = true;
            return result;
        }

        /// <summary>
        /// Для случая очень наглого оформления, когда формула начинается с имени листа целиком
        /// ="Раздел 4. Особенности перевозки отдельных ..."
        /// </summary>
        private string ParseAddress4FormulaMulti(string p_founded, LORRANIA_REPORT_TABLE current_table)
        {
            string result = string.Empty;

            string sheet_name = p_founded.Substring(1, p_founded.Length - 1 - (p_founded.Length - p_founded.LastIndexOf("'!")));
            string addr_part = p_founded.Substring(p_founded.LastIndexOf("'!") + 2);

            bool multyple = p_founded.Contains(":");
            string[] splitted = addr_part.Split(':');
            string addr_name_part_1 = getNonDigitPartofAddress(splitted[0]);
            string addr_name_part_2 = getNonDigitPartofAddress(splitted[1]);
            List<string> addresses = new List<string>();

            if (addr_name_part_1 == addr_name_part_2)
            {
                string row_1 = splitted[0].Substring(addr_name_part_1.Length);
                string row_2 = splitted[1].Substring(addr_name_part_1.Length);

                int number1 = 0;
                int number2 = 0;
                int.TryParse(row_1, out number1);
                int.TryParse(row_2, out number2);

                for (int index = number1; index <= number2; index++)
                {
                    addresses.Add(addr_name_part_1 + index.ToString());
                }
            }
            else
            {
                int sheet_name_1 = ExcelInteropHelper.GetExcellIndexByName(addr_name_part_1);
                int sheet_name_2 = ExcelInteropHelper.GetExcellIndexByName(addr_name_part_2);
                // With different columns only the first endpoint's row is used, so 'S'!B4:D6
                // expands to B4, C4 and D4 alone.
                string row = splitted[0].Substring(addr_name_part_1.Length);

                for (int index = sheet_name_1; index <= sheet_name_2; index++)
                {
                    addresses.Add(ExcelInteropHelper.GetExcelColumnName(index) + row);
                }
            }

            bool firstTime = true;
            foreach (string cell_address in addresses)
            {
                string result_item = string.Empty;
                result_item = ParseAddress4Formula("'" + sheet_name + "'!" + cell_address, current_table);

                if (!string.IsNullOrWhiteSpace(result_item))
                {
                    if (firstTime)
                    {
                        result = result_item;
                        firstTime = false;
                    }
                    else
                    {
                        result = result + "=" + result_item;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Для случая очень наглого оформления, когда формула начинается с имени листа целиком
        /// ="Раздел 4. Особенности перевозки отдельных ..."
        /// </summary>
        private string ParseAddress4Formula(string p_founded, LORRANIA_REPORT_TABLE current_table)
        {
            string result = string.Empty;
            string cell_address = string.Empty;
            int formula_param = 0;

            bool row_found = false;
            bool header_found = false;

            // если есть вхождение имени вида 'Листа1'!, то это форма для доп. листа
            if (p_founded.LastIndexOf("'!") > 0)
            {
                // Extracts the sheet name between the quote and '!, then matches it to a worksheet
                // while ignoring leading whitespace. If no name matches, formula_param stays 0 and
                // only a piece whose ExcelSheet is 0 can match below.
                result = p_founded.Substring(1, p_founded.Length - 1 - (p_founded.Length - p_founded.LastIndexOf("'!")));
                cell_address = p_founded.Substring(p_founded.LastIndexOf("'!") + 2);
                foreach (Worksheet sheet in ExcelApplication.Worksheets)
                {
                    if (sheet.Name.TrimStart() == result.TrimStart())
                    {
                        formula_param = sheet.Index;
                        break;
                    }
                }
            }
            else
            {
                formula_param = (current_table.ParentRow as RALDEVIK_PIECE).ExcelSheet;
                cell_address = p_founded;
            }

            result = string.Empty;
            foreach (RALDEVIK_PIECE Piece in ((BELLERIA.BLL.Objects.PRIVONEX.Document)current_table.Document).RALDEVIK_PIECECollection.UnfilteredRows)
            {
                if (Piece.ExcelSheet != formula_param)
                    continue;

                // Each piece on the target sheet rebuilds the result from scratch. The returned
                // text therefore reflects the last such piece in collection order, and it can end
                // after the piece code when no table of that piece contains the cell.
                result = "{" + Piece.Code + ";";
                foreach (LORRANIA_REPORT_TABLE table in Piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                {
                    int indexColumn = ExcelInteropHelper.GetExcellIndexByName(ExcelInteropHelper.CellAddress2ColumnName(cell_address));
                    int indexRow = ExcelInteropHelper.CellAddress2RowIndex(cell_address);

                    // Only the first table whose bounds contain the cell is used, because the
                    // break at the end stops the table loop. The row and header scans repeat the
                    // nearest-preceding-item rules of ParseSimpleAddress4FormulaEx.
                    if ((table.RowExcel <= indexRow) && (indexRow <= table.RowLastExcel) && (table.HeaderExcel <= indexColumn)
                        && (indexColumn <= table.HeaderLastExcel))
                    {
                        result = result + table.DBCode + ";";
                        int row_ind_prev = 0;
                        for (int i = 0; i < table.LORRANIA_REPORT_TABLE_ROWCollection.Count; i++)
                        {
                            LORRANIA_REPORT_TABLE_ROW row = table.LORRANIA_REPORT_TABLE_ROWCollection[i, true];
                            row_ind_prev = row.ExcelIndex;
                            if (row.ExcelIndex == indexRow)
                            {
                                result = result + row.DBCode + ";";
                                break;
                            }
                            else
                            {
                                if (row.ExcelIndex > indexRow && i > 0)
                                {
                                    LORRANIA_REPORT_TABLE_ROW prev_row = table.LORRANIA_REPORT_TABLE_ROWCollection[i - 1, true];
                                    if ((prev_row.ExcelIndex <= indexRow) && (indexRow <= row.ExcelIndex - 1))
                                    {
                                        result = result + prev_row.DBCode + ";";
                                        row_found = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!row_found && table.LORRANIA_REPORT_TABLE_ROWCollection.Count > 0)
                        {
                            if (indexRow >= table.RowLastExcel && indexRow > row_ind_prev)
                            {
                                result = result + table.LORRANIA_REPORT_TABLE_ROWCollection[table.LORRANIA_REPORT_TABLE_ROWCollection.Count - 1, true].DBCode + ";";
                                row_found = true;
                            }
                        }

                        int column_ind_prev = 0;
                        for (int i = 0; i < table.LORRANIA_REPORT_TABLE_HEADERCollection.Count; i++)
                        {
                            LORRANIA_REPORT_TABLE_HEADER column = table.LORRANIA_REPORT_TABLE_HEADERCollection[i, true];
                            column_ind_prev = column.ExcelIndex;
                            if (column.ExcelIndex == indexColumn)
                            {
                                result = result + column.DBCode + "}";
                                break;
                            }
                            else
                            {
                                if (column.ExcelIndex > indexColumn && i > 0)
                                {
                                    LORRANIA_REPORT_TABLE_HEADER prev_column = table.LORRANIA_REPORT_TABLE_HEADERCollection[i - 1, true];
                                    if ((prev_column.ExcelIndex <= indexColumn) && (indexColumn <= column.ExcelIndex - 1))
                                    {
                                        result = result + prev_column.DBCode + "}";
                                        header_found = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (!header_found && table.LORRANIA_REPORT_TABLE_HEADERCollection.Count > 0)
                        {
                            if (indexColumn >= table.HeaderLastExcel && indexColumn > column_ind_prev)
                            {
                                result = result + table.LORRANIA_REPORT_TABLE_HEADERCollection[table.LORRANIA_REPORT_TABLE_HEADERCollection.Count - 1, true].DBCode + "}";
                                header_found = true;
                            }
                        }

                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the leading run of non-digit characters, so AB12 gives AB and 12 gives an empty
        /// string; it stops at the first digit.
        /// </summary>
        private string getNonDigitPartofAddress(string addr)
        {
            string result = string.Empty;
            foreach (char symbol in addr)
            {
                if (!char.IsDigit(symbol))
                    result += symbol.ToString();
                else
                    break;
            }
            return result;
        }

        /// <summary>
        /// Looks up rule documents whose ReportTemplate_ID equals the template's DocumentID and
        /// whose IsActive_ID equals -1, and opens the first one. When there is none, it creates a
        /// new document and saves a header row that links it to the template and marks it active.
        /// </summary>
        private BELLERIA.BLL.Objects.BRARELOR.Document getOrCreateRuleTemplate(BELLERIA.BLL.Objects.PRIVONEX.Document ReportTemplate)
        {
            BELLERIA.IFDFilter filter = FilterHelper.CreateSimpleFilter("ReportTemplate_ID", FDFilter_operand.equal, ReportTemplate.DocumentID);
            filter.AddFilter("IsActive_ID", FDFilter_operand.equal, -1);
            System.Data.DataView rows = manager_.RowDefView("BRARELOR", filter);
            BELLERIA.BLL.Objects.BRARELOR.Document rtmp = null;
            if (rows.Count > 0)
            {
                IDocumentInfo info = PropertiesHelper.DocumentInfoFromRowView(rows[0]);
                rtmp = (BELLERIA.BLL.Objects.BRARELOR.Document)manager_.DocumentById(info, false);
            }
            else
            {
                // нужно создать
                rtmp = (BELLERIA.BLL.Objects.BRARELOR.Document)manager_.DocumentNew(System.Guid.NewGuid(), "BRARELOR", "BRARELOR");
                BRARELOR rule = rtmp.BRARELORCollection.NewRow();
                rule.ReportTemplate = ReportTemplate;
                rule.IsActive = BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes;
                rule.Save();
            }
            return rtmp;
        }

        /// <summary>
        /// First tries to attach to a running Excel, then starts a new one if still null. Both
        /// steps swallow errors, so on total failure ExcelApplication stays null and CreateRules
        /// returns false. Whichever instance is used is made visible.
        /// </summary>
        private void InitExcel()
        {
            try
            {
                ExcelApplication = (Microsoft.Office.Interop.Excel.Application)ExcelStaticGetter.GetActiveExcel(false);
            }
            catch { }
            try
            {
                if (ExcelApplication == null)
                    ExcelApplication = new ApplicationClass();
                ExcelApplication.Visible = true;
            }
            catch { }
        }
    }
}
