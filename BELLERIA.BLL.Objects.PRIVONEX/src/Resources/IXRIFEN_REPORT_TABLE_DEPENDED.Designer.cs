namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_REPORT_TABLE_DEPENDED" (embedded from IXRIFEN_REPORT_TABLE_DEPENDED.resx).
    /// </summary>
    public class IXRIFEN_REPORT_TABLE_DEPENDED
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal IXRIFEN_REPORT_TABLE_DEPENDED()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_REPORT_TABLE_DEPENDED", typeof(IXRIFEN_REPORT_TABLE_DEPENDED).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
