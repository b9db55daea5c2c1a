namespace BELLERIA
{
    /// <summary>
    /// Поставщик пользовательских атрибутов
    /// </summary>
    public interface ICustomAttributesProvider
    {
        /// <summary>
        /// Файл пользовательских атрибутов
        /// </summary>
        string AttributesFileName { get; }

        /// <summary>
        /// Файл инициализирован
        /// </summary>
        bool Initialized { get; }

        /// <summary>
        /// Пользовательский атрибут по имени
        /// </summary>
        /// <param name="settingName">имя атрибута</param>
        /// <returns>атрибут</returns>
        ICustomAttribute AttributeByName(string settingName);

        /// <summary>
        /// Значение атрибута по имени
        /// </summary>
        /// <returns>nul в случае ошибки</returns>
        string CustomAttributeGetString(string attributeName);

        /// <summary>
        /// Значение атрибута по имени
        /// </summary>
        /// <returns>nul в случае ошибки или неподходящего типа</returns>
        object CustomAttributeGetTypedValue(string attributeName);
    }
}
