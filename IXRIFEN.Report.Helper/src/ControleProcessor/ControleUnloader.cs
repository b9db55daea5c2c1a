/*
 * Writes the comparison controls of one chosen type from a rule document into a new worksheet, one
 * row per control, and reports progress through the informer events of its base class. The
 * workbook is obtained for the given path and a sheet with a six-column header is added to it.
 * Then every control is walked: its left and right rule codes are turned into readable text
 * against the statistical report, and its operator is mapped to a symbol. A brace group at the end
 * of a control's source or comment fills the last column. The workbook is then saved back to the
 * same path, and the result tells whether saving succeeded.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Report.Helper;
using IXRIFEN.Report.Helper.Cache;
using System;
using System.Collections.Generic;
using System.Data;
using IXRIFEN.Resources.IXRIFEN.Report.Helper;
using System.Windows.Forms;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Document = BELLERIA.BLL.Objects.PRIVONEX.Document;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace IXRIFEN.Report.Helper.ControleProcessor
{
    /// <summary>
    /// Adds no fields of its own; progress, cancel and done notices go through the Rise_ methods it
    /// inherits.
    /// </summary>
    public class ControleUnloader : IXRIFENInformerBase
    {
        /// <summary>
        /// Returns true only when the workbook was saved. If opening fails, it raises cancel and
        /// returns false without a done notice. If saving fails, it raises cancel, then done, and
        /// returns false. Only controls whose ControleType equals controle_type are written.
        /// </summary>
        public bool UnloadControles(IDocumentManager manager, Document StatReport, BELLERIA.BLL.Objects.BRARELOR.Document Rules, string filename, enumIXRIFEN_CONTROLES_TYPE controle_type)
        {
            ICellStyle sh1 = null;
            ICellStyle sh2 = null;
            ICellStyle sh3 = null;
            ICellStyle sh_content = null;
            ICellStyle sh_content_bold_bt = null;

            bool rslt = false;
            // The total is the unfiltered count, which matches the loop below over every
            // unfiltered row. Index advances for each of those rows, so tick indexes stay within
            // this total even when rows are skipped by type.
            Rise_OnCounterSet(Rules.RALDEVIK_CONTROLSCollection.UnfilteredCount);
            int Index = 1;

            DataTable dtComparsionOps = manager.EnumeratorToDataTable("Comparison_Operator", false);

            IWorkbook Book = null;
            try
            {
                // Any exception here ends the export before a sheet is added, so the file is not
                // touched.
                Book = NPOIExcelXLSXHelper.GetWorkBook(filename);
            }
            catch
            {
                Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
                return rslt;
            }

            //Лист
            ISheet Sheet = NPOIExcelXLSXHelper.GetNewWorkSheet(Book);
            Sheet.PrintSetup.PaperSize = (short)9;
            Sheet.FitToPage = false;

            sh1 = NPOIExcelXLSXHelper.CreateCellStyle(Book, false, false, false);// Normal
            sh2 = NPOIExcelXLSXHelper.CreateCellStyle(Book, true, true, false);
            sh3 = NPOIExcelXLSXHelper.CreateCellStyle(Book, true, true, true);
            sh3.WrapText = true;
            sh3.VerticalAlignment = VerticalAlignment.Center;
            // The six header captions in row 1 use this style, wrapped and centered both ways;
            // data cells use sh_content instead.
            sh_content_bold_bt = NPOIExcelXLSXHelper.CreateCellStyle(Book, true, true, true, true);
            sh_content_bold_bt.WrapText = true;
            sh_content_bold_bt.VerticalAlignment = VerticalAlignment.Center;
            sh_content_bold_bt.Alignment = HorizontalAlignment.Center;
            sh_content = NPOIExcelXLSXHelper.CreateCellStyle(Book, false, false, true); // Normal Boderline

            //Шапка
            NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, 1, 1, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_CONTROLE_NAME, sh_content_bold_bt);
            NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, 1, 2, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_CONTROLE_NUMBER, sh_content_bold_bt);
            NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, 1, 3, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_CONTROLE_LEFT, sh_content_bold_bt);
            NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, 1, 4, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_CONTROLE_OPERATOR, sh_content_bold_bt);
            NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, 1, 5, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_CONTROLE_RIGHT, sh_content_bold_bt);
            NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, 1, 6, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_METHODICS_H_SUBJ, sh_content_bold_bt);
            // The header took row 1 of the 1-based numbering used by SetCellValue1Based, so data
            // starts at row 2.
            int CurRow = 2;


            // One dictionary is created per export and passed to every Formula2ViewableText call,
            // left and right side alike, for all controls.
            System.Collections.Generic.Dictionary<string, IXRIFEN.Report.Helper.Cache.ReportPieceTableCodeCahce> cache = new System.Collections.Generic.Dictionary<string, ReportPieceTableCodeCahce>();
            // Index and CurRow advance after every row, including rows of another type. So the
            // n-th control of the collection, counting from 1, lands in row n+1 whether or not
            // earlier controls were written.
            foreach (RALDEVIK_CONTROLS Row in Rules.RALDEVIK_CONTROLSCollection.UnfilteredRows)
            {
                if (Row.ControleType == controle_type)
                {
                    // Each written control sends two ticks with the same index: this one shows the
                    // raw codes, and the one after conversion shows the readable text.
                    Rise_OnCounterTick(Index, Row.LeftRuleCode + "  " + Row.ComparsionOp_Summary + "  " + Row.RuleCode);

                    string szLeft = StaticHelpers.Formula2ViewableText(Row.LeftRuleCode, StatReport, cache, string.Empty);
                    string szRight = StaticHelpers.Formula2ViewableText(Row.RuleCode, StatReport, cache, string.Empty);
                    string szOp = string.Empty;
                    switch (Row.ComparsionOp)
                    {
                        case enumComparison_Operator.AND: { szOp = "and"; break; }
                        case enumComparison_Operator.Equal: { szOp = "="; break; }
                        case enumComparison_Operator.Greater: { szOp = ">"; break; }
                        case enumComparison_Operator.GreaterOrEqual: { szOp = ">="; break; }
                        case enumComparison_Operator.Less: { szOp = "<"; break; }
                        case enumComparison_Operator.LessOrEqual: { szOp = "<="; break; }
                        case enumComparison_Operator.NotEqual: { szOp = "!="; break; }
                        case enumComparison_Operator.OR: { szOp = "or"; break; }
                        case enumComparison_Operator.XOR: { szOp = "xor"; break; }
                        // Any operator value not listed above is shown as "=".
                        default: { szOp = "="; break; }
                    }
                    Rise_OnCounterTick(Index, szLeft + "  " + szOp + "  " + szRight);
                    NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, CurRow, 1, Row.Name, sh_content);
                    // The number column gets an empty string, so the cell still exists and carries
                    // the bordered style.
                    NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, CurRow, 2, "", sh_content);
                    NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, CurRow, 3, szLeft, sh_content);
                    NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, CurRow, 4, szOp, sh_content);
                    NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, CurRow, 5, szRight, sh_content);

                    // A null comment stays null through ?. and fails the whitespace check below,
                    // so column 6 ends up empty.
                    string szCheck = Row.SourceOrComment?.Trim();
                    bool bApply = false;
                    // Only trimmed text that ends in "}" and contains a "{" somewhere qualifies;
                    // the part after the first "{" becomes the list. Text such as "DOC{}" passes
                    // these checks but leaves an empty list, so bApply stays false.
                    if (!string.IsNullOrWhiteSpace(szCheck))
                        if (szCheck.EndsWith("}"))
                        {
                            if (szCheck.Contains("{"))
                            {
                                string szMeth = szCheck.Substring(szCheck.IndexOf('{') + 1);
                                // Drops the closing brace and any trailing ';' after '{'.
                                // For "DOC{a; b;}" the text after '{' is "a; b;}"
                                // and this leaves "a; b".
                                szMeth = szMeth.Substring(0, szMeth.Length - 1).TrimEnd().TrimEnd(';');
                                string szDocType = szCheck.Substring(0, szCheck.IndexOf('{'));

                                if (szMeth.Length > 0)
                                {
                                    string szStrippedMeth;
                                    // Each ';'-separated piece is trimmed and rejoined with ';'.
                                    // The final Substring then drops the last ';'. For "a; b"
                                    // this gives "a;b;" and then "a;b".
                                    string[] Parts = szMeth.Split(';');
                                    szStrippedMeth = string.Empty;
                                    for (int i = 0; i < Parts.Length; i++)
                                        szStrippedMeth += Parts[i].Trim() + ";";
                                    // With a single piece such as "a", the joined "a;" is cut back
                                    // to "a". Only a bare ";" is left as it is.
                                    if (szStrippedMeth.Length > 1)
                                        szStrippedMeth = szStrippedMeth.Substring(0, szStrippedMeth.Length - 1);

                                    bApply = true;
                                    NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, CurRow, 6, szStrippedMeth, sh_content);
                                }
                            }
                        }
                    // Every written control gets a column 6 cell, which is empty when the comment
                    // held no usable brace group.
                    if (!bApply)
                        NPOIExcelXLSXHelper.SetCellValue1Based(Sheet, CurRow, 6, string.Empty, sh_content);
                }
                Index++;
                CurRow++;
            }

            try
            {
                // The workbook is saved to the same path it was obtained for; any exception is
                // caught and becomes a cancel notice with a false result.
                NPOIExcelXLSXHelper.SaveWorkBook(Book, filename);
                rslt = true;
            }
            catch
            {
                Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
            }

            // This is reached after any save attempt, so listeners get done even after a failed
            // save, right after the cancel notice.
            Rise_OnDone();
            return rslt;
        }
    }

}
