using System;

namespace IXRIFEN
{
    /// <summary>
    /// this class is used to be able to implement interface functions and define thier implementation 
    /// out side of this product. who need it, have to implement it in own program. Of course only as example
    /// </summary>
    public class EventArgumentString : EventArgs
    {
        #region Public Constructor

        /// <summary>
        /// here we set initial values
        /// </summary>
        /// <param name="info">Error message</param>
        public EventArgumentString(string info)
        {
            // The string is stored as given, with no null check, so handlers of OnCancel,
            // OnExtraInfo or OnShortInfo may receive null or empty text and must handle it.
            ValueInformation = info;
        }

        #endregion Public Constructor

        #region Public Properties

        /// <summary>
        /// information message for counter
        /// </summary>
        public string ValueInformation { get; set; }

        #endregion Public Properties
    }
}
