namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_DTABLES" (embedded from PRIVONEX_DTABLES.resx).
    /// </summary>
    public class PRIVONEX_DTABLES
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal PRIVONEX_DTABLES()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_DTABLES", typeof(PRIVONEX_DTABLES).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
