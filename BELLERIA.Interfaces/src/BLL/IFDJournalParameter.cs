using System;
using System.Collections.Generic;
using System.Data;

using static BELLERIA.FDEnum;
using BELLERIA.Constants;
using BELLERIA;

namespace BELLERIA.BLL
{
    /// <summary>
    /// Столбец журнала с параметрами отображения
    /// </summary>
    public interface IFDJournalParameterColumn : IComparable, IComparable<IFDJournalParameterColumn>, IEquatable<IFDJournalParameterColumn>
    {
        /// <summary>
        /// Видимый столбец
        /// </summary>
        bool Visible { get; set; }
        /// <summary>
        /// Системный столбец
        /// </summary>
        bool System { get; set; } 
        /// <summary>
        /// Имя столбца в базе
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Заголовок по умочанию
        /// </summary>
        string DefaultCaption { get; set;}
        /// <summary>
        /// Заголовок
        /// </summary>
        string Caption { get; set; }
        /// <summary>
        /// Код языка
        /// </summary>
        string Language { get; set; }
        /// <summary>
        /// Имя представления, по идентификатору параметров столбца представления
        /// </summary>
        Dictionary<string, IFDJournalParameterViewColumn> ViewColumns { get; set; }
        /// <summary>
        /// Вид сортировки столбца
        /// </summary>
        ColumnSortType SortType { get; set; }
        /// <summary>
        /// Представительный тип поля
        /// </summary>
        DbType ViewDbType { get; }
        /// <summary>
        /// Порядок колонки
        /// </summary>
        int Sequence { set; get; }
        /// <summary>
        /// Stores an extra attribute under a key.
        /// </summary>
        void CustomAttributeSet(string key, object value);
        /// <summary>
        /// Reads an attribute stored by CustomAttributeSet under the same key.
        /// </summary>
        object CustomAttributeGet(string key);
        /// <summary>
        /// Тип поля
        /// </summary>
        Type FDFieldType { get; set; }
    }
    /// <summary>
    /// Параметры представления
    /// </summary>
    public interface IFDJournalParameterSource
    {
        /// <summary>
        /// Имя представления
        /// </summary>
        string Name { get; set;}
        /// <summary>
        /// Наименование представления без учета подстановок
        /// </summary>
        string Caption { get; set;}
        /// <summary>
        /// Источник данных
        /// </summary>
        DataView DataSource { get; set; }
        /// <summary>
        /// Фильтр выборки
        /// </summary>
        IFDFilter Filter { get; set; }
        /// <summary>
        /// Обязательный фильтр выборки, должен быть передан в параметре с именем MandatoryFilter 
        /// </summary>
        IFDFilter MandatoryFilter { get; set; }
        /// <summary>
        /// Последняя дата модификации
        /// </summary>
        DateTime MaxChanged { get; set; }
    }
}
