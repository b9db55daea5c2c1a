namespace BELLERIA.BLL.Objects.STDPerson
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

    /// <summary>
    /// Values of the "Gender" enumerator.
    /// </summary>
    public enum enumGender
    {
        Zhenskij = -1,
        Nesuschestvenno = 0,
        Muzhskoj = 1,
    }
}
