/*
 * Writes a one-shot Excel report of the failed controls for a single report.
 * UnloadControlesItem2Excel opens the workbook, adds a landscape sheet and builds local styles. It
 * then sorts the items into succeeded, undone and failed, using either a fresh check or the stored
 * last status. It writes header labels, a column title row and one row for each item classed as
 * failed, then fills in the header values and saves. Unlike the staged unloader, all state is
 * local to the call, so each call produces its own complete sheet. Progress goes through the
 * inherited Rise_ events.
 */
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
//
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
//
namespace IXRIFEN.Report.Helper.ControleProcessor
{
    public class ReportControlesResultUnloader : IXRIFENInformerBase
    {
        /// <summary>
        /// Выгрузка результатов по контролям для ответственного
        /// </summary>
        public bool UnloadControlesItem2Excel(RALDEVIK_INFO report_info, List<ReportControleItem> ResultedControles, string filename, enumIXRIFEN_CONTROLES_TYPE controle_type)
        {
            // By default every control is checked again instead of using its stored status.
            return UnloadControlesItem2Excel(report_info, ResultedControles, filename, controle_type, true);
        }


        public bool UnloadControlesItem2Excel(RALDEVIK_INFO report_info, List<ReportControleItem> ResultedControles, string filename, enumIXRIFEN_CONTROLES_TYPE controle_type, bool recalculate)
        {
            NPOI.SS.UserModel.ICellStyle style_empty = null;
            NPOI.SS.UserModel.ICellStyle NewStyle3 = null;
            NPOI.SS.UserModel.ICellStyle NewStyle4 = null;
            NPOI.SS.UserModel.ICellStyle NewStyle5 = null;
            NPOI.SS.UserModel.ICellStyle NewStyle10 = null;
            NPOI.SS.UserModel.ICellStyle style_border = null;
            NPOI.SS.UserModel.ICellStyle ns_incoming = null;
            NPOI.SS.UserModel.ICellStyle NewStyle16 = null;
            NPOI.SS.UserModel.ICellStyle NewStyle14 = null;
            NPOI.SS.UserModel.ICellStyle style_border_green = null;
            NPOI.SS.UserModel.ICellStyle style_border_red = null;
            
            //
            bool res = false;
            // The counter is set to Count + 1. Ticks run once during the sorting pass and then
            // restart at 1 for the failed rows.
            Rise_OnCounterSet(ResultedControles.Count + 1);
            //
            int line_cntr = 1;
            //
            NPOI.SS.UserModel.IWorkbook wb = null;
            // If the workbook cannot be opened, the method cancels and returns false before
            // anything is sorted or written.
            try { wb = NPOIExcelXLSXHelper.GetWorkBook(filename); }
            catch
            {
                Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
                return res;
            }
            NPOI.SS.UserModel.ISheet sheet = NPOIExcelXLSXHelper.GetNewWorkSheet(wb);
            sheet.PrintSetup.Landscape = true;
            sheet.PrintSetup.PaperSize = 9;
            sheet.FitToPage = false;
            //
            style_empty = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, false);
            //
            NewStyle3 = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, false);
            NewStyle3.WrapText = true;
            NewStyle4 = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, false);
            NewStyle5 = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, false);
            NewStyle5.WrapText = true;
            NewStyle10 = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true);
            NewStyle10.WrapText = true;
            NewStyle10.VerticalAlignment = VerticalAlignment.Center;
            NewStyle10.FillForegroundColor = HSSFColor.Grey25Percent.Index;
            NewStyle10.FillPattern = FillPattern.SolidForeground;
            NewStyle10.Alignment = HorizontalAlignment.Left;
            NewStyle16 = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true, true);
            NewStyle16.WrapText = true;
            NewStyle16.VerticalAlignment = VerticalAlignment.Center;
            NewStyle16.Alignment = HorizontalAlignment.Center;
            NewStyle16.FillForegroundColor = HSSFColor.Grey25Percent.Index;
            NewStyle16.FillPattern = FillPattern.SolidForeground;
            style_border = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            NewStyle14 = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            NewStyle14.VerticalAlignment = VerticalAlignment.Center;
            NewStyle14.Alignment = HorizontalAlignment.Center;
            ns_incoming = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            ns_incoming.WrapText = true;

            NPOI.SS.UserModel.ICellStyle style_center = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_center.Alignment = HorizontalAlignment.Center;

            //
            style_border_green = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_border_green.FillPattern = FillPattern.SolidForeground;
            style_border_green.FillForegroundColor = HSSFColor.LightGreen.Index;
            style_border_green.VerticalAlignment = VerticalAlignment.Center;
            style_border_green.Alignment = HorizontalAlignment.Center;
            //
            style_border_red = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_border_red.FillPattern = FillPattern.SolidForeground;
            style_border_red.FillForegroundColor = HSSFColor.LightOrange.Index;
            style_border_red.VerticalAlignment = VerticalAlignment.Center;
            style_border_red.Alignment = HorizontalAlignment.Center;

            //разбиваем результаты на успешные и не успешные контроли
            List<ReportControleItem> successed_controles = new List<ReportControleItem>();
            List<ReportControleItem> undone_controles = new List<ReportControleItem>();
            List<ReportControleItem> failed_controles = new List<ReportControleItem>();
            foreach (ReportControleItem item in ResultedControles)
            {
                Rise_OnCounterTick(line_cntr, item.Comment);
                // NONINIT is only the starting value. One of the two branches below always
                // replaces it.
                ReportControleItem.controleResult status = ReportControleItem.controleResult.NONINIT;
                if (recalculate)
                    status = item.IsControleOK();
                else
                    status = item.LastCheckStatus;
                // Succed and OK count as success, and NONINIT and NoData as undone. Failed and any
                // other value go to the failed list, so a new status value would be reported as a
                // failure.
                switch (status)
                {
                    case ReportControleItem.controleResult.Succed:
                    case ReportControleItem.controleResult.OK:
                        successed_controles.Add(item);
                        break;
                    case ReportControleItem.controleResult.NONINIT:
                    case ReportControleItem.controleResult.NoData:
                        undone_controles.Add(item);
                        break;
                    case ReportControleItem.controleResult.Failed:
                        failed_controles.Add(item);
                        break;
                    default:
                        failed_controles.Add(item);
                        break;
                }
                line_cntr++;
            }
            line_cntr = 1;

            //НАЗВАНИЕ Мед.Орг.
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_MO_NAME, NewStyle4);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 2, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REPORT_NAME, NewStyle4);
            //
            ReportPeriodInfo period = StaticHelpers.GetPeriodInfoFromReport(report_info);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 3, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PERIOD_NAME, NewStyle4);
            //
            int base_index = 4;
            // Row 4 holds the column titles. This sheet has no difference or report-name columns,
            // only number, result, control, left and right.
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_NPP, NewStyle16);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 2, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_RESULT_NAME, NewStyle16);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 3, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CONTROLE_NAME, NewStyle10);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 4, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_LEFT, NewStyle10);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 5, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_RIGHT, NewStyle10);
            //
            base_index = 5;
            //
            sheet.SetColumnWidth(0, 2600);
            sheet.SetColumnWidth(1, 4000);
            sheet.SetColumnWidth(2, 27100);


            // Numbering starts again at 1, so it counts only failed items. For example, three
            // failed items are numbered 1 to 3 in rows 5 to 7.
            line_cntr = 1;
            //
            foreach (ReportControleItem item in failed_controles)
            {
                Rise_OnCounterTick(line_cntr, item.Comment);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 1, line_cntr, style_center);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 2, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CONTROLE_FAILED, style_border_red);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 3, item.Comment, ns_incoming);
                if (item.LastResultLeft.HasValue)
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 4, (object)item.LastResultLeft.Value, style_center);
                else NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 4, "", style_center);
                if (item.LastResultRight.HasValue)
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 5, (object)item.LastResultRight.Value, style_center);
                else NPOIExcelXLSXHelper.SetCellValue1Based(sheet, base_index, 5, "", style_center);
                line_cntr++;
                base_index++;
            }
            // These reads sit outside any try block. An exception here leaves the method without
            // saving and without a cancel event.
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 1, 3, report_info.FIELD_QUAVEVIA_Ref.Summary);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 2, 3, report_info.FIELD_PrivoNexRef.Summary, NewStyle3);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, 3, 3, period.ToString());
            //
            try
            {
                // A failed save is reported with the cannot-open message and the method returns
                // false. Rise_OnDone fires only after a successful save.
                NPOIExcelXLSXHelper.SaveWorkBook(wb, filename);
                res = true;
                Rise_OnDone();
            }
            catch
            {
                Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
                res = false;
            }
            return res;
        }
    }
}
