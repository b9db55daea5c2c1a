namespace BELLERIA.BLL.Objects.STDLegalEntity
{
    /// <summary>
    /// Values of the "YesNo" enumerator.
    /// </summary>
    public enum enumYesNo
    {
        No = 0,
        Yes = 1
    }
}
