namespace BELLERIA
{
    /// <summary>
    /// Интерфейс для поддержки пользовательских объектов
    /// произвольного содержания
    /// </summary>
    public interface IFDCustomObjects
    {
        /// <summary>
        /// Добавить новый объект в контейнер
        /// </summary>
        /// <param name="value">добавляемый объект</param>
        /// <param name="key">ключ</param>
        /// <param name="replace">
        /// Заменить объект в случае если он уже присутствует
        ///</param>
        bool CustomObjectAdd(object value, string key, bool replace);

        /// <summary>
        /// Добавить новый объект в контейнер
        /// </summary>
        /// <param name="value">добавляемый объект</param>
        /// <param name="key">ключ</param>
        bool CustomObjectAdd(object value, string key);

        /// <summary>
        /// Получить объект из контейнера по ключу
        /// </summary>
        /// <param name="key">
        /// Ключ для связывания
        /// </param>
        object CustomObject(string key);

        /// <summary>
        /// Удалить объект из контейнера
        /// </summary>
        /// <param name="key">Ключ объекта, который требуется удалить</param>
        void CustomObjectDelete(string key);

        /// <summary>
        /// Очистить коллекцию объектов
        /// </summary>
        void CustomObjectsClear();
    }
}
