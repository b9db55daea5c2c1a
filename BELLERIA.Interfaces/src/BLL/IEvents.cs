using System;

using static BELLERIA.FDEnum;

namespace BELLERIA.BLL
{
    /// <summary>
    /// Описание события
    /// </summary>
    public interface IEventDescription
    {
        /// <summary>
        /// Полное описание события
        /// </summary>
        string EventFullDescription { get; }
        /// <summary>
        /// Сообщение события
        /// </summary>
        string EventMessage { get; }
        /// <summary>
        /// Номер события
        /// </summary>
        long EventNumber { get; }
        /// <summary>
        /// Отформатировать сообщения
        /// </summary>
        /// <param name="arg0"></param>
        void FormatDescription(object arg0);
        /// <summary>
        /// Отформатировать сообщения 
        /// </summary>
        /// <param name="arg0"></param>
        /// <param name="arg1"></param>
        void FormatDescription(object arg0, object arg1);
        /// <summary>
        /// Отформатировать сообщения 
        /// </summary>
        /// <param name="args"></param>
        void FormatDescription(object[] args);
    }
    /// <summary>
    /// Источник события
    /// </summary>
    public interface IEventSource
    {
        /// <summary>
        /// Идинтификатор
        /// </summary>
        Guid SourceID { get; }
        /// <summary>
        /// Описание источника
        /// </summary>
        string SourceDescription { get; }
        /// <summary>
        /// Имя источника
        /// </summary>
        string SourceName { get; }
        /// <summary>
        /// Подробности, что происходили на источнике события
        /// </summary>
        string SourceDetail { get; set; }
        /// <summary>
        /// Имя файла
        /// </summary>
        string SourceDirectory { get; }
        /// <summary>
        /// Возвращает XMLRepresentation в строковом представлении
        /// </summary>
        /// <returns>строка</returns>
        string ToString(); 
    }
    /// <summary>
    /// Интерфейс запись события
    /// </summary>
    public interface IFDEvent 
    {
        /// <summary>
        /// Клонирует объект
        /// </summary>
        /// <returns></returns>
        IFDEvent Clone();
        /// <summary>
        /// Дата события
        /// </summary>
        DateTime EventDate { get; }

        /// <summary>
        /// Описание события
        /// </summary>
        IEventDescription EventDescription { get; }

        /// <summary>
        /// Описание события
        /// </summary>
        string EventMessage { get; }

        /// <summary>
        /// Номер события. 
        /// </summary>
        long EventNumber { get; }

        /// <summary>
        /// Источник события
        /// </summary>
        IEventSource EventSource { get; }

        /// <summary>
        /// Полный текст исключения
        /// </summary>
        Exception Exception { get; }

        /// <summary>
        /// Имя источника 
        /// </summary>
        string SourceName { get; }
        /// <summary>
        /// Дополнительная информация о источнике события 
        /// </summary>
        string SourceDetail { get; }
        /// <summary>
        /// Имя процедуры, на которой возникло исключение
        /// .TargetSite.Module.ToString()
        /// </summary>
        string SourceProcedureName { get; }
        /// <summary>
        /// Имя файла, в котором находиться процедура, на которой возникло исключение
        /// </summary>
        string SourceFileName { get; }
        /// <summary>
        /// Строка, в которой возникло исключение
        /// </summary>
        string SourceProcedureLine { get; }

        /// <summary>
        /// Возвращает значение в строковом представлении
        /// </summary>
        /// <returns>строка</returns>
        string ToString();
        /// <summary>
        /// Менеджер, которому принадлежыт это событие
        /// </summary>
        IEventManager EventManager { get;} 
        /// <summary>
        /// Категория события
        /// </summary>
        FDEventLevel EventLevel { get; set; }
    }
    /// <summary>
    /// Список событий
    /// </summary>
    public interface IFDEventList
    {
        
        /// <summary>
        /// Возвращает список событий в строковом представлении
        /// </summary>
        /// <returns></returns>
        string ToString();
        /// <summary>
        /// Число зарегистрированных обектов
        /// </summary>
        int Count { get; }
    } 
}
