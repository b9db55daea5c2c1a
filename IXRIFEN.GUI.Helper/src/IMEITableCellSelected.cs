using System;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Implemented by tables that report the user's cell picks. Subscribers receive the picked cell
    /// as the event argument.
    /// </summary>
    public interface IMEITableCellSelected
    {
        /// <summary>
        /// Получить последнюю выбранную ячейку
        /// </summary>
        /// <returns></returns>
        IMEISelectedCell GetLastSelectedCell();
        /// <summary>
        /// Событие указывающее на то, что со стороны пользователя выбрана ячейка таблица
        /// </summary>
        event EventHandler<IMEISelectedCell> OnCellSelect;
    }
}
