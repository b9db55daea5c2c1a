namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_RPORT_EXTRA_CELLS" (embedded from IXRIFEN_RPORT_EXTRA_CELLS.resx).
    /// </summary>
    public class IXRIFEN_RPORT_EXTRA_CELLS
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal IXRIFEN_RPORT_EXTRA_CELLS()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.IXRIFEN_RPORT_EXTRA_CELLS", typeof(IXRIFEN_RPORT_EXTRA_CELLS).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
