namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.viewPRIVONEX_HISTORY" (embedded from viewPRIVONEX_HISTORY.resx).
    /// </summary>
    public class viewPRIVONEX_HISTORY
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewPRIVONEX_HISTORY()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.viewPRIVONEX_HISTORY", typeof(viewPRIVONEX_HISTORY).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
