namespace BELLERIA.BLL.Objects.GALNEVO.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.GALNEVO.Resources.IXRIFEN_EXPORT_SET_REPORTS" (embedded from IXRIFEN_EXPORT_SET_REPORTS.resx).
    /// </summary>
    public class IXRIFEN_EXPORT_SET_REPORTS
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal IXRIFEN_EXPORT_SET_REPORTS()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.GALNEVO.Resources.IXRIFEN_EXPORT_SET_REPORTS", typeof(IXRIFEN_EXPORT_SET_REPORTS).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
