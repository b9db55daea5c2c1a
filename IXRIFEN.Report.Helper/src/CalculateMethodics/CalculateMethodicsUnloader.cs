/*
 * Exports calculation rules to a new sheet of an existing workbook and saves it back to the same
 * file. A header row of seven captions comes first. Each rule in
 * Rules.IXRIFEN_RULE_CALCULATIONSCollection then fills one row below it: table, row and header
 * control codes, preset codes, organisation codes, calculation type text and formula text.
 * Progress goes through Rise_OnCounterSet and Rise_OnCounterTick. One dictionary of table-code
 * caches is passed to every formula conversion, so it lives for the whole export. The method
 * returns true only when the save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NPOI.SS.UserModel;
//
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
//
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.BRIVEVEL;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
//
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.SELROTRO;
using IXRIFEN.Report.Helper.Cache;
//
namespace IXRIFEN.Report.Helper.CalculateMethodics
{
    /// <summary>
    /// Writes one row per calculation rule: table, row and header codes, preset and organisation
    /// codes, calculation type and the formula as readable text.
    /// </summary>
    public class CalculateMethodicsUnloader : IXRIFENInformerBase
    {
        /// <summary>
        /// StatReport is used only to turn formulas into text, and manager only to load the
        /// enumeration of calculation types; filename is both read and overwritten.
        /// </summary>
        public bool UnloadMethodics(IDocumentManager manager, BELLERIA.BLL.Objects.PRIVONEX.Document StatReport, BELLERIA.BLL.Objects.BRARELOR.Document Rules, string filename)
        {
            NPOI.SS.UserModel.ICellStyle style_empty = null;
            NPOI.SS.UserModel.ICellStyle NewStyle4 = null;
            NPOI.SS.UserModel.ICellStyle NewStyle16 = null;
            // Stays false on every path except a successful save.
            bool res = false;
            // UnfilteredCount matches the UnfilteredRows iterated below, so the counter reaches
            // its end.
            Rise_OnCounterSet(Rules.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredCount);
            // Counts rules from 1 for the progress ticks; it moves in step with start, so start is
            // always line_cntr + 1.
            int line_cntr = 1;
            // Used in column 6 to turn the numeric CalculateType into its display text.
            DataTable calcTypes = manager.EnumeratorToDataTable("IXRIFEN_CALCULATE_TYPE", false);
            NPOI.SS.UserModel.IWorkbook wb = null;
            // If the workbook cannot be opened, the method cancels and returns false without
            // raising Rise_OnDone.
            try { wb = NPOIExcelXLSXHelper.GetWorkBook(filename); }
            catch
            {
                Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
                return res;
            }
            // All cells below are written to this sheet.
            NPOI.SS.UserModel.ISheet sheet = NPOIExcelXLSXHelper.GetNewWorkSheet(wb);
            sheet.PrintSetup.PaperSize = 9;
            sheet.FitToPage = false;
            style_empty = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, false);
            NewStyle4 = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, false);
            NPOI.SS.UserModel.ICellStyle NewStyle10 = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true);
            NewStyle10.WrapText = true;
            NewStyle10.VerticalAlignment = VerticalAlignment.Center;
            // Header style, used only for the captions in row 1.
            NewStyle16 = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true, true);
            NewStyle16.WrapText = true;
            NewStyle16.VerticalAlignment = VerticalAlignment.Center;
            NewStyle16.Alignment = HorizontalAlignment.Center;
            // Replaces the bold wrapped style built above; the data cells use this plain bordered
            // style and the earlier settings go unused.
            NewStyle10 = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            // заполняем
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 1, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_METHODICS_H_TABLE, NewStyle16);
            // Captions occupy columns 1 to 7 of row 1 (1-based), in the same order the data rows
            // fill them.
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 2, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_METHODICS_H_ROW, NewStyle16);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 3, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_METHODICS_H_HEADER, NewStyle16);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 4, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_METHODICS_H_SET, NewStyle16);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 5, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_METHODICS_H_SUBJ, NewStyle16);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 6, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_METHODICS_H_TYPE, NewStyle16);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 7, IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource.EXCEL_METHODICS_H_METHODICS, NewStyle16);
            // Next sheet row to write; row 1 holds the captions, so with 3 rules the data lands in
            // rows 2, 3 and 4.
            int start = 2;
            //
            Dictionary<string, ReportPieceTableCodeCahce> _report_piece_table_caches = new Dictionary<string, ReportPieceTableCodeCahce>();
            //
            foreach (IXRIFEN_RULE_CALCULATIONS rule in Rules.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredRows)
            {
                // Ticking with the rule name before the conversion means a failure inside
                // Formula2ViewableText leaves that name as the last progress label.
                Rise_OnCounterTick(line_cntr, rule.Name);
                //
                string vt =
                    StaticHelpers.Formula2ViewableText(rule.Name, StatReport, _report_piece_table_caches, String.Empty);
                // Same counter value as before, now labelled with the formula text.
                Rise_OnCounterTick(line_cntr, vt);
                // The as-casts yield null for a reference of another type, and reading ControlCode
                // then throws; no guard is present.
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, start, 1, (rule.TableRef as LORRANIA_REPORT_TABLE).ControlCode, NewStyle10);
                //
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, start, 2, (rule.RowRef as LORRANIA_REPORT_TABLE_ROW).ControlCode, NewStyle10);
                // Column 3 holds the header code; columns 1 to 3 identify the cell the rule
                // calculates.
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, start, 3, (rule.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).ControlCode, NewStyle10);
                // When neither source is present, the cell is written empty.
                string presets = string.Empty;
                // Explicit PresetCodes take precedence; otherwise the code of the first row of the
                // referenced set is used, and any failure there is written as ERROR.
                if (!string.IsNullOrWhiteSpace(rule.PresetCodes))
                    presets = rule.PresetCodes;
                else if (!rule.FIELD_DRAROLIOSetRef.IsEmpty)
                {
                    // The cast, or index [0, true] on an empty collection, can throw; the catch
                    // turns any exception into the text ERROR instead of aborting the export.
                    try { presets = (rule.DRAROLIOSetRef as BELLERIA.BLL.Objects.SELTAREN.Document).SELTARENCollection[0, true].Code; }
                    catch { presets = "ERROR"; }
                }
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, start, 4, presets, NewStyle10);
                string mcfs = string.Empty;
                // Same precedence for organisation codes: DRAROLIORefCodes first, then the referenced
                // document's first row.
                if (!string.IsNullOrWhiteSpace(rule.DRAROLIORefCodes))
                    mcfs = rule.DRAROLIORefCodes;
                else if (!rule.FIELD_DRAROLIORef.IsEmpty)
                {
                    // Same pattern: a wrong reference type or an empty collection is written as
                    // ERROR.
                    try { mcfs = (rule.DRAROLIORef as BELLERIA.BLL.Objects.QUAVEVIA.Document).QUAVEVIACollection[0, true].Code; }
                    catch { mcfs = "ERROR"; }
                }
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, start, 5, mcfs, NewStyle10);
                // The enum is cast to int because calcTypes is keyed by numeric value.
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, start, 6, StaticHelpers.EnumValue2String(calcTypes, (int)rule.CalculateType), NewStyle10);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, start, 7, vt, NewStyle10);
                // Both counters advance together once per rule, including rules whose cells hold
                // ERROR.
                line_cntr++;
                start++;
            }
            //
            try
            {
                // Overwrites the file that was opened; res becomes true only if this call returns.
                NPOIExcelXLSXHelper.SaveWorkBook(wb, filename);
                res = true;
            }
            catch
            {
                // A failed save is reported with the same open-error text, and res stays false.
                Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
            }
            //
            
            Rise_OnDone();
            // Rise_OnDone has been raised on both save outcomes but not on the open-failure path.
            return res;
        }
    }
}
