namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_REPORT_TABLE_PREV" (embedded from IXRIFEN_REPORT_TABLE_PREV.resx).
    /// </summary>
    public class IXRIFEN_REPORT_TABLE_PREV
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal IXRIFEN_REPORT_TABLE_PREV()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_REPORT_TABLE_PREV", typeof(IXRIFEN_REPORT_TABLE_PREV).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
