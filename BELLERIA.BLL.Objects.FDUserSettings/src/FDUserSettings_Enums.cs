namespace BELLERIA.BLL.Objects.FDUserSettings
{
    /// <summary>
    /// Values of the "FDUSType" enumerator: the kind of a stored setting (TheType of FDUSWPSettings).
    /// </summary>
    public enum enumFDUSType
    {
    }
}
