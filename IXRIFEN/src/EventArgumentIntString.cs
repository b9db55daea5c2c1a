using System;

namespace IXRIFEN
{
    /// <summary>
    /// this class is used to be able to implement interface functions and define thier implementation 
    /// out side of this product. who need it, have to implement it in own program. Of course only as example
    /// </summary>
    public class EventArgumentIntString : EventArgs
    {
        #region Public Constructor

        /// <summary>
        /// here we set initial values
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="info">Error message</param>
        public EventArgumentIntString(int value, string info)
        {
            // Value and ValueInformation are set together so one OnCounterTick event carries both
            // the count and its message, and handlers never need a second event to pair them.
            Value = value;
            // The message is not validated, so it may be null even when Value is meaningful.
            ValueInformation = info;
        }

        #endregion Public Constructor

        #region Public Properties

        /// <summary>
        ///  counter value
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// information message for counter
        /// </summary>
        public string ValueInformation { get; set; }

        #endregion Public Properties
    }
}
