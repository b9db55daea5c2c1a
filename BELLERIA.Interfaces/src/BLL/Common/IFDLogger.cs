using BELLERIA;
using System;
using System.Collections.Generic;

namespace BELLERIA.BLL.Common
{
#nullable enable
    /// <summary>
    /// Logger contract; every helper routes through Log, which raises OnLogEvent.
    /// </summary>
    public interface IFDLogger
    {
        /// <summary>
        /// Subscribers receive every message at or above LogLevel.
        /// </summary>
        event EventHandler<LoggerSubscribeEventArgs> OnLogEvent;

        /// <summary>
        /// Метод для вызова события OnLogEvent
        /// Все остальные методы должны использовать этот метод
        /// </summary>
        void Log(FDLogEventLevel level, string message, FDParameterCollection? parameters = null, Exception? ex = null, bool getSource = false, string callerFilePath = "", long callerLineNumber = 0, string callerMember = "");

        /// <summary>
        /// Метод для вызова события OnLogEvent
        /// Все остальные методы должны использовать этот метод
        /// </summary>
        void Log(FDLogEventLevel level, IFDLoggerMessage message, Exception? ex = null);

        /// <summary>
        /// Recorded with each message so that the source application can be identified.
        /// </summary>
        string ApplicationName { get; set; }

        /// <summary>
        /// Запущено из Debug
        /// </summary>
        bool IsDebug { get; }

        /// <summary>
        /// Текущий установленный уровень логгирования
        /// </summary>
        FDLogEventLevel LogLevel { get; set; }

        /// <summary>
        /// Each helper is shorthand for Log at its own level; the Exception overloads attach the
        /// exception.
        /// </summary>
        void Verbose(IFDLoggerMessage loggerMessage);

        void Verbose(string Message);

        void Information(IFDLoggerMessage loggerMessage);

        void Information(string Message);

        void Debug(IFDLoggerMessage loggerMessage);

        void Debug(string Message);

        void Warning(IFDLoggerMessage loggerMessage);

        void Warning(string Message);

        void Error(IFDLoggerMessage loggerMessage);

        void Error(string Message);

        void Error(Exception ex);

        void Error(Exception ex, string Message);

        void Error(Exception ex, IFDLoggerMessage loggerMessage);

        void Fatal(IFDLoggerMessage loggerMessage);

        void Fatal(string Message);

        void Fatal(Exception ex);

        void Fatal(Exception ex, string Message);

        void Fatal(Exception ex, IFDLoggerMessage loggerMessage);

        /// <summary>
        /// Метод позволяет поучить подготовленный конфигуратор логгера.
        /// Без основных установок
        /// </summary>
        /// <returns></returns>
        object GetPreparedLoggerConfiguration();
    }


    /// <summary>
    /// Интерфейс для класса содержащего сообщения для логгера
    /// </summary>
    public interface IFDLoggerMessage
    {
        /// <summary>
        /// ClassName, Function and Line locate the source of the message.
        /// </summary>
        string ClassName { get; set; }

        string Function { get; set; }

        string Message { get; set; }

        long Line { get; set; }

        /// <summary>
        /// Extra key and value pairs logged together with the message.
        /// </summary>
        Dictionary<string, string> Parameters { get; set; }

        /// <summary>
        /// The Add and Set methods return the same message so calls can be chained.
        /// </summary>
        IFDLoggerMessage AddParameter(string Name, string Value);

        /// <summary>
        /// Values passed as objects are converted to text.
        /// </summary>
        IFDLoggerMessage AddParameter(string Name, object Value);

        IFDLoggerMessage AddFDParameterCollection(FDParameterCollection param_collection);

        IFDLoggerMessage SetMessage(string message);

        IFDLoggerMessage SetClass(string className);

        IFDLoggerMessage SetFunction(string functionName);
    }

    /// <summary>
    /// Путь куда направлять логгированное сообщение
    /// </summary>
    public enum FDLogDestination
    {
        /// <summary>
        /// Подписка на события
        /// </summary>
        subscribe = 1,

        /// <summary>
        /// Выводить на консоль
        /// </summary>
        console = 2,

        /// <summary>
        ///  в файл
        /// </summary>
        file = 3,

        /// <summary>
        /// EventLog
        /// </summary>
        eventlog = 4
    }

    /// <summary>
    /// Уровень логирования
    /// Значения соответствуют серилогу
    /// </summary>
    public enum FDLogEventLevel
    {
        /// <summary>
        /// Ordered from least to most severe; Never is above Fatal, so setting it as LogLevel
        /// silences all output.
        /// </summary>
        Verbose=0,

        Debug = 1,

        Information=2,

        Warning=3,

        Error=4,

        Fatal=5,

        /// <summary>
        /// Not a message level; it only serves as a threshold.
        /// </summary>
        Never=6
    }

}
