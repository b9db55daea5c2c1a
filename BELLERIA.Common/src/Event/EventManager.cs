namespace BELLERIA.Common.Event
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using Event;
    using static FDEnum;
    using BLL;
    using ResourceManager = BELLERIA.Common.ResourceManager.EventManager_ResourceManager;
    using EventableBaseResource = BELLERIA.Common.ResourceManager.EventableBase_ResourceManager;

    #region EventManager

    /// <summary>
    /// Класс, реализующий механизм регистрации событий
    /// </summary>
    [CLSCompliant(true)]
    public class EventManager : IEventManager
    {
        #region Поля

        /// <summary>
        /// Ссылка на источник событий
        /// </summary>
        private IEventSource eventSource_ = null;

        /// <summary>
        /// Определение событий для данного списка
        /// </summary>
        private ConcurrentDictionary<long, IEventDescription> eventsTable_ = null;

        /// <summary>
        /// Ссылка на класс, хранящий список произошедших событий
        /// </summary>
        private FDEventList eventList_ = null;

        /// <summary>
        /// Уровень событий для этого журнала
        /// </summary>
        private FDEventLevel eventLevel_ = FDEventLevel.EventLevel_ApplicationSysInfo;

        #endregion

        #region Конструктор

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="event_assembly">Сборка, в которой находятся определения событий</param>
        /// <param name="source_detail">Детализация источника событий</param>
        /// <param name="eventLevel">Уровень этого журнала</param>
        /// <param name="events_Table">Описание событий</param>
        public EventManager(Assembly event_assembly,
            string source_detail,
            FDEventLevel eventLevel,
            ConcurrentDictionary<long, IEventDescription> events_Table)
        {
            // The level is stored even when the checks below fail, so the level filter in
            // EventToList works either way.
            this.eventLevel_ = eventLevel;

            // Both the assembly and the events table must be non-null. Otherwise the source and
            // the table stay null, only a debug message is written, and any later call that reads
            // them throws.
            if ((event_assembly != null) && (events_Table != null))
            {
                this.eventSource_ = new EventSource(event_assembly);
                this.eventSource_.SourceDetail = source_detail;
                this.eventsTable_ = events_Table;
            }
            else
            {
                Debug.WriteLine(ResourceManager.GetString(@"ERROR_CREATEINSTANCE"));
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Получить строковое описание. Вернуть описание источника событий
        /// </summary>
        /// <returns></returns>
        public string ToString()
        {
            // This is the fallback text when the constructor created no source.
            string source_name = ResourceManager.GetString(@"ERROR_SOURCENAME_UNDEFINED");

            if (this.eventSource_ != null)
            {
                source_name = this.eventSource_.ToString();
            }

            return source_name;
        }

        /// <summary>
        /// Очистить таблицу событий
        /// </summary>
        void IEventManager.EventsClear()
        {
            // Dropping the reference empties the log. EventList and EventToList create a new list
            // on next use, and anyone already holding the old list keeps its events.
            this.eventList_ = null;
        }

        /// <summary>
        /// Формирует имя файла журнала и очищает список активных событий, если они есть
        /// </summary>
        /// <returns></returns>
        bool IEventManager.Save()
        {
            bool success = false;

            string file_name = string.Empty;

            // These lines run outside the try, so a manager with no source throws here instead of
            // returning false. The name has the form <assembly directory>/LOG/<name>[ '<detail>']
            // <date>.xml.
            string directory_files = this.eventSource_.SourceDirectory + System.IO.Path.DirectorySeparatorChar.ToString() + "LOG" + Path.DirectorySeparatorChar;
            file_name = directory_files + this.eventSource_.SourceName.FileNameNormalize();
            if (!string.IsNullOrWhiteSpace(this.eventSource_.SourceDetail))
            {
                file_name += " '" + this.eventSource_.SourceDetail.FileNameNormalize() + "'";
            }
            // "G" is the current culture's general date and time pattern, so the text differs
            // between cultures; it goes through FileNameNormalize like the name and detail.
            file_name += " " + System.String.Format("{0:G}", System.DateTime.Now).FileNameNormalize() + ".xml";

            try
            {
                if (!System.IO.Directory.Exists(directory_files))
                {
                }

                // Passing null makes EventsToDataTable build the container, so the table is never
                // null after the call.
                DataTable event_data_table = null;
                ((IEventManager)this).EventsToDataTable(ref event_data_table);
                // Success means at least one event was converted, and only then is the list
                // cleared. Exceptions are written to debug output and leave success false.
                if (event_data_table.Rows.Count > 0)
                {
                    success = true;
                    ((IEventManager)this).EventsClear();
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }

            return success;
        }

        /// <summary>
        /// Ссылка на источник событий
        /// </summary>
        IEventSource IEventManager.EventSource
        {
            get
            {
                return this.eventSource_;
            }
        }

        /// <summary>
        /// Список зарегистрированных событий
        /// </summary>
        IFDEventList IEventManager.EventList
        {
            get
            {
                // The list is created on first read, so this property never returns null.
                if (this.eventList_ == null)
                {
                    this.eventList_ = new FDEventList();
                }
                return this.eventList_;
            }
        }

        /// <summary>
        /// Добавить событие в список. Список начинается заново, если в нём больше 100 событий
        /// </summary>
        /// <param name="event_"></param>
        private void EventToList(IFDEvent event_)
        {
            // The cap is checked before adding and only when the count exceeds 100. The list
            // therefore grows to 101, and the next event replaces it with a new list holding only
            // that event. Old events are dropped all at once, not one by one.
            if (this.eventList_ == null) this.eventList_ = new FDEventList();

            if (this.eventList_.Count > 100)
            {
                this.eventList_ = new FDEventList();
            }

            try
            {
                // An event that is not an FDEvent becomes null through the as-cast. Exceptions
                // from the add or from any handler are swallowed. A throwing handler stops the
                // handlers after it in the multicast, but the caller never sees the error.
                this.eventList_.Add(event_ as FDEvent);

                if (this.OnEventAdd != null)
                {
                    this.OnEventAdd(this, new FDEvent_EventArguments(event_));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Скопировать список
        /// </summary>
        /// <param name="eventList_source"></param>
        private void EventListToList(IFDEventList eventList_source)
        {
            // The same reset rule runs before copying. Each event then goes through EventToList,
            // so the cap and OnEventAdd apply per copied event.
            if (this.eventList_ == null) this.eventList_ = new FDEventList();

            if (this.eventList_.Count > 100)
            {
                this.eventList_ = new FDEventList();
            }

            // Null casts to null without error, but a source of another IFDEventList type throws
            // InvalidCastException before the null check.
            FDEventList source_event_list = (FDEventList)eventList_source;
            if ((eventList_source != null) && (this.eventList_ != null))
            {
                if (eventList_source.Count > 0)
                {
                    foreach (FDEvent event_ in (FDEventList)source_event_list)
                    {
                        this.EventToList((IFDEvent)event_);
                    }
                }
            }
        }

        /// <summary>
        /// Уровень событий
        /// </summary>
        FDEventLevel IEventManager.EventLevel
        {
            get
            {
                return this.eventLevel_;
            }
            // A new level affects only later registrations; events already recorded stay.
            set
            {
                this.eventLevel_ = value;
            }
        }

        /// <summary>
        /// Создает таблицу данных для событий
        /// </summary>
        /// <returns></returns>
        DataTable IEventManager.CreateContainer()
        {
            // The table name comes from ToString, i.e. the source description or name plus detail.
            DataTable events_frame = new DataTable();

            events_frame.TableName = this.ToString();

            // Column names must stay in step with those EventToDataTable writes.
            DataColumn column = new DataColumn("Date", typeof(DateTime));
            events_frame.Columns.Add(column);

            events_frame.Columns.Add(new DataColumn("Source", typeof(string)));
            events_frame.Columns.Add(new DataColumn("EventType", typeof(string)));
            events_frame.Columns.Add(new DataColumn("EventMessage", typeof(string)));
            events_frame.Columns.Add(new DataColumn("EventDescription", typeof(string)));
            events_frame.Columns.Add(new DataColumn("SourceFileName", typeof(string)));
            events_frame.Columns.Add(new DataColumn("SourceProcedureName", typeof(string)));
            events_frame.Columns.Add(new DataColumn("sourceProcedureLine", typeof(string)));

            return events_frame;
        }

        /// <summary>
        /// Конвертировать события в таблицу данных
        /// </summary>
        /// <param name="table"></param>
        void IEventManager.EventsToDataTable(ref DataTable table)
        {
            // Only a null table is replaced by a new container, and the ref hands it back to the
            // caller. A supplied table must already have these columns, and its rows are kept and
            // appended to.
            if (table == null)
            {
                table = ((IEventManager)this).CreateContainer();
            }

            if (this.eventList_ != null)
            {
                // Enumerating a ConcurrentBag works on a snapshot in no fixed order. Events added
                // meanwhile are not converted, and rows are not in registration order.
                foreach (IFDEvent event_ in this.eventList_)
                {
                    ((IEventManager)this).EventToDataTable(event_, ref table);
                }
            }
        }

        /// <summary>
        /// Конвертировать событие в Таблицу
        /// </summary>
        /// <param name="event_"></param>
        /// <param name="table"></param>
        void IEventManager.EventToDataTable(IFDEvent event_, ref DataTable table)
        {
            DataRow row = table.NewRow();

            row["Date"] = event_.EventDate;
            row["Source"] = event_.EventSource.SourceName;
            row["EventType"] = event_.EventLevel.ToString();

            string event_value_str = string.Empty;
            // The enum name written above is replaced below by the localized caption. A level
            // without a case here yields an empty caption.
            switch (event_.EventLevel)
            {
                case FDEventLevel.EventLevel_ApplicationError:
                    event_value_str = EventableBaseResource.GetString(@"EVENTLEVEL_ApplicationErrorCaption");
                    break;

                case FDEventLevel.EventLevel_ApplicationSysInfo:
                    event_value_str = EventableBaseResource.GetString(@"EVENTLEVEL_ApplicationSysInfoCaption");
                    break;

                case FDEventLevel.EventLevel_ApplicationUserInfo:
                    event_value_str = EventableBaseResource.GetString(@"EVENTLEVEL_ApplicationUserInfoCaption");
                    break;

                case FDEventLevel.EventLevel_ApplicationWarning:
                    event_value_str = EventableBaseResource.GetString(@"EVENTLEVEL_ApplicationWarningCaption");
                    break;

                case FDEventLevel.EventLevel_Exception:
                    event_value_str = EventableBaseResource.GetString(@"EVENTLEVEL_ExceptionCaption");
                    break;
            }

            row["EventType"] = event_value_str;
            row["EventMessage"] = event_.EventMessage;
            // This assumes every event carries a description; events made by EventCreate always
            // get one.
            row["EventDescription"] = event_.EventDescription.EventFullDescription;
            row["SourceFileName"] = event_.SourceFileName;
            row["SourceProcedureName"] = event_.SourceProcedureName;
            row["sourceProcedureLine"] = event_.SourceProcedureLine;

            table.Rows.Add(row);
        }

        /// <summary>
        /// Подготавливает параметры для передачи в событие
        /// </summary>
        /// <param name="name">"Ключ"</param>
        /// <param name="value">Параметр</param>
        /// <returns></returns>
        string IEventManager.PrepareEventParameters(string name, string value)
        {
            // A single pair is wrapped into one-element arrays.
            return ((IEventManager)this).PrepareEventParameters(new string[] { name }, new string[] { value });
        }

        /// <summary>
        /// Подготавливает параметры для передачи в событие
        /// </summary>
        /// <param name="parameters_key">"Ключ"</param>
        /// <param name="parameters_value">Параметры</param>
        /// <returns></returns>
        string IEventManager.PrepareEventParameters(string[] parameters_key, string[] parameters_value)
        {
            List<string> event_keys = new List<string>();
            List<string> event_values = new List<string>();

            // Only pairs present in both arrays are used, and the extra items of the longer one
            // are ignored. A null array throws. Example: keys {"a","b","c"} with values {"1","2"}
            // give "a:'1'//b:'2'".
            int keys_count = parameters_key.Length;
            if (parameters_key.Length > parameters_value.Length)
            {
                keys_count = parameters_value.Length;
            }
            for (int i = 0; i < keys_count; i++)
            {
                event_keys.Add(parameters_key[i]);
                event_values.Add(parameters_value[i]);
            }

            string params_str = string.Empty;

            for (int j = 0; j <= event_keys.Count - 1; j++)
            {
                // The separator depends on the output so far, not on whether this key is written.
                // Keys {"a","","c"} with values {"1","2","3"} give "a:'1'////c:'3'", while a
                // leading empty key adds nothing.
                if (params_str != string.Empty) params_str += "//";
                if (event_keys[j] != string.Empty)
                {
                    params_str += event_keys[j] + ":" + "'" + event_values[j] + "'";
                }
            };

            return params_str;
        }

        #endregion

        /// <summary>
        /// Событие, возникающее при добавлении События в список учитываемых событий
        /// </summary>
        public event Event.FDEvent_EventHandler OnEventAdd;

        #region Регистрация событий класса EventableBase

        /// <summary>
        /// Обработка исключений
        /// </summary>
        /// <param name="procedure_exception">Это исключение</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(Exception procedure_exception)
        {
            // An exception is always registered under code 1, with its stack trace as the only
            // format argument. A null exception throws here on StackTrace.
            return this.EventToList(FDEventLevel.EventLevel_Exception,
                    null,
                    string.Empty,
                    1,
                    procedure_exception,
                    new object[] { procedure_exception.StackTrace });
        }

        /// <summary>
        /// Обработка события с регистрацией информационного сообщения
        /// </summary>
        /// <param name="eventLevel">Уровень информации о событии</param>
        /// <param name="ProcedureName">Имя текущей процедуры (процедуры, вызвавшей регистрацию прерывания)</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(FDEventLevel eventLevel, string ProcedureName, long code)
        {
            // An empty array, not null, still runs FormatDescription. A description containing
            // placeholders then fails to format, and the failure is swallowed, leaving the text
            // unformatted.
            return this.EventToList(eventLevel,
                null,
                ProcedureName,
                code,
                null,
                new object[0]);
        }

        /// <summary>
        /// Обработка события с регистрацией информационного сообщения
        /// </summary>
        /// <param name="eventLevel">Уровень информации о событии</param>
        /// <param name="stackFrame">Фрейм стека вызова процедуры</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(FDEventLevel eventLevel, StackFrame stackFrame, long code)
        {
            return this.EventToList(eventLevel,
                stackFrame,
                string.Empty,
                code,
                null,
                new object[0]);
        }

        /// <summary>
        /// Обработка события с регистрацией информационного сообщения с аргументами
        /// </summary>
        /// <param name="eventLevel">Уровень информации о событии</param>
        /// <param name="stackFrame">Фрейм стека вызова процедуры</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <param name="args">Аргументы информационного сообщения</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(FDEventLevel eventLevel, StackFrame stackFrame, long code, object[] args)
        {
            // With null args the description is left exactly as in the table.
            return this.EventToList(eventLevel,
                stackFrame,
                string.Empty,
                code,
                null,
                args);
        }

        /// <summary>
        /// Обработка события с регистрацией информационного сообщения с аргументами
        /// </summary>
        /// <param name="eventLevel">Уровень информации о событии</param>
        /// <param name="ProcedureName">Имя текущей процедуры (процедуры, вызвавшей регистрацию прерывания)</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <param name="args">Аргументы информационного сообщения</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(FDEventLevel eventLevel, string ProcedureName, long code, object[] args)
        {
            return this.EventToList(eventLevel,
                null,
                ProcedureName,
                code,
                null,
                args);
        }

        /// <summary>
        /// Обработка события с регистрацией информационного сообщения
        /// </summary>
        /// <param name="eventLevel">Уровень информации о событии</param>
        /// <param name="stackFrame">Фрейм стека вызова процедуры</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <param name="arg0">Аргумент информационного сообщения 1</param>
        /// <param name="arg1">Аргумент информационного сообщения 2</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(FDEventLevel eventLevel, StackFrame stackFrame, long code, object arg0, object arg1)
        {
            return this.EventToList(eventLevel,
                stackFrame,
                string.Empty,
                code,
                null,
                new[] { arg0, arg1 });
        }

        /// <summary>
        /// Обработка события с регистрацией информационного сообщения
        /// </summary>
        /// <param name="eventLevel">Уровень информации о событии</param>
        /// <param name="ProcedureName">Имя текущей процедуры (процедуры, вызвавшей регистрацию прерывания)</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <param name="arg0">Аргумент информационного сообщения 1</param>
        /// <param name="arg1">Аргумент информационного сообщения 2</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(FDEventLevel eventLevel, string ProcedureName, long code, object arg0, object arg1)
        {
            return this.EventToList(eventLevel,
                null,
                ProcedureName,
                code,
                null,
                new[] { arg0, arg1 });
        }

        /// <summary>
        /// Обработка события с регистрацией информационного сообщения
        /// </summary>
        /// <param name="eventLevel">Уровень информации о событии</param>
        /// <param name="ProcedureName">Имя текущей процедуры (процедуры, вызвавшей регистрацию прерывания)</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <param name="arg0">Аргумент информационного сообщения</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(FDEventLevel eventLevel, string ProcedureName, long code, object arg0)
        {
            return this.EventToList(eventLevel,
                null,
                ProcedureName,
                code,
                null,
                new[] { arg0 });
        }

        /// <summary>
        /// Обработка события с регистрацией информационного сообщения
        /// </summary>
        /// <param name="eventLevel">Уровень информации о событии</param>
        /// <param name="stackFrame">Фрейм стека вызова процедуры</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <param name="arg0">Аргумент информационного сообщения</param>
        /// <returns>Событие об обработке исключения</returns>
        public IFDEvent EventRegister(FDEventLevel eventLevel, StackFrame stackFrame, long code, object arg0)
        {
            return this.EventToList(eventLevel,
                stackFrame,
                string.Empty,
                code,
                null,
                new[] { arg0 });
        }

        /// <summary>
        /// Обработка и регистрация события
        /// </summary>
        /// <param name="event_Level">Уровень события</param>
        /// <param name="stackFrame">Фрейм стека, по которому возможно получить информацию о процедуре, вызвавшей регистрацию прерывания</param>
        /// <param name="procedureName">Имя процедуры, вызвавшей регистрацию прерывания</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <param name="ex">Исключение, если оно зарегистрировано в этом событии</param>
        /// <param name="args">Аргументы информационного сообщения</param>
        /// <returns></returns>
        private IFDEvent EventToList(FDEventLevel event_Level,
                        StackFrame stackFrame,
                        string procedureName,
                        long code,
                        Exception ex,
                        object[] args)
        {
            // An event is recorded only when its level's integer value does not exceed the
            // manager's. Otherwise nothing is created, listed or announced, and null is returned,
            // so callers must allow for null.
            int thisLevel = (int)this.eventLevel_;
            int eventLevel = (int)event_Level;

            IFDEvent event_ = null;

            if (thisLevel >= eventLevel)
            {
                event_ = this.EventCreate(event_Level, stackFrame, procedureName, code, ex, args);

                if (event_ != null)
                {
                    this.EventToList(event_);
                }
            }

            return event_;
        }

        /// <summary>
        /// Создание события
        /// </summary>
        /// <param name="event_Level">Уровень события</param>
        /// <param name="stackFrame">Фрейм стека, по которому возможно получить информацию о процедуре, вызвавшей регистрацию прерывания</param>
        /// <param name="procedureName">Имя процедуры, вызвавшей регистрацию прерывания</param>
        /// <param name="code">Код информационного сообщения</param>
        /// <param name="ex">Исключение, если оно зарегистрировано в этом событии</param>
        /// <param name="args">Аргументы информационного сообщения</param>
        /// <returns></returns>
        private IFDEvent EventCreate(FDEventLevel event_Level,
                        StackFrame stackFrame,
                        string procedureName,
                        long code,
                        Exception ex,
                        object[] args)
        {
            IEventDescription eventDescription = null;
            IFDEvent event_ = null;

            // A known code gets a clone that is formatted, so the shared table entry keeps its
            // placeholders for later events. Table values must be EventDescription instances,
            // because any other IEventDescription throws on the cast.
            if (this.eventsTable_.ContainsKey(code))
            {
                eventDescription = ((EventDescription)this.eventsTable_[code]).Clone();
                if (args != null)
                {
                    eventDescription.FormatDescription(args);
                }
            }
            else
            {
                // An unknown code uses entry 0 as is, without cloning or formatting, and that
                // entry's number rather than the requested code ends up on the event. Entry 0 must
                // exist, or the indexer throws KeyNotFoundException.
                eventDescription = (EventDescription)this.eventsTable_[0];
            }

            // The event time is local time taken at creation, not at registration.
            event_ = new FDEvent(this,
                event_Level,
                eventDescription,
                ex,
                this.eventSource_,
                stackFrame,
                procedureName,
                System.DateTime.Now);

            return event_;
        }

        #endregion

    }

    #endregion
}
