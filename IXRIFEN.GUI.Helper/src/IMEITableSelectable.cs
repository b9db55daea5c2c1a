using System.Drawing;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Highlights cells by their full five-code address. DeSelectCell drops one cell, while
    /// ClearSelection drops every selected cell.
    /// </summary>
    public interface IMEITableSelectable
    {
        /// <summary>
        /// Выбор ячейки
        /// </summary>
        /// <param name="ReportCode">Код отчета</param>
        /// <param name="PieceCode">Код таблицы</param>
        /// <param name="TableCode">Код страницы</param>
        /// <param name="RowCode">Код строки</param>
        /// <param name="HeaderCode">Код колонки</param>
        void SelectCell(string ReportCode, string PieceCode, string TableCode, string RowCode, string HeaderCode);

        /// <summary>
        /// Same address as SelectCell, plus the highlight color to use.
        /// </summary>
        void SelectCellEx(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode, Color select_color);
        /// <summary>
        /// Отмена выбор ячейки
        /// </summary>
        /// <param name="ReportCode">Код отчета</param>
        /// <param name="PieceCode">Код таблицы</param>
        /// <param name="TableCode">Код страницы</param>
        /// <param name="RowCode">Код строки</param>
        /// <param name="HeaderCode">Код колонки</param>
        void DeSelectCell(string ReportCode, string PieceCode, string TableCode, string RowCode, string HeaderCode);

        /// <summary>
        /// Очистка выбора
        /// </summary>
        void ClearSelection();
    }
}
