namespace BELLERIA.BLL.Objects.BRIVEVEL.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.BRIVEVEL.Resources.IXRIFEN_DRAROLIO_RPTC_TABLE" (embedded from IXRIFEN_DRAROLIO_RPTC_TABLE.resx).
    /// </summary>
    public class IXRIFEN_DRAROLIO_RPTC_TABLE
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal IXRIFEN_DRAROLIO_RPTC_TABLE()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRIVEVEL.Resources.IXRIFEN_DRAROLIO_RPTC_TABLE", typeof(IXRIFEN_DRAROLIO_RPTC_TABLE).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
