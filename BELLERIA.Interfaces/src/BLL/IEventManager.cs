using System;
using System.Data;
using System.Security.Principal;
using System.Diagnostics;

using BELLERIA.BLL.ConfigurationProvider;
using static BELLERIA.FDEnum;

namespace BELLERIA.BLL
{
    /// <summary>
    /// Collects events against one source. Events stay in memory until Save stores them or
    /// EventsClear drops them.
    /// </summary>
    public interface IEventManager
    {
        /// <summary>
        /// Источник события
        /// </summary>
        IEventSource EventSource { get; }

        /// <summary>
        /// Список событий
        /// </summary>
        /// <returns>Список зарегистрированных событий</returns>
        IFDEventList EventList { get; }
        /// <summary>
        /// Множество зарегистрированных событий
        /// </summary>
        FDEventLevel EventLevel { get;set;}
        /// <summary>
        /// Создает таблицу для приема данных
        /// </summary>
        /// <returns></returns>
        DataTable CreateContainer();
        /// <summary>
        /// Сериализует список событий в таблицу
        /// </summary>
        /// <param name="table"></param>
        void EventsToDataTable(ref DataTable table);
        /// <summary>
        /// Сериализует новое событие в таблицу, дополнительно к зарегистрированным
        /// </summary>
        /// <param name="FDEvent"></param>
        /// <param name="table"></param>
        void EventToDataTable(IFDEvent FDEvent, ref DataTable table);
        /// <summary>
        /// Сохраняет список событий в хранилище
        /// </summary>
        /// <returns></returns>
        bool Save();
        /// <summary>
        /// Очищает список событий
        /// </summary>
        void EventsClear();
        /// <summary>
        /// Formats a single name and value pair into one parameter string for an event.
        /// </summary>
        string PrepareEventParameters(string name, string value);
        /// <summary>
        /// Pairs names and values by index, so both arrays need the same length.
        /// </summary>
        string PrepareEventParameters(string[] names, string[] values);
        /// <summary>
        /// Создает и регистрирует событие
        /// </summary>
        /// <param name="procedure_exception">Исключение</param>
        /// <returns></returns>
        IFDEvent EventRegister(Exception procedure_exception);
        /// <summary>
        /// The StackFrame forms take the procedure from the frame. The string forms take its name
        /// directly. code becomes the event number.
        /// </summary>
        IFDEvent EventRegister(FDEventLevel eventLevel, StackFrame stackFrame, long code);
        /// <summary>
        /// Register an event by procedure name and code.
        /// </summary>
        IFDEvent EventRegister(FDEventLevel eventLevel, string ProcedureName, long code);
        /// <summary>
        /// arg0 is handed to FormatDescription to fill the message.
        /// </summary>
        IFDEvent EventRegister(FDEventLevel eventLevel, StackFrame stackFrame, long code, object arg0);
        /// <summary>
        /// Register by procedure name with one message argument.
        /// </summary>
        IFDEvent EventRegister(FDEventLevel eventLevel, string ProcedureName, long code, object arg0);
        /// <summary>
        /// Two message arguments, matching FormatDescription(arg0, arg1).
        /// </summary>
        IFDEvent EventRegister(FDEventLevel eventLevel, string ProcedureName, long code, object arg0, object arg1);
        /// <summary>
        /// Register from a stack frame with two message arguments.
        /// </summary>
        IFDEvent EventRegister(FDEventLevel eventLevel, StackFrame stackFrame, long code, object arg0, object arg1);
        /// <summary>
        /// Создает и регистрирует событие
        /// </summary>
        /// <param name="eventLevel">Категория события</param>
        /// <param name="ProcedureName">Имя процедуры, на которой было создано событие</param>
        /// <param name="code">Номер события</param>
        /// <param name="args">Параметры</param>
        IFDEvent EventRegister(FDEventLevel eventLevel, string ProcedureName, long code, object[] args);
        /// <summary>
        /// Создает и регистрирует событие
        /// </summary>
        /// <param name="eventLevel">Категория события</param>
        /// <param name="stackFrame">Информация о событие</param>
        /// <param name="code">Номер события</param>
        /// <param name="args">Параметры</param>
        IFDEvent EventRegister(FDEventLevel eventLevel, StackFrame stackFrame, long code, object[] args);
    }
}
