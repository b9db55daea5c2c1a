namespace BELLERIA.BLL.Objects.QUAVEVIA.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.QUAVEVIA.Resources.QUAVEVIA_DEPARTMENTS" (embedded from QUAVEVIA_DEPARTMENTS.resx).
    /// </summary>
    public class QUAVEVIA_DEPARTMENTS
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal QUAVEVIA_DEPARTMENTS()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.QUAVEVIA.Resources.QUAVEVIA_DEPARTMENTS", typeof(QUAVEVIA_DEPARTMENTS).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
