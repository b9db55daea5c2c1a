using BELLERIA.BLL.Document.Events;
using System;

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// Base class for fd simple events
    /// </summary>
    public class FDSimpleEventableBase : IFDSimpleEventable
    {
#pragma warning disable 108
        public event InfoEvent InfoEvent;

        public event InfoEvent OnCancel;

        public event InfoEvent OnOk;

        public event EventHandler<int> OnCounterSet;
#pragma warning restore 108

        /// <summary>
        /// Выполнение операции прервано
        /// </summary>
        protected bool stopProcessing_ = false;

        /// <summary>
        /// Выполнение операции прервано
        /// </summary>
        public virtual bool StopProcessing { get => stopProcessing_; set => stopProcessing_ = value; }

        /// <summary>
        /// Информация о прогрессе выполнении выполняемой процедуры
        /// </summary>
        /// <param name="message"></param>
        protected void Info(string message)
        {
            // Every progress, warning and error message goes through this one event; subscribers
            // tell them apart only by the event type in the argument.
            Rise_InfoEvent(new InfoEventArg(message, InfoEventArg.InfoEventType.info));
        }

        /// <summary>
        /// Информация о прогрессе выполнении выполняемой процедуры +
        /// информация о счётчике итераций выполняемой процедуры
        /// </summary>
        /// <param name="message"></param>
        protected void Info(string message, int counter)
        {
            Rise_InfoEvent(new InfoEventArg(message, 0, InfoEventArg.InfoEventType.info, counter));
        }

        /// <summary>
        /// Отправляет только информацию о счётчике итераций выполняемой процедуры
        /// </summary>
        protected void CounterSet(int counter)
        {
            // Sends the counter alone on its own event, so listeners of InfoEvent never see it.
            Rise_OnCounterSet(counter);
        }

        /// <summary>
        /// Предупреждение
        /// </summary>
        /// <param name="message"></param>
        protected void Warning(string message)
        {
            Rise_InfoEvent(new InfoEventArg(message, InfoEventArg.InfoEventType.warning));
        }

        /// <summary>
        /// Ошибка
        /// </summary>
        /// <param name="message"></param>
        protected void Error(string message)
        {
            Rise_InfoEvent(new InfoEventArg(message, InfoEventArg.InfoEventType.error));
        }

        /// <summary>
        /// Отправка простого сообщения
        /// </summary>
        /// <param name="args"></param>
        protected void Rise_InfoEvent(InfoEventArg args)
        {
            // The null-conditional call makes raising with no subscribers a no-op; a handler that
            // throws propagates to the caller of Info, Warning or Error.
            InfoEvent?.Invoke(this, args);
        }

        /// <summary>
        /// Событие "прерывания"
        /// Отправка простого сообщения
        /// </summary>
        /// <param name="args"></param>
        protected void Rise_OnCancel(InfoEventArg args)
        {
            OnCancel?.Invoke(this, args);
        }

        /// <summary>
        /// Простейшее событие "Ок"
        /// Отправка простого сообщения
        /// </summary>
        /// <param name="args"></param>
        protected void Rise_OnOk(InfoEventArg args)
        {
            OnOk?.Invoke(this, args);
        }

        /// <summary>
        /// Событие "прерывания"
        /// без отправки сообщения
        /// </summary>
        protected void Rise_OnCancel()
        {
            // An empty Information message is sent so handlers always receive a non-null argument
            // even when there is nothing to say.
            OnCancel?.Invoke(this, new InfoEventArg(string.Empty, InfoEventArg.InfoEventType.info));
        }

        /// <summary>
        /// Простейшее событие "Ок"
        /// без отправки сообщения
        /// </summary>
        protected void Rise_OnOk()
        {
            OnOk?.Invoke(this, new InfoEventArg(string.Empty, InfoEventArg.InfoEventType.info));
        }

        /// <summary>
        /// Сообщение о текущей значении счётчика процесса
        /// </summary>
        /// <param name="counter"></param>
        protected void Rise_OnCounterSet(int counter)
        {
            OnCounterSet?.Invoke(this, counter);
        }
    }
}
