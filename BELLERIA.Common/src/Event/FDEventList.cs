namespace BELLERIA.Common.Event
{
    using System;
    using System.Collections.Concurrent;
    using BLL;

    /// <summary>
    /// Список максимально 100 зарегистрированных событий для данного класса
    /// </summary>
    public class FDEventList : ConcurrentBag<FDEvent>, IFDEventList
    {
        #region Методы

        /// <summary>
        /// Получить строковое описание
        /// </summary>
        /// <returns>Список событий в строковом представлении</returns>
        string IFDEventList.ToString()
        {
            string events = string.Empty;

            // The bag is enumerated as a snapshot in no fixed order.
            foreach (IFDEvent event_ in this)
            {
                string event_str = event_.ToString();
                // The separator is added only once the text is non-blank, so blank event strings
                // add nothing.
                if (!string.IsNullOrWhiteSpace(events))
                {
                    events += Environment.NewLine;
                }
                events += event_str;
            }

            return events;
        }

        #endregion

        #region Конструктор

        /// <summary>
        /// Конструктор класса
        /// </summary>
        public FDEventList() :
            base()
        {
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Количество
        /// </summary>
        int IFDEventList.Count
        {
            get
            {
                // This resolves to ConcurrentBag's public Count, not to this explicit property, so
                // it does not recurse.
                return this.Count;
            }
        }

        #endregion
    }
}
