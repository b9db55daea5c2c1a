namespace BELLERIA.Common.Event
{
    using BELLERIA.BLL;

    /// <summary>
    /// Описание события
    /// </summary>
    public class EventDescription : IEventDescription
    {
        /// <summary>
        /// Краткое описание
        /// </summary>
        private string eventMessage_ = string.Empty;

        /// <summary>
        /// Полное описание события
        /// </summary>
        private string eventFullDescription_ = string.Empty;

        /// <summary>
        /// Код события
        /// </summary>
        private long eventNumber_ = -1;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="event_Number"></param>
        /// <param name="event_Message"></param>
        /// <param name="event_FullDescriprion"></param>
        public EventDescription(long event_Number, string event_Message, string event_FullDescriprion)
        {
            this.eventNumber_ = event_Number;
            this.eventMessage_ = event_Message;
            this.eventFullDescription_ = event_FullDescriprion;
        }

        /// <summary>
        /// Клонирование
        /// </summary>
        /// <returns></returns>
        public EventDescription Clone()
        {
            // This is a separate copy, so FormatDescription on it leaves the original text intact;
            // EventCreate relies on this.
            return new EventDescription(this.eventNumber_, this.eventMessage_, this.eventFullDescription_);
        }

        /// <summary>
        /// Полное описание события
        /// </summary>
        string IEventDescription.EventFullDescription
        {
            get
            {
                return this.eventFullDescription_;
            }
        }

        /// <summary>
        /// Краткое описание события
        /// </summary>
        string IEventDescription.EventMessage
        {
            get
            {
                return this.eventMessage_;
            }
        }

        /// <summary>
        /// Номер события
        /// </summary>
        long IEventDescription.EventNumber
        {
            get
            {
                return this.eventNumber_;
            }
        }

        /// <summary>
        /// Форматирование полного описания события
        /// </summary>
        void IEventDescription.FormatDescription(object[] args)
        {
            try
            {
                // Formatting replaces the stored text, so a second call formats text that is
                // already formatted. For example, "File {0} not found" with {"a.txt"} becomes
                // "File a.txt not found". Failures such as too few arguments or stray braces are
                // swallowed and the text is kept.
                this.eventFullDescription_ = string.Format(this.eventFullDescription_, args);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Форматирование полного описания события
        /// </summary>
        void IEventDescription.FormatDescription(object arg0, object arg1)
        {
            // This overload and the next one do not catch, so a FormatException reaches the
            // caller.
            this.eventFullDescription_ = string.Format(this.eventFullDescription_, arg0, arg1);
        }

        /// <summary>
        /// Форматирование полного описания события
        /// </summary>
        void IEventDescription.FormatDescription(object arg0)
        {
            this.eventFullDescription_ = string.Format(this.eventFullDescription_, arg0);
        }
    }
}
