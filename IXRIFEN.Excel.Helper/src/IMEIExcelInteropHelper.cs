using System.Collections.Generic;

namespace IXRIFEN.Excel.Helper
{
    /// <summary>
    /// Every COM object crosses this contract typed as object, so callers can use it without
    /// referencing the Excel interop assembly; each object argument must be the matching Excel
    /// object returned by the Get methods.
    /// </summary>
    public interface IMEIExcelInteropHelper
    {
        /// <summary>
        /// Converts the cell address to column name.
        /// </summary>
        /// <param name="last_address">The last_address.</param>
        string CellAddress2ColumnName(string last_address);
        /// <summary>
        /// Converts the cell address to a row index.
        /// </summary>
        /// <param name="last_address">The last_address</param>
        int CellAddress2RowIndex(string last_address);
        /// <summary>
        /// Gets the cell format.
        /// </summary>
        /// <param name="work_sheet">The work_sheet.</param>
        /// <param name="X">The x.</param>
        /// <param name="Y">The y.</param>
        object GetCellFormat(object work_sheet, int X, int Y);
        /// <summary>
        /// Gets the cell formula.
        /// </summary>
        /// <param name="work_sheet">The work_sheet.</param>
        /// <param name="X">The x.</param>
        /// <param name="Y">The y.</param>
        string GetCellFormula(object work_sheet, int X, int Y);
        /// <summary>
        /// Gets the cell value object.
        /// </summary>
        /// <param name="work_sheet">The work_sheet.</param>
        /// <param name="X">The x.</param>
        /// <param name="Y">The y.</param>
        object GetCellValueObject(object work_sheet, int X, int Y);
        /// <summary>
        /// Gets the value of the cell.
        /// </summary>
        /// <param name="work_sheet">The work_sheet<see cref="object"/>.</param>
        /// <param name="X">The x<see cref="int"/>.</param>
        /// <param name="Y">The y<see cref="int"/>.</param>
        string GetCellValueString(object work_sheet, int X, int Y);
        /// <summary>
        /// Creates instance of excel
        /// </summary>
        /// <param name="create_new">The create_new.</param>
        /// <param name="visible">The visible.</param>
        /// <param name="DisplayAlerts">The display_alerts.</param>
        object GetExcelApplication(bool create_new, bool visible, bool DisplayAlerts);
        /// <summary>
        /// Gets the index of the excel column by its name.
        /// </summary>
        /// <param name="CellColumnName">Name of the cell column.</param>
        int GetExcellIndexByName(string CellColumnName);
        /// <summary>
        /// Gets the work book.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="ExcelApplication">The excel_application.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        /// <param name="DisplayAlerts">The display_alerts.</param>
        object GetWorkBook(string path, object ExcelApplication, bool visible, bool DisplayAlerts);
        /// <summary>
        /// Gets the work sheet.
        /// </summary>
        /// <param name="sheet">The sheet.</param>
        /// <param name="workbook">The workbook.</param>
        object GetWorkSheet(int sheet, object workbook);
        /// <summary>
        /// Sets the cell value decimal.
        /// </summary>
        /// <param name="work_sheet">The work_sheet.</param>
        /// <param name="X">The x.</param>
        /// <param name="Y">The y.</param>
        /// <param name="Value2Set">The value2_set.</param>
        bool SetCellValueDecimal(object work_sheet, int X, int Y, decimal Value2Set);
        /// <summary>
        /// Sets the cell value object.
        /// </summary>
        /// <param name="work_sheet">The work_sheet.</param>
        /// <param name="X">The x.</param>
        /// <param name="Y">The y.</param>
        /// <param name="Value2Set">The value2_set.</param>
        bool SetCellValueObject(object work_sheet, int X, int Y, object Value2Set);
        /// <summary>
        /// Sets the value of the cell.
        /// </summary>
        /// <param name="work_sheet">The work_sheet<see cref="object"/>.</param>
        /// <param name="X">The x<see cref="int"/>.</param>
        /// <param name="Y">The y<see cref="int"/>.</param>
        /// <param name="Value2Set">The value2_set<see cref="string"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        bool SetCellValueString(object work_sheet, int X, int Y, string Value2Set);

        /// <summary>
        /// Takes the same application object returned by GetExcelApplication; COM objects obtained
        /// from it should not be used after this call.
        /// </summary>
        void CloseExcel(object excelApp);
        
        /// <summary>
        /// Inverse of GetExcellIndexByName, converting a column number to its letters.
        /// </summary>
        string GetExcelColumnName(int columnNumber);

        /// <summary>
        /// Unlike the X and Y getters and setters, this names its coordinates row and column.
        /// </summary>
        void SelectCell(object work_sheet, int row, int column);

        /// <summary>
        /// Each pair supplies one cell's two coordinates; an empty list gives no cell to select.
        /// </summary>
        void SelectCells(object work_sheet, List<KeyValuePair<int, int>> valuesXY);

        /// <summary>
        /// The pair carries the active cell's two coordinates, read from the given application
        /// object rather than from a sheet, so it reflects whichever workbook and sheet that
        /// instance has active.
        /// </summary>
        KeyValuePair<int, int> GetActiveCellXY(object excelApp);

        /// <summary>
        /// The bool results of the setters give no detail on failure, so the reason is read back
        /// here.
        /// </summary>
        string LastError();
    }
}
