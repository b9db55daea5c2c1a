namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Settings of the RALDEVIK GUI that the workplace may set.
    /// </summary>
    public static class GuiCommon
    {
        /// <summary>
        /// Suffix of an additional layouts folder: with "X", a layout file under "layouts2003" is
        /// taken from "layoutsX" when one exists there. Empty means no additional folder.
        /// </summary>
        public static string AdditionalLayoutPattern = string.Empty;
    }
}
