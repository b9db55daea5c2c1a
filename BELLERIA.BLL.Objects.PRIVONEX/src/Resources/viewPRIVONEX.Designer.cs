namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.viewPRIVONEX" (embedded from viewPRIVONEX.resx).
    /// </summary>
    public class viewPRIVONEX
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewPRIVONEX()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.viewPRIVONEX", typeof(viewPRIVONEX).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
