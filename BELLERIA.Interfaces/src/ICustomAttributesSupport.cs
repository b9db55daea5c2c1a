namespace BELLERIA
{
    /// <summary>
    /// Поддержка пользовательских атрибутов
    /// </summary>
    public interface ICustomAttributesSupport
    {
        /// <summary>
        /// Получить пользовательский атрибут по имени
        /// </summary>
        /// <param name="attributeName">имя пользовательского атрибута</param>
        /// <returns>атрибут</returns>
        ICustomAttribute AttributeByName(string attributeName);

        /// <summary>
        /// Получить пользовательский атрибут по имени
        /// </summary>
        /// <param name="attributeName">имя пользовательского атрибута</param>
        /// <returns>строка значения атрибута в случае успеха, null в случае ошибки</returns>
        string CustomAttributeGetString(string attributeName);

        /// <summary>
        /// Получить пользовательский атрибут по имени
        /// </summary>
        /// <param name="attributeName">имя пользовательского атрибута</param>
        /// <returns>данные атрибута в случае успеха, null в случае ошибки или неподходящего типа</returns>
        object CustomAttributeGetTypedValue(string attributeName);

        /// <summary>
        /// Имя файла атрибутов
        /// </summary>
        string CustomAttributesFileName { get; }
    }
}
