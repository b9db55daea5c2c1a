/*
ПЕРЕЧЕНЬ ДЕЙСТВИЙ
0	CreateDocument	Создание документа
1	CreateRow	Создание строки документа
2	ChangeRow	Изменение строки документа
3	StatusChange	Изменение статуса
4	LoadedFromXML	Изменение документа с помощью загрузки из XML
5	Document_definition_change	Изменение описания полей и таблицы документа
6	DeleteRow	Удаление строки документа
*/

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
    /// <summary>
    /// Действия пользователя
    /// </summary>
    public enum enumLogAction
    {
        /// <summary>
        /// Создание документа
        /// </summary>
        CreateDocument,

        /// <summary>
        /// Создание строки документа
        /// </summary>
        CreateRow,

        /// <summary>
        /// Изменение строки документа
        /// </summary>
        ChangeRow,

        /// <summary>
        /// Изменение статуса
        /// </summary>
        StatusChange,

        /// <summary>
        /// Изменение документа с помощью загрузки из XML
        /// </summary>
        LoadedFromXML,

        /// <summary>
        /// Изменение описания полей и таблицы документа
        /// </summary>
        Document_definition_change,

        /// <summary>
        /// Удаление строки документа
        /// </summary>
        DeleteRow
    }
}
