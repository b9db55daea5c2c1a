namespace BELLERIA.BLL.Objects.QUAVEVIA.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.QUAVEVIA.Resources.IXRIFEN_THERAP_DISTRICT" (embedded from IXRIFEN_THERAP_DISTRICT.resx).
    /// </summary>
    public class IXRIFEN_THERAP_DISTRICT
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal IXRIFEN_THERAP_DISTRICT()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.QUAVEVIA.Resources.IXRIFEN_THERAP_DISTRICT", typeof(IXRIFEN_THERAP_DISTRICT).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
