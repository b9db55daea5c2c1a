namespace BELLERIA.BLL.Objects.SELROTRO.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.SELROTRO.Resources.SELROTRO" (embedded from SELROTRO.resx).
    /// </summary>
    public class SELROTRO
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal SELROTRO()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.SELROTRO.Resources.SELROTRO", typeof(SELROTRO).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
