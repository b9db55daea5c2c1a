namespace IXRIFEN
{
    /// <summary>
    /// this interface is used to be able to implement interface functions and define thier implementation 
    /// out side of this product. who need it, have to implement it in own program. Of course only as example
    /// </summary>
    public interface IMEIInformer
    {
        /// <summary>
        /// Done Event
        /// </summary>
        event System.EventHandler OnDone;

        /// <summary>
        /// Cancel Event
        /// </summary>
        event System.EventHandler<EventArgumentString> OnCancel;

        /// <summary>
        /// SetCounter Event
        /// </summary>
        event System.EventHandler<EventArgumentInt> OnCounterSet;

        /// <summary>
        /// OnCounterTick Event
        /// </summary>
        event System.EventHandler<EventArgumentIntString> OnCounterTick;

        /// <summary>
        /// OnExtraInfo Event
        /// </summary>
        event System.EventHandler<EventArgumentString> OnExtraInfo;

        /// <summary>
        /// OnShortInfo Event
        /// </summary>
        event System.EventHandler<EventArgumentString> OnShortInfo;

        /// <summary>
        /// Clear Event
        /// </summary>
        event System.EventHandler OnClearInfo;
    }
}
