namespace BELLERIA.Common.Event
{
    using System;
    using System.Diagnostics;
    using BLL;
    using Constants;
    using Enum = FDEnum;
    using ResourceManager = BELLERIA.Common.ResourceManager.EventManager_ResourceManager;

    /// <summary>
    /// Событие
    /// </summary>
    public class FDEvent : IFDEvent
    {
        #region Поля

        /// <summary>
        /// Дата и время происхождения события
        /// </summary>
        private DateTime eventDate_ = DateTime.MinValue;

        /// <summary>
        /// Исключение, зарегистрированное в событии
        /// </summary>
        private Exception exception_ = null;

        /// <summary>
        /// Источник события
        /// </summary>
        private IEventSource eventSource_ = null;

        /// <summary>
        /// Имя источника - наименование проекта
        /// </summary>
        private string sourceName_ = string.Empty;

        /// <summary>
        /// Детализация источника - объект, выдавший событие
        /// </summary>
        private string sourceDetail_ = string.Empty;

        /// <summary>
        /// Имя файла, где произошло событие
        /// </summary>
        private string sourceFileName_ = string.Empty;

        /// <summary>
        /// Имя процедуры, в которой произошло событие
        /// </summary>
        private string sourceProcedureName_ = string.Empty;

        /// <summary>
        /// Номер строки, где произошло событие
        /// </summary>
        private string sourceProcedureLine_ = string.Empty;

        /// <summary>
        /// Ссылка на фрэйм стека, по которому возможно получить имя процедуры, вызвавшей регистрацию события
        /// </summary>
        private StackFrame stackFrame_ = null;

        /// <summary>
        /// Краткое сообщение о событии
        /// </summary>
        private string eventMessage_ = string.Empty;
        
        /// <summary>
        /// Описание события
        /// </summary>
        private IEventDescription eventDescription_ = null;

        /// <summary>
        /// Код события
        /// </summary>
        private long eventNumber_ = -1;

        /// <summary>
        /// Менеджер событий
        /// </summary>
        private IEventManager eventManager_ = null;

        /// <summary>
        /// Уровень регистрации события для этого события
        /// </summary>
        private Enum.FDEventLevel eventLevel_ = Enum.FDEventLevel.EventLevel_Exception;

        #endregion

        #region Свойства

        /// <summary>
        /// Дата и время возникновения
        /// </summary>
        DateTime IFDEvent.EventDate
        {
            get
            {
                return this.eventDate_;
            }
        }

        /// <summary>
        /// Описание события
        /// </summary>
        IEventDescription IFDEvent.EventDescription
        {
            get
            {
                return this.eventDescription_;
            }
        }

        /// <summary>
        /// Краткое описание события, содержит, как правило, текст исключения
        /// </summary>
        string IFDEvent.EventMessage
        {
            get
            {
                return this.eventMessage_;
            }
        }

        /// <summary>
        /// Номер события
        /// </summary>
        long IFDEvent.EventNumber
        {
            get
            {
                return this.eventNumber_;
            }
        }

        /// <summary>
        /// Источник события
        /// </summary>
        IEventSource IFDEvent.EventSource
        {
            get
            {
                return this.eventSource_;
            }
        }

        /// <summary>
        /// Исключение
        /// </summary>
        Exception IFDEvent.Exception
        {
            get
            {
                return this.exception_;
            }
        }

        /// <summary>
        /// Имя источника
        /// </summary>
        string IFDEvent.SourceName
        {
            get
            {
                return this.sourceName_;
            }
        }

        /// <summary>
        /// Детали об объекте-источнике
        /// </summary>
        string IFDEvent.SourceDetail
        {
            get
            {
                return this.sourceDetail_;
            }
        }

        /// <summary>
        /// Имя процедуры, в которой произошло событие
        /// </summary>
        string IFDEvent.SourceProcedureName
        {
            get
            {
                return this.sourceProcedureName_;
            }
        }

        /// <summary>
        /// Имя файла, где произошло событие
        /// </summary>
        string IFDEvent.SourceFileName
        {
            get
            {
                return this.sourceFileName_;
            }
        }

        /// <summary>
        /// Номер строки, где произошло событие
        /// </summary>
        string IFDEvent.SourceProcedureLine
        {
            get
            {
                return this.sourceProcedureLine_;
            }
        }


        #endregion

        #region Конструктор

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="eventManager">Ссылка на журнал событий</param>
        /// <param name="event_Level">Уровень события</param>
        /// <param name="event_Description">Описание события</param>
        /// <param name="event_exception">Исключение, зарегистрированное в событии</param>
        /// <param name="event_eventSource">Источник событий</param>
        /// <param name="stackFrame">Фрейм стека, по которому возможно получить имя процедуры, вызвавшей регистрацию события</param>
        /// <param name="procedureName">Имя процедуры, вызвавшей регистрацию события</param>
        /// <param name="event_Date">Дата и время исключения</param>
        public FDEvent(
            IEventManager eventManager,
            Enum.FDEventLevel event_Level,
            IEventDescription event_Description,
            Exception event_exception,
            IEventSource event_eventSource,
            StackFrame stackFrame,
            string procedureName,
            DateTime event_Date)
        {
            // Every field is derived here, and an event never changes afterwards except for its
            // level.
            this.eventManager_ = eventManager;
            this.eventLevel_ = event_Level;

            this.eventDescription_ = event_Description;
            // Without a description, the message stays empty and the number stays -1.
            if (event_Description != null)
            {
                this.eventMessage_ = event_Description.EventMessage;
                this.eventNumber_ = event_Description.EventNumber;
            }

            this.eventSource_ = event_eventSource;
            this.stackFrame_ = stackFrame;
            // The procedure name is stored as the source detail, not as SourceProcedureName.
            this.sourceDetail_ = procedureName;

            if (stackFrame != null)
            {
                // File name and line come from debug symbols. Without them GetFileName returns
                // null and the line becomes "0".
                string file_name = stackFrame.GetFileName();
                if (!string.IsNullOrWhiteSpace(file_name))
                {
                    this.sourceFileName_ = file_name;
                }

                if (stackFrame.GetMethod() != null)
                {
                    this.sourceProcedureName_ = stackFrame.GetMethod().Name;
                }

                this.sourceProcedureLine_ = stackFrame.GetFileLineNumber().ToString();
            }

            this.exception_ = event_exception;
            // An exception overrides the description's message with its own. It also replaces the
            // procedure name taken from the stack frame with Exception.Source, which may be null.
            if (event_exception != null)
            {
                this.eventMessage_ = event_exception.Message;
                this.sourceProcedureName_ = event_exception.Source;
            }

            this.eventDate_ = event_Date;
        }

        #endregion

        #region Методы
        
        /// <summary>
        /// Получить клона
        /// </summary>
        /// <returns></returns>
        IFDEvent IFDEvent.Clone()
        {
            FDEvent event_ = null;

            // The clone is rebuilt through the constructor, so derived fields are recomputed from
            // these arguments rather than copied. The description and the exception are shared by
            // reference.
            event_ = new FDEvent(this.eventManager_,
                this.eventLevel_,
                this.eventDescription_,
                this.exception_,
                this.eventSource_,
                this.stackFrame_,
                this.sourceDetail_,
                this.eventDate_);

            return event_;
        }

        /// <summary>
        /// Получить строковое описание события
        /// </summary>
        /// <returns>Описание события</returns>
        string IFDEvent.ToString()
        {
            string string_event = string.Empty;

            // The template takes four arguments. string.Format calls the public Object.ToString,
            // not this explicit implementation, so argument 1 renders as the type name without
            // recursing; an EventDescription likewise renders as its type name.
            string_event = string.Format(
                ResourceManager.GetString(@"MESSAGE_TEMPLATE"),
                this.sourceName_ + ":" + this.sourceDetail_,
                this,
                this.eventMessage_, 
                this.eventDescription_);

            return string_event;
        }

        /// <summary>
        /// Журнал событий
        /// </summary>
        IEventManager IFDEvent.EventManager
        {
            get
            {
                return this.eventManager_;
            }
        }

        /// <summary>
        /// Уровень события
        /// </summary>
        Enum.FDEventLevel IFDEvent.EventLevel
        {
            get
            {
                return this.eventLevel_;
            }
            // The level can change after creation, and EventToDataTable reads it only at
            // conversion time.
            set
            {
                this.eventLevel_ = value;
            }
        }
        #endregion
    }
}
