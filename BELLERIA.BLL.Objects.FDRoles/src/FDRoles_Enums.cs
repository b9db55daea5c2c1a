namespace BELLERIA.BLL.Objects.FDRoles
{
    /// <summary>
    /// Values of the "Boolean" enumerator; Yes is -1, not 1.
    /// </summary>
    public enum enumBoolean
    {
        Yes = -1,
        No = 0
    }

    /// <summary>
    /// Values of the "YesNo" enumerator.
    /// </summary>
    public enum enumYesNo
    {
        No = 0,
        Yes = 1
    }
}
