namespace BELLERIA.BLL.Objects.GALNEVO.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.GALNEVO.Resources.IXRIFEN_EXPORT_ROWS" (embedded from IXRIFEN_EXPORT_ROWS.resx).
    /// </summary>
    public class IXRIFEN_EXPORT_ROWS
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal IXRIFEN_EXPORT_ROWS()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.GALNEVO.Resources.IXRIFEN_EXPORT_ROWS", typeof(IXRIFEN_EXPORT_ROWS).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
