namespace BELLERIA.BLL.Objects.STDMessage
{
    /// <summary>
    /// The YesNo enumeration of the warning flag (MessageAchtung): No is 0 and Yes is 1.
    /// </summary>
    public enum enumYesNo { No, Yes }
}
