using System;
using BELLERIA.BLL;


namespace BELLERIA
{
    /// <summary>
    /// Интерфейс для работы с фильтром.
    /// Значение IFDFilterItem являются значением или
    /// выборкой из других полей.
    /// </summary>
    public interface IFDFilterItem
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
        /// Левое значение запроса (равно имя поля)
        /// client_code(equ string) 1001(string, type cast by db)
        /// </summary>
        string Left_value { get; set; }

        /// <summary>
        /// Тип операции запроса
        /// </summary>
        FDFilter_operand Operand { get; set; }

        /// <summary>
        /// Фильтрующее значение, для exist бессмысленно
        /// </summary>
        Object Rigth_value { get; set; }

        /// <summary>
        /// Режим выборки значения, для чего используется
        /// </summary>
        IFDFilterItemValuesList Rigth_values { get; set; }

        /// <summary>
        /// Добавить фильтр выборки (условие IN и EXIST)
        /// </summary>
        IFDFilterItemValuesList AddFilterValuesList(string Part, string SelectField, string Field, FDFilter_operand operand, Object Value);
    }
}
