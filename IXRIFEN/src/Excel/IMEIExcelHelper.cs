namespace IXRIFEN.Excel
{
    /// <summary>
    /// Cells are addressed by sheet index, X as the row and Y as the column. Whether the indices
    /// start at 0 or 1 is decided by the implementation, and callers must use the same convention.
    /// Methods that return bool report success or failure instead of throwing.
    /// </summary>
    public interface IMEIExcelHelper
    {
        /// <summary>
        /// Open Default Library
        /// </summary>
        /// <param name="visible">For Excell</param>
        /// <param name="DisplayAlerts">For Excell</param>
        /// <returns>if true => it was success</returns>
        bool OpenDocument(string path, bool Create, bool visible, bool DisplayAlerts);

        /// <summary>
        /// Close Default Library
        /// </summary>
        bool CloseDocument(bool Save);

        /// <summary>
        /// Converts Cell Address into Column Name
        /// </summary>
        /// <param name="last_address">Cell Address to Be Converted</param>
        /// <returns>Returns Result Of Conversion in Text Format</returns>
        string CellAddress2ColumnName(string last_address);

        /// <summary>
        /// Converts Cell Address into Row Index
        /// </summary>
        /// <param name="last_address">Cell Address to Be Converted</param>
        /// <returns>Returns Result of Conversion in Integer</returns>
        int CellAddress2RowIndex(string last_address);

        /// <summary>
        /// Getting Format-Cell of Cell
        /// </summary>
        /// <param name="work_sheet">a page in Excell as Page</param>
        /// <param name="X">Row Index</param>
        /// <param name="Y">Colunm Index</param>
        /// <returns></returns>
        string GetCellFormat(int work_sheet, int X, int Y);

        /// <summary>
        /// Getting a Value in a Cell
        /// </summary>
        /// <param name="work_sheet">a page in Excell as Page</param>
        /// <param name="X">Row Index</param>
        /// <param name="Y">Colunm Index</param>
        /// <returns></returns>
        string GetCellFormula(int work_sheet, int X, int Y);

        /// <summary>
        /// Getting a object Value in a Cell
        /// </summary>
        /// <param name="work_sheet">a page in Excell as Page</param>
        /// <param name="X">Row Index</param>
        /// <param name="Y">Colunm Index</param>
        /// <returns></returns>
        object GetCellValueObject(int work_sheet, int X, int Y);

        /// <summary>
        /// Getting a Value in a Cell
        /// </summary>
        /// <param name="work_sheet">a page in Excell as Page</param>
        /// <param name="X">Row Index</param>
        /// <param name="Y">Colunm Index</param>
        /// <returns></returns>
        string GetCellValueString(int work_sheet, int X, int Y);

        /// <summary>
        /// Getting the number of Worksheets in the Workbook
        /// </summary>
        /// <returns></returns>
        int GetSheetsCount();

        /// <summary>
        /// Getting the column index of the given column name
        /// </summary>
        /// <param name="CellColumnName">column name</param>
        /// <returns>-1 => not found</returns>
        int GetExcellIndexByName(string CellColumnName);

        /// <summary>
        /// Getting the column name of the given column index
        /// </summary>
        /// <param name="columnNumber">column index</param>
        /// <returns></returns>
        string GetExcelColumnName(int columnNumber);

        /// <summary>
        /// Setting a Value in a Cell
        /// </summary>
        /// <param name="work_sheet">a page in Excell as Page</param>
        /// <param name="X">Row Index</param>
        /// <param name="Y">Colunm Index</param>
        /// <param name="Value2Set">any type of value as object</param>
        /// <returns></returns>
        bool SetCellValueDecimal(int work_sheet, int X, int Y, decimal Value2Set);

        /// <summary>
        /// Setting a Value in a Cell
        /// </summary>
        /// <param name="work_sheet">a page in Excell as Page</param>
        /// <param name="X">Row Index</param>
        /// <param name="Y">Colunm Index</param>
        /// <param name="Value2Set">any type of value as object</param>
        /// <returns></returns>
        bool SetCellValueObject(int work_sheet, int X, int Y, object Value2Set);

        /// <summary>
        /// Setting a Value in a Cell
        /// </summary>
        /// <param name="work_sheet">a page in Excell as Page</param>
        /// <param name="X">Row Index</param>
        /// <param name="Y">Colunm Index</param>
        /// <param name="Value2Set">any type of value as object</param>
        /// <returns></returns>
        bool SetCellValueString(int work_sheet, int X, int Y, string Value2Set);
    }
}
