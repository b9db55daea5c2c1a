namespace BELLERIA.Common.Event.Event
{
    using FDEvent = global::BELLERIA.BLL.IFDEvent;

    /// <summary>
    /// Аргументы для события, собранные в события создания события
    /// </summary>
    public class FDEvent_EventArguments
    {
        /// <summary>
        /// Событие, которое создалось
        /// </summary>
        public FDEvent FDEvent
        {
            get
            {
                return this.FDEvent_;
            }
        }

        /// <summary>
        /// Событие
        /// </summary>
        private FDEvent FDEvent_ = null;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="FDEventFired">Событие, для которого инициируются события создания события</param>
        public FDEvent_EventArguments(FDEvent FDEventFired)
        {
            // This holds the same instance that was added to the list, so handlers see the stored
            // event and can change its level.
            this.FDEvent_ = FDEventFired;
        }
    }
}
namespace BELLERIA.Common.Event.Event
{
    /// <summary>
    /// Определение события, возникающего при создании события
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void FDEvent_EventHandler(object sender, FDEvent_EventArguments e);
}
