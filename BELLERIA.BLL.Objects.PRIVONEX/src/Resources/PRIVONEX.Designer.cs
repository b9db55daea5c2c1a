namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX" (embedded from PRIVONEX.resx).
    /// </summary>
    public class PRIVONEX
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal PRIVONEX()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX", typeof(PRIVONEX).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
