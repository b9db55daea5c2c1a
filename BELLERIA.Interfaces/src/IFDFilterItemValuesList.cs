using System;
using BELLERIA.BLL;


namespace BELLERIA
{
    /// <summary>
    /// Интерфейс для работы с выборкой фильтра фильтра.
    /// </summary>
    public interface IFDFilterItemValuesList
    {
        /// <summary>
        /// Внутренний идентификатор фильтра (для движка)
        /// </summary>
        Guid internalID { get; }

        /// <summary>
        /// Родительский идентификатор фильтра(для движка)
        /// </summary>
        Guid parentID { get; }

        /// <summary>
        /// Тип операции запроса для выборки данных из
        /// SELECT field1, field2 FROM values;
        /// </summary>
        FDFilter_operand Operand { get; set; }

        /// <summary>
        /// Часть, которая содержит SELECT xxx FROM
        /// </summary>
        string Part { get; set; }

        /// <summary>
        /// Поле выборки
        /// </summary>
        string SelectField { get; set; }

        /// <summary>
        /// Поле правой выборки
        /// </summary>
        string Field { get; set; }

        /// <summary>
        /// Фильтрующее значение
        /// </summary>
        Object Value { get; set; }
    }
}
