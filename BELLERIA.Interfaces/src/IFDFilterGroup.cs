using System;
using System.Collections.Generic;
using BELLERIA.BLL;


namespace BELLERIA
{
    /// <summary>
    /// Представляет условие запроса
    /// </summary>
    public interface IFDFilterGroup
    {
        /// <summary>
        /// Связанная фильтрация (например, строки документа и документ)
        /// </summary>
        List<IFDFilterGroup> ChildGroups { get; }

        /// <summary>
        /// Описание (для терминальных клиентов (например, параметры строкового поля).
        /// если ID указанно, то при 
        /// попытке внести его в коллекцию IFDFilter, 
        /// если есть группа с таким ID значения полей
        /// существующей группы заменяться на значения
        /// поступающей группы (внутренние условия также остаются без изменений,
        /// но перекрывать их запрещено).
        /// </summary>
        string ID { get; set; }

        /// <summary>
        /// Внутренний идентификатор фильтра (для движка)
        /// </summary>
        Guid internalID { get; set; }

        /// <summary>
        /// Родительский идентификатор фильтра (для движка)
        /// </summary>
        Guid parentID { get; }

        /// <summary>
        /// Установить последовательность перебора данных запроса
        /// </summary>
        int Sequence { get; set; }

        /// <summary>
        /// Тип операции группы фильтров
        /// </summary>
        FDFilterGroup_operand Operand { get; set; }

        /// <summary>
        /// Список выполняемых фильтров
        /// </summary>
        List<IFDFilterItem> Filters { get; set; }

        /// <summary>
        /// Добавить фильтр
        /// </summary>
        /// <param name="filter_item">Фильтр</param>
        /// <returns>Успех/неудача</returns>
        bool AddFilter(IFDFilterItem filter_item);

        /// <summary>
        /// Добавить условие запроса
        /// </summary>
        /// <remarks>
        /// left_value + operand + right_value
        ///</remarks>
        /// <param name="left_value">Левый операнд фильтра</param>
        /// <param name="operand">Операция - тип операции 
        /// фильтра для массива значений значение игнорируется
        ///</param>
        /// <param name="right_value">Правый операнд фильтра</param>
        /// <returns>
        /// Добавленное условие запроса FDFilterItem
        /// </returns>
        IFDFilterItem AddFilter(string left_value, FDFilter_operand operand, object right_value);

        /// <summary>
        /// Добавить условие запроса
        /// </summary>
        /// <remarks>
        /// left_value + operand + right_value
        ///</remarks>
        /// <param name="left_value">Левый операнд фильтра</param>
        /// <param name="operand">Операция - тип операции 
        /// фильтра для массива значений значение игнорируется
        ///</param>
        /// <param name="right_value">Правый операнд фильтра</param>
        /// <param name="check_existance">
        /// Проверить существование условия, 
        /// если есть пункт фильтра с подобными полями value, operand, 
        /// то возвращается существующий фильтр.
        ///</param>
        /// <returns>
        /// Добавленное условие запроса FDFilterItem
        /// null - неудача
        /// </returns>
        IFDFilterItem AddFilter(string left_value, FDFilter_operand operand, object right_value, bool check_existance);

        /// <summary>
        /// Добавить группу фильтров
        /// (условие ИЛИ)
        /// </summary>
        /// <param name="group">группа фильтров</param>
        bool AddFilterGroup(IFDFilterGroup group);

        /// <summary>
        /// Добавить блок фильтров
        /// (условия ИЛИ)
        /// </summary>
        /// <param name="operand">Операция группы фильтров</param>
        /// <param name="sequence">Последовательность перебора данных запроса</param>
        /// <param name="comment">Комментарий условий запроса</param>
        /// <param name="ID">
        /// идентификатор группы запроса
        ///</param>
        /// <returns>
        /// Добавленный блок ФИЛЬТРОВ (Инсайд условия запроса)
        /// </returns>
        IFDFilterGroup AddFilterGroup(FDFilterGroup_operand operand, int sequence, string comment, string ID);

        /// <summary>
        /// Добавить комплексный фильтр, т.е. группу фильтров на основе фильтров,
        /// переданных в filters
        /// </summary>
        /// <param name="operand">Операция группы фильтров</param>
        /// <param name="sequence">Последовательность перебора данных запроса</param>
        /// <param name="comment">Комментарий условий запроса</param>
        /// <param name="filters">
        /// Фильтры для внесения в группу
        ///</param>
        /// <returns>
        /// Добавленный блок ФИЛЬТРОВ (Инсайд условия запроса)
        /// </returns>
        IFDFilterGroup AddFilterGroup(FDFilterGroup_operand operand, int sequence, string comment, List<IFDFilterItem> filters);

        /// <summary>
        /// Добавить комплексный фильтр, т.е. группу фильтров на основе фильтров,
        /// переданных в filters
        /// </summary>
        /// <param name="operand">Операция группы фильтров</param>
        /// <param name="sequence">Последовательность перебора данных запроса</param>
        /// <param name="comment">Комментарий условий запроса</param>
        /// <param name="left_value">Левый операнд фильтра</param>
        /// <param name="item_operand">
        /// Операция - тип операции 
        /// фильтра, значение игнорируется в случае исключительных операций
        ///</param>
        /// <param name="right_value">Правый операнд фильтра</param>
        /// <returns>
        /// Добавленный блок ФИЛЬТРОВ (Инсайд условия запроса)
        /// </returns>
        IFDFilterGroup AddFilterGroup(FDFilterGroup_operand operand, int sequence, string comment,
            string left_value, FDFilter_operand item_operand, object right_value);

        /// <summary>
        /// Получить или создать фильтрующий блок
        /// </summary>
        /// <param name="ID">
        /// Идентификатор группы фильтров
        /// </param>
        /// <param name="create">Создать на случай если такого идентификатора нет в списке</param>
        /// <param name="operand">на случай если создать</param>
        /// <returns>Группа фильтров</returns>
        IFDFilterGroup GetGroup(string ID, FDFilterGroup_operand operand, bool create);


        /// <summary>
        /// Группа фильтра пустая
        /// </summary>
        bool IsEmpty { get; }
    }
}
