using System;

// Реализация EventArgs для события добавления/удаление ExtraCell
#region ExtraCellArgsClass
namespace IXRIFEN.GUI.Action.TablePreview
{
    /// <summary>
    /// Класс аргументов события добавления/удаление ExtraCell
    /// </summary>
    public class ExtraCellArgs : EventArgs
    {
        /// <summary>
        /// Возвращает экземпляр ячейки в оперативном отчете.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS ExtraCell
        {
            get
            {
                return ExtraCell_;
            }
        }
        // экземпляр ячейки в оперативном отчете
        private BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS ExtraCell_ = null;

        /// <summary>
        /// Конструктор класса ExtraCellArgs
        /// </summary>
        /// <param name="extraCell"></param>
        public ExtraCellArgs(BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS extraCell)
        {
            // The argument is stored as given, with no null check, so handlers may receive a null
            // ExtraCell.
            ExtraCell_ = extraCell;
        }
    }
}
#endregion ExtraCellArgsClass
