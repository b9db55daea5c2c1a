namespace BELLERIA.BLL.Objects.RALDEVIK
{
    /// <summary>
    /// Names shared by the parts of the RALDEVIK document.
    /// </summary>
    public static class RALDEVIK_Constants
    {
        /// <summary>
        /// The SQL view of the info part; the document as a whole is shown through it too.
        /// </summary>
        public const string viewRALDEVIK_INFO = "viewRALDEVIK_INFO";
    }
}
