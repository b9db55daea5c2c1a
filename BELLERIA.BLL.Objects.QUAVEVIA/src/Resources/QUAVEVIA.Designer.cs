namespace BELLERIA.BLL.Objects.QUAVEVIA.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.QUAVEVIA.Resources.QUAVEVIA" (embedded from QUAVEVIA.resx).
    /// </summary>
    public class QUAVEVIA
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal QUAVEVIA()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.QUAVEVIA.Resources.QUAVEVIA", typeof(QUAVEVIA).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
