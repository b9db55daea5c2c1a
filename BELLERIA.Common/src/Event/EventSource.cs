namespace BELLERIA.Common.Event
{
    using System;
    using System.Reflection;
    using BLL;

    /// <summary>
    /// Класс, описывающий источник события
    /// </summary>
    public class EventSource : IEventSource
    {
        #region Поля

        /// <summary>
        /// Имя проекта - источника события
        /// </summary>
        private string sourceName_ = string.Empty;

        /// <summary>
        /// Описание источника событий
        /// </summary>
        private string sourceDescription_ = string.Empty;

        /// <summary>
        /// Детализация объекта, породившего событие
        /// </summary>
        private string sourceDetail_ = string.Empty;

        /// <summary>
        /// Имя директории, хранящей модуль, породивший события
        /// </summary>
        private string sourceDirectory_ = string.Empty;

        /// <summary>
        /// Идентификатор сборки - источника события
        /// </summary>
        private Guid sourceID_ = Guid.Empty;
        
        /// <summary>
        /// Сборка - источник событий
        /// </summary>
        private Assembly event_Assembly_ = null;

        #endregion

        #region Конструкторы

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="event_assembly">Сборка, в которой находятся определения событий</param>
        public EventSource(Assembly event_assembly)
        {
            // A null assembly leaves the field null, and every property that reads the assembly
            // then throws.
            if (event_assembly != null)
            {
                this.event_Assembly_ = event_assembly;
            }
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Имя проекта, создавшего события
        /// </summary>
        string IEventSource.SourceName
        {
            get
            {
                // The value is cached once non-blank. A missing attribute leaves it empty, so the
                // lookup repeats on every read.
                if (string.IsNullOrWhiteSpace(this.sourceName_))
                {
                    AssemblyTitleAttribute attribute = new AssemblyTitleAttribute(string.Empty);
                    attribute = (AssemblyTitleAttribute)this.event_Assembly_.GetAssemblyAttribute(attribute);

                    if (attribute != null)
                    {
                        this.sourceName_ = attribute.Title;
                    }
                }
                return this.sourceName_;
            }
        }

        /// <summary>
        /// Описание источника событий
        /// </summary>
        public string SourceDescription
        {
            get
            {
                // This uses the same caching rule as SourceName, based on the description
                // attribute.
                if (string.IsNullOrWhiteSpace(this.sourceDescription_))
                {
                    AssemblyDescriptionAttribute attribute = new AssemblyDescriptionAttribute(string.Empty);
                    attribute = (AssemblyDescriptionAttribute)this.event_Assembly_.GetAssemblyAttribute(attribute);

                    if (attribute != null)
                    {
                        this.sourceDescription_ = attribute.Description;
                    }
                }

                return this.sourceDescription_;
            }
        }
        /// <summary>
        /// Директория, хранящая модуль, породивший события
        /// </summary>
        string IEventSource.SourceDirectory
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.sourceDirectory_))
                {
                    // Everything before the last separator is kept, e.g. "C:\app\bin\x.dll" gives
                    // "C:\app\bin". An assembly with an empty Location makes LastIndexOf return
                    // -1, and Substring then throws ArgumentOutOfRangeException.
                    this.sourceDirectory_ = this.event_Assembly_.Location.Substring(0, this.event_Assembly_.Location.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                }
                return this.sourceDirectory_;
            }
        }

        /// <summary>
        /// Идентификатор сборки
        /// </summary>
        Guid IEventSource.SourceID
        {
            get
            {
                Guid id = Guid.Empty;

                // The identifier is not cached and is read from the assembly on every call.
                id = this.event_Assembly_.GetAssemblyGUID();

                return id;
            }
        }

        /// <summary>
        /// Описание источника событий
        /// </summary>
        string IEventSource.SourceDescription
        {
            get
            {
                return this.SourceDescription;
            }
        }

        /// <summary>
        /// Детализация объекта, породившего событие
        /// </summary>
        string IEventSource.SourceDetail
        {
            get
            {
                return this.sourceDetail_;
            }
            set
            {
                this.sourceDetail_ = value;
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Строковое описание
        /// </summary>
        /// <returns></returns>
        string IEventSource.ToString()
        {
            string name = string.Empty;

            // The description is preferred. The fallback reads the field, not the SourceName
            // property, so it is empty until SourceName has been read once.
            name = this.SourceDescription;
            if (string.IsNullOrWhiteSpace(name))
            {
                name = this.sourceName_;
            }

            if (!string.IsNullOrWhiteSpace(this.sourceDetail_))
            {
                // For example, description "Accounting" with detail "Invoice" gives "Accounting
                // Invoice".
                name += " " + this.sourceDetail_;
            }

            return name;
        }
        #endregion
    }
}
