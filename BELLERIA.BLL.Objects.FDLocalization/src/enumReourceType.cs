namespace BELLERIA.BLL.Objects.FDLocalization
{
    /// <summary>
    /// Kind of a localized resource value (enumerator "ReourceType"): text in RowValue, or an image
    /// in TheImage.
    /// </summary>
    public enum enumReourceType
    {
        Text = 0,
        Image_Icon = 1,
        Image_BMP_PNG_JPG = 2
    }
}
