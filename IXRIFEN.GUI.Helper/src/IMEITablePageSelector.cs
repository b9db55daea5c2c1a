namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Интерфейс для работы с таблицами
    /// </summary>
    public interface IMEITablePageSelector
    {
        /// <summary>
        /// Активная функция для работы с выбором страницы в таблице
        /// </summary>
        /// <param name="pieceCode">Код таблицы</param>
        /// <param name="tableCode">Код подтаблицы</param>
        void ActivateTablePage(string pieceCode, string tableCode);
    }
}
