using System;

namespace BELLERIA.BLL.ConfigurationProvider
{
    /// <summary>
    /// Описание атрибута сайта
    /// </summary>
    public interface ISiteDescriptionAttribute
    {
        /// <summary>
        /// Key of the attribute in ISiteDescription.Attributes.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Обязательный
        /// </summary>
        bool Mandatory { get; set; }

        /// <summary>
        /// Stored as text and read according to ValueType.
        /// </summary>
        string Value { get; set; }

        /// <summary>
        /// Значение может иметь значение null
        /// </summary>
        bool Nullable { get; set; }

        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        string Default { get; }

        /// <summary>
        /// Системный атрибут
        /// </summary>
        bool System { get; }

        /// <summary>
        /// Только для чтения ?
        /// </summary>
        bool ReadOnly { get; }

        /// <summary>
        /// Тип значений <see cref="SiteDescriptionAttributeType"/>
        /// </summary>
        SiteDescriptionAttributeType ValueType { get; set; }
    }

    /// <summary>
    /// Тип значений атрибутов
    /// </summary>
    public enum SiteDescriptionAttributeType
    {
        /// <summary>
        /// Values are always kept as strings; ValueType tells how to parse them.
        /// </summary>
        type_string = 0,
        type_integer = 1,
        type_boolean = 2,
    }


}
