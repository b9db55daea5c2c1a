namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_STATREPORT_MASK" (embedded from IXRIFEN_STATREPORT_MASK.resx).
    /// </summary>
    public class IXRIFEN_STATREPORT_MASK
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal IXRIFEN_STATREPORT_MASK()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_STATREPORT_MASK", typeof(IXRIFEN_STATREPORT_MASK).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
