namespace BELLERIA.BLL.Objects.QUAVEVIA.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.QUAVEVIA.Resources.viewIXRIFEN_WORK_DISTRICT" (embedded from viewIXRIFEN_WORK_DISTRICT.resx).
    /// </summary>
    public class viewIXRIFEN_WORK_DISTRICT
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewIXRIFEN_WORK_DISTRICT()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.QUAVEVIA.Resources.viewIXRIFEN_WORK_DISTRICT", typeof(viewIXRIFEN_WORK_DISTRICT).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
