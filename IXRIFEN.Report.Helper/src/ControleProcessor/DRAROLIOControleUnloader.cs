/*
 * Builds a spreadsheet of failed controls in stages. CreateFile opens the workbook, adds a sheet,
 * prepares the cell styles and writes a header block. UnloadControlesList can then be called any
 * number of times, and each call appends one row per item. SaveAndCloseFile sets the column widths
 * and writes the workbook back to File. LastY and base_index carry the next row and the running
 * sequence number from call to call, so CreateFile must succeed before anything else is called,
 * because the sheet and styles are null until then. Progress, completion and failure are reported
 * through the inherited Rise_ methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
//
using BELLERIA.BLL.Objects.QUAVEVIA;
//
namespace IXRIFEN.Report.Helper.ControleProcessor
{
    public class DRAROLIOControleUnloader :IXRIFENInformerBase
    {
        /// <summary>
        /// Becomes true only at the end of a successful CreateFile. It stays false when the
        /// workbook cannot be opened.
        /// </summary>
        public bool FileCreated = false;
        // стили
        NPOI.SS.UserModel.ICellStyle style_empty = null;
        /// <summary>
        /// All styles are created once in CreateFile against wb and are shared by every later row.
        /// They cannot be used with another workbook.
        /// </summary>
        NPOI.SS.UserModel.ICellStyle style_bold_italic = null;
        NPOI.SS.UserModel.ICellStyle style_bold_italic_border_grey = null;
        NPOI.SS.UserModel.ICellStyle style_border = null;
        NPOI.SS.UserModel.ICellStyle style_border_wrap = null;
        NPOI.SS.UserModel.ICellStyle style_bold_italic_border_all_center_grey = null;

        NPOI.SS.UserModel.ICellStyle style_border_all_centered = null;
        NPOI.SS.UserModel.ICellStyle style_border_green = null;
        NPOI.SS.UserModel.ICellStyle style_border_red = null;
        //
        NPOI.SS.UserModel.IWorkbook wb = null;
        /// <summary>
        /// The single sheet that every write goes to. It is null until CreateFile has opened the
        /// workbook.
        /// </summary>
        NPOI.SS.UserModel.ISheet sheet = null;
        //
        public Document DRAROLIO = null;
        /// <summary>
        /// From and To are only printed in the header, as long date strings.
        /// </summary>
        public DateTime From = DateTime.MinValue;
        public DateTime To = DateTime.MinValue;
        //
        public string File = String.Empty;

        //
        public int LastY = -1;
        /// <summary>
        /// Sequence number for column 1. CreateFile sets it to 1, and it keeps rising across
        /// repeated UnloadControlesList calls, so numbering continues from one batch to the next.
        /// LastY is the 1-based row for the next write and is -1 before CreateFile.
        /// </summary>
        public int base_index = -1;
        /// <summary>
        /// инициализация выгрузчика
        /// </summary>
        public DRAROLIOControleUnloader(string file, Document drarolio, DateTime from, DateTime to)
        {
            this.DRAROLIO = drarolio;
            this.From = from;
            this.To = to;
            this.File = file;
        }
        /// <summary>
        /// Запуск процесса выгрузки контролей
        /// </summary>
        /// <returns>true - файл удачно создан и выгружен начальные данные</returns>
        public bool CreateFile()
        {
            bool res = false;
            // If the workbook cannot be opened, the method cancels and returns false, and the
            // sheet, the styles and FileCreated stay untouched.
            try { wb = NPOIExcelXLSXHelper.GetWorkBook(this.File); }
            catch
            {
                this.Rise_OnCancel( IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
                return res;
            }
            sheet = NPOIExcelXLSXHelper.GetNewWorkSheet(wb);
            // Print setup applies to the new sheet only.
            sheet.PrintSetup.Landscape = true;
            sheet.PrintSetup.PaperSize = 9;
            sheet.FitToPage = false;
            //
            style_empty = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, false);
            style_bold_italic = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, false);
            // создаем "свои" стили
            style_bold_italic_border_grey = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true);
            style_bold_italic_border_grey.WrapText = true;
            style_bold_italic_border_grey.VerticalAlignment = VerticalAlignment.Center;
            style_bold_italic_border_grey.FillForegroundColor = HSSFColor.Grey25Percent.Index;
            style_bold_italic_border_grey.FillPattern = FillPattern.SolidForeground;
            style_bold_italic_border_grey.Alignment = HorizontalAlignment.Left;
            // This header style uses the five-argument overload, unlike the four-argument one
            // above, and is then centred for the narrow columns.
            style_bold_italic_border_all_center_grey = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true, true);

            style_bold_italic_border_all_center_grey.WrapText = true;
            style_bold_italic_border_all_center_grey.VerticalAlignment = VerticalAlignment.Center;
            style_bold_italic_border_all_center_grey.Alignment = HorizontalAlignment.Center;
            style_bold_italic_border_all_center_grey.FillForegroundColor = HSSFColor.Grey25Percent.Index;
            style_bold_italic_border_all_center_grey.FillPattern = FillPattern.SolidForeground;

            style_border = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            // создаем "свои" стили
            style_border_wrap = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_border_wrap.WrapText = true;
            // The "text" data format makes the control comments show as entered instead of being
            // formatted as numbers or dates.
            style_border_wrap.DataFormat = wb.CreateDataFormat().GetFormat("text");
            style_border_all_centered = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_border_all_centered.Alignment = HorizontalAlignment.Center;
            style_border_all_centered.VerticalAlignment = VerticalAlignment.Center;
            style_border_green = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_border_green.FillPattern = FillPattern.SolidForeground;
            style_border_green.FillForegroundColor = HSSFColor.LightGreen.Index;
            style_border_red = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_border_red.FillPattern = FillPattern.SolidForeground;
            style_border_red.FillForegroundColor = HSSFColor.LightOrange.Index;
            style_border_red.Alignment = HorizontalAlignment.Center;
            style_border_red.VerticalAlignment = VerticalAlignment.Center;
            //
            LastY = 1;
            //НАЗВАНИЕ Мед.Орг.
            if (this.DRAROLIO != null)
            {
                // Row 1 holds the organisation label in column 1 and its summary in column 4. When
                // DRAROLIO is null, the row is left empty but is still skipped, so the rows below
                // keep their positions.
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_MO_NAME, style_bold_italic);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 4, this.DRAROLIO.Summary);
            }
            //
            LastY++;
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.PERIOD_FROM, style_bold_italic);
            // ToLongDateString follows the current culture, so the date text depends on the
            // machine's locale.
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 4, this.From.ToLongDateString());
            LastY++;
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.PERIOD_TO, style_bold_italic);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 4, this.To.ToLongDateString());

            //
            LastY++;//пустая строка
            //
            LastY++;
            //
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 1, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_NPP, style_bold_italic_border_all_center_grey);
            // Trace of the layout: row 1 organisation, row 2 from, row 3 to, row 4 blank, row 5
            // column titles. The titles in columns 1 and 2 are centred, and columns 3 to 7 are
            // left aligned.
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 2, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_RESULT_NAME, style_bold_italic_border_all_center_grey);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 3, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CONTROLE_NAME, style_bold_italic_border_grey);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 4, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_LEFT, style_bold_italic_border_grey);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 5, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_RIGHT, style_bold_italic_border_grey);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 6, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DIFFER, style_bold_italic_border_grey);
            NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 7, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REPORT_NAME, style_bold_italic_border_grey);

            // LastY is now 6, the first data row.
            LastY++;
            //
            base_index = 1;
            //
            FileCreated = true;
            res = true;
            return res;
        }
        /// <summary>
        /// Выгрузка итеммов контроля в файл
        /// </summary>
        public bool UnloadControlesList(List<ReportControleItem> items)
        {
            // Passes an empty report summary, so column 7 of each row is blank.
            return UnloadControlesList(items, String.Empty);
        }
        public bool UnloadControlesList(List<ReportControleItem> items, string ReportSummary)
        {
            bool res = false;
            //проваленные контроли 
            foreach (ReportControleItem item in items)
            {
                // Ticks progress with the running number, which continues across calls, and the
                // item comment.
                Rise_OnCounterTick(base_index, item.Comment);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 1, base_index, style_border_all_centered);
                // Column 2 always gets the failed label. The item's status is not checked here, so
                // the caller must pass only the items that belong in this list.
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 2,  IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CONTROLE_FAILED, style_border_red);
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 3, item.Comment, style_border_wrap);
                // A missing value is written as an empty string in the same bordered style, so the
                // table grid has no gaps.
                if (item.LastResultLeft.HasValue)
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 4, (double)item.LastResultLeft.Value, style_border_all_centered);
                else NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 4, string.Empty, style_border_all_centered);
                if (item.LastResultRight.HasValue)
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 5, (double)item.LastResultRight.Value, style_border_all_centered);
                else NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 5, string.Empty, style_border_all_centered);
                
                // Column 6 is left minus right when both values exist, for example 10 and 7 give
                // 3. When only one value exists, that value is written. When neither exists, no
                // cell is written and the border is missing there.
                if (item.LastResultLeft.HasValue && item.LastResultRight.HasValue)
                {
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 6, (double)(item.LastResultLeft.Value - item.LastResultRight.Value), style_border_all_centered);
                }
                else if (item.LastResultLeft.HasValue)
                {
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 6, (double)item.LastResultLeft.Value, style_border_all_centered);
                }
                else if (item.LastResultRight.HasValue)
                {
                    NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 6, (double)item.LastResultRight.Value, style_border_all_centered);
                }
                NPOIExcelXLSXHelper.SetCellValue1Based(sheet, LastY, 7, ReportSummary, style_border_wrap);
                // Both counters advance once per item, so the row and the sequence number move
                // together.
                LastY++;
                base_index++;
            }
            return res;
        }
        /// <summary>
        /// запуск процесса сохранения файла после системы контролей
        /// </summary>
        public bool SaveAndCloseFile()
        {
            bool res = false;
            try
            {
                // Column indices here are 0-based, whereas SetCellValue1Based uses 1-based ones.
                // Index 0 is the number column, 1 the result, 2 the control text and 6 the report
                // name.
                sheet.SetColumnWidth(0, 1200);
                sheet.AutoSizeColumn(1);
                sheet.SetColumnWidth(1, 3000);
                sheet.SetColumnWidth(2, 11000);
                sheet.SetColumnWidth(6, 11000);
                //
                NPOIExcelXLSXHelper.SaveWorkBook(wb, File);
                res = true;
                this.Rise_OnDone();
            }
            catch
            {
                this.Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CANNOT_OPEN_EXCEL);
                res = false;
            }
            return res;
        }
    }
}
