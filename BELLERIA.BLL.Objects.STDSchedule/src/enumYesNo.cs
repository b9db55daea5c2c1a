namespace BELLERIA.BLL.Objects.STDSchedule
{
    /// <summary>
    /// The YesNo enumeration of the repeat flag (ShceduleRepeat): No is 0 and Yes is 1.
    /// </summary>
    public enum enumYesNo { No, Yes }
}
