namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_JRNL" (embedded from PRIVONEX_JRNL.resx).
    /// </summary>
    public class PRIVONEX_JRNL
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal PRIVONEX_JRNL()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_JRNL", typeof(PRIVONEX_JRNL).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
