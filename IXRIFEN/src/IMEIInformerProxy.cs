namespace IXRIFEN
{
    /// <summary>
    /// this interface is used to be able to raise event from other Instances
    /// is returned from  cass MEIinformerBase becuase cass MEIinformerBase know exactly how to raise event in ther form 
    /// 
    /// </summary>
    public interface IMEIInformerProxy
    {
        /// <summary>
        /// For OnDone
        /// </summary>
        void Do_OnDone();

        /// <summary>
        /// For OnCancel
        /// </summary>
        /// <param name="message"></param>
        void Do_OnCancel(string message);

        /// <summary>
        /// For OnCounterSet
        /// </summary>
        /// <param name="counter"></param>
        void Do_OnCounterSet(int counter);

        /// <summary>
        /// For OnCounterTick
        /// </summary>
        /// <param name="counter"></param>
        /// <param name="message"></param>
        void Do_OnCounterTick(int counter, string message);

        /// <summary>
        /// For OnExtraInfo
        /// </summary>
        /// <param name="message"></param>
        void Do_OnExtraInfo(string message);

        /// <summary>
        /// For OnShortInfo
        /// </summary>
        /// <param name="message"></param>
        void Do_OnShortInfo(string message);

        /// <summary>
        ///  For OnClearInfo
        /// </summary>
        void Do_OnClearInfo();
    }
}
