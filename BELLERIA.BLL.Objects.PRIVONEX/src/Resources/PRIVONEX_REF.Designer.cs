namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_REF" (embedded from PRIVONEX_REF.resx).
    /// </summary>
    public class PRIVONEX_REF
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal PRIVONEX_REF()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_REF", typeof(PRIVONEX_REF).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
