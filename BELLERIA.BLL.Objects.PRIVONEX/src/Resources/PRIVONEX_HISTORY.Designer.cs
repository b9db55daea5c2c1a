namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_HISTORY" (embedded from PRIVONEX_HISTORY.resx).
    /// </summary>
    public class PRIVONEX_HISTORY
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal PRIVONEX_HISTORY()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_HISTORY", typeof(PRIVONEX_HISTORY).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
