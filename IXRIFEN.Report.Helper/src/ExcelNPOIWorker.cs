using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Reads a workbook file with NPOI, without a spreadsheet program. Sheets, columns (X) and rows
    /// (Y) are numbered from 1.
    /// </summary>
    public class ExcelNPOIWorker
    {
        private IWorkbook workbook_ = null;
        private IFormulaEvaluator evaluator_ = null;
        private string path_ = string.Empty;

        /// <summary>
        /// With Create, a missing file starts as an empty workbook. visible and DisplayAlerts
        /// concern a spreadsheet program's window and have no meaning here. False when the file
        /// cannot be read.
        /// </summary>
        public bool OpenDocument(string path, bool Create, bool visible, bool DisplayAlerts)
        {
            try
            {
                if (Create && !File.Exists(path))
                    workbook_ = Path.GetExtension(path).ToLower() == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
                else
                    workbook_ = NPOIExcelXLSXHelper.GetWorkBook(path);
            }
            catch
            {
                workbook_ = null;
            }
            if (workbook_ == null)
                return false;
            evaluator_ = workbook_.GetCreationHelper().CreateFormulaEvaluator();
            path_ = path;
            return true;
        }

        public int GetSheetsCount()
        {
            return workbook_ == null ? 0 : workbook_.NumberOfSheets;
        }

        /// <summary>
        /// The text the cell shows, formulas evaluated; null when the cell does not exist.
        /// </summary>
        public string GetCellValueString(int work_sheet, int X, int Y)
        {
            IRow row = workbook_.GetSheetAt(work_sheet - 1).GetRow(Y - 1);
            ICell cell = row == null ? null : row.GetCell(X - 1);
            if (cell == null)
                return null;
            return new DataFormatter().FormatCellValue(cell, evaluator_);
        }

        /// <summary>
        /// As GetCellValueString, with an empty string for a missing cell.
        /// </summary>
        public string GetCellValueStringNotNull(int work_sheet, int X, int Y)
        {
            return GetCellValueString(work_sheet, X, Y) ?? string.Empty;
        }

        /// <summary>
        /// With Save, the workbook is written back to the file it was opened from.
        /// </summary>
        public bool CloseDocument(bool Save)
        {
            if (workbook_ == null)
                return false;
            if (Save)
                NPOIExcelXLSXHelper.SaveWorkBook(workbook_, path_);
            workbook_.Close();
            workbook_ = null;
            evaluator_ = null;
            return true;
        }
    }
}
