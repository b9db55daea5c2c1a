using System;

namespace BELLERIA.DLL.DataProvider.SQL.PostgreSQL
{
    /// <summary>
    /// Атрибут для параметров конфигурации из класса 
    /// </summary>
    public class SiteDescriptionAttribute : BELLERIA.BLL.ConfigurationProvider.ISiteDescriptionAttribute
    {
        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        public string Default { get; set; }

        /// <summary>
        /// Обязательность данного атрибута
        /// </summary>
        public bool Mandatory { get; set; }

        /// <summary>
        /// Имя атрибута по сайту
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Возможность значения набора атрибутов принимать пустые значения
        /// </summary>
        public bool Nullable { get; set; }

        /// <summary>
        /// Значение атрибута на сайте
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Тип содержимого поля
        /// </summary>
        public BELLERIA.BLL.ConfigurationProvider.SiteDescriptionAttributeType ValueType { get; set; }

        /// <summary>
        /// Признак системного параметра
        /// </summary>
        public bool System { get; set; }

        /// <summary>
        /// Признак параметра, доступного только для чтения
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Признак параметра, отображаемого как пароль
        /// </summary>
        public bool PasswordStyle { get; set; }

        /// <param name="default_value">Значение по умолчанию</param>
        /// <param name="mandatory">Обязательность данного атрибута</param>
        /// <param name="name">Имя атрибута по сайту</param>
        /// <param name="nullable">Возможность значения набора атрибутов принимать пустые значения</param>
        /// <param name="valueType">Тип содержимого поля</param>
        /// <param name="system">Признак системного параметра</param>
        /// <param name="readOnly">Признак параметра, доступного только для чтения</param>
        public SiteDescriptionAttribute(bool system, string default_value, bool mandatory, string name, bool nullable, BELLERIA.BLL.ConfigurationProvider.SiteDescriptionAttributeType valueType, bool readOnly)
        {
            // Value is always left null here; callers fill it in after construction, while Default
            // keeps the fallback text.
            Value = null;
            Default = default_value;
            Mandatory = mandatory;
            Name = name;
            Nullable = nullable;
            ValueType = valueType;
            this.System = system;
            ReadOnly = readOnly;
            PasswordStyle = false;
        }

        /// <param name="default_value">Значение по умолчанию</param>
        /// <param name="mandatory">Обязательность данного атрибута</param>
        /// <param name="name">Имя атрибута по сайту</param>
        /// <param name="nullable">Возможность значения набора атрибутов принимать пустые значения</param>
        /// <param name="valueType">Тип содержимого поля</param>
        /// <param name="system">Признак системного параметра</param>
        /// <param name="readOnly">Признак параметра, доступного только для чтения</param>
        /// <param name="passwordStyle">Признак параметра, отображаемого как пароль</param>
        public SiteDescriptionAttribute(bool system, string default_value, bool mandatory, string name, bool nullable, BELLERIA.BLL.ConfigurationProvider.SiteDescriptionAttributeType valueType, bool readOnly, bool passwordStyle)
        {
            // Same assignments as the seven-argument constructor, in the same order, apart from PasswordStyle.
            Value = null;
            Default = default_value;
            Mandatory = mandatory;
            Name = name;
            Nullable = nullable;
            ValueType = valueType;
            this.System = system;
            ReadOnly = readOnly;
            // PasswordStyle is taken from the passwordStyle argument.
            PasswordStyle = passwordStyle;
        }
    }
}
