namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.LORRANIA_REPORT_TABLE_HEADER" (embedded from LORRANIA_REPORT_TABLE_HEADER.resx).
    /// </summary>
    public class LORRANIA_REPORT_TABLE_HEADER
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal LORRANIA_REPORT_TABLE_HEADER()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.LORRANIA_REPORT_TABLE_HEADER", typeof(LORRANIA_REPORT_TABLE_HEADER).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
