using System;

using BELLERIA;
using BELLERIA.JSON;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Action.TablePreview
{
    /// <summary>
    /// Делегат для собыйтия связвнного с действиями вытолняемыми со шпаргалкой
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ExtraCellEvent(object sender, ExtraCellArgs e);

    /// <summary>
    /// Интерфейс для входа в форму редактирования шпаргалки
    /// </summary>
    interface IMEIExtraCellEditor
    {
        /// <summary>
        /// Возникает при инициализации формы редактора шпаргалки
        /// </summary>
        event EventHandler OnShow;
        /// <summary>
        /// Возникает при создании новой шпаргалки
        /// </summary>
        event ExtraCellEvent OnExtraCellCreated;
        /// <summary>
        /// Возникает при изменении шпаргалки
        /// </summary>
        event ExtraCellEvent OnExtraCellChanged;

        /// <summary>
        /// Воздействует на шпаргалку
        /// </summary>
        /// <param name="extraCell"></param>
        void ChangeExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell);
        /// <summary>
        /// Инициализация данными
        /// </summary>
        /// <param name="cell_data"></param>
        void InitEx(JCellTagEx cell_data);
    }
}
