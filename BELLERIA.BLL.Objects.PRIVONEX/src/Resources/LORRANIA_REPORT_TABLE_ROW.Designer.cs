namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.LORRANIA_REPORT_TABLE_ROW" (embedded from LORRANIA_REPORT_TABLE_ROW.resx).
    /// </summary>
    public class LORRANIA_REPORT_TABLE_ROW
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal LORRANIA_REPORT_TABLE_ROW()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.LORRANIA_REPORT_TABLE_ROW", typeof(LORRANIA_REPORT_TABLE_ROW).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
