/*
 * Builds three cell styles on one workbook in the constructor and exposes them as public fields
 * that writers apply to cells. Dispose only clears the fields.
 */
using System;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Cell styles of a workbook, created once so that rows written to it reuse them.
    /// </summary>
    public class NPOIStyles : IDisposable
    {
        /// <summary>
        /// Grey, centred, wrapped style.
        /// </summary>
        public ICellStyle style_bold_italic_border_all_center_grey = null;
        public ICellStyle style_border_all_centered = null;
        public ICellStyle style_border_wrap = null;

        /// <summary>
        /// The styles belong to wb, so they must only be applied to cells of that workbook.
        /// </summary>
        public NPOIStyles(IWorkbook wb)
        {
            style_bold_italic_border_all_center_grey = NPOIExcelXLSXHelper.CreateCellStyle(wb, true, true, true, true);
            style_bold_italic_border_all_center_grey.WrapText = true;
            style_bold_italic_border_all_center_grey.VerticalAlignment = VerticalAlignment.Center;
            style_bold_italic_border_all_center_grey.Alignment = HorizontalAlignment.Center;
            // The fill colour is shown only because the pattern below is SolidForeground; without
            // it the cell stays unfilled.
            style_bold_italic_border_all_center_grey.FillForegroundColor = HSSFColor.Grey25Percent.Index;
            style_bold_italic_border_all_center_grey.FillPattern = FillPattern.SolidForeground;

            // Bordered, centred in both directions, without wrapping.
            style_border_all_centered = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_border_all_centered.Alignment = HorizontalAlignment.Center;
            style_border_all_centered.VerticalAlignment = VerticalAlignment.Center;

            // Bordered and wrapped, with default alignment.
            style_border_wrap = NPOIExcelXLSXHelper.CreateCellStyle(wb, false, false, true);
            style_border_wrap.WrapText = true;
        }

        /// <summary>
        /// The styles stay in the workbook; only the references are dropped.
        /// </summary>
        public void Dispose()
        {
            // After this the fields are null; the styles created in the workbook stay there.
            style_bold_italic_border_all_center_grey = null;
            style_border_all_centered = null;
            style_border_wrap = null;
        }
    }
}
