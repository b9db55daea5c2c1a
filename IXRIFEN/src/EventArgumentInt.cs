using System;

namespace IXRIFEN
{
    /// <summary>
    /// this class is used to be able to implement interface functions and define thier implementation 
    /// out side of this product. who need it, have to implement it in own program. Of course only as example
    /// </summary>
    public class EventArgumentInt : EventArgs
    {
        #region Public Constructor

        /// <summary>
        /// here we set initial values
        /// </summary>
        /// <param name="value">value</param>
        public EventArgumentInt(int value)
        {
            // The value is stored unchecked, so zero or negative counts pass through to
            // OnCounterSet handlers unchanged.
            Value = value;
        }

        #endregion Public Constructor

        #region Public Properties

        /// <summary>
        ///  counter value
        /// </summary>
        public int Value { get; set; }

        #endregion Public Properties
    }
}
