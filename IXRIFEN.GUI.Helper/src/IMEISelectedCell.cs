namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// A cell is addressed by five codes, from report down to column, in the same order the
    /// selection methods take them.
    /// </summary>
    public interface IMEISelectedCell
    {
        /// <summary>
        /// Код указывающий на отчет
        /// </summary>
        string ReportCode { get; }

        /// <summary>
        /// Код таблицы
        /// </summary>
        string PieceCode { get; }

        /// <summary>
        /// Код подтаблицы
        /// </summary>
        string TableCode { get; }

        /// <summary>
        /// Код строки
        /// </summary>
        string RowCode { get; }

        /// <summary>
        /// Код колонки
        /// </summary>
        string HeaderCode { get; }
    }
}
