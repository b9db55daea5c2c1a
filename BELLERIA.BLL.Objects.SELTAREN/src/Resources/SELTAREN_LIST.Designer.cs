namespace BELLERIA.BLL.Objects.SELTAREN.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.SELTAREN.Resources.SELTAREN_LIST" (embedded from SELTAREN_LIST.resx).
    /// </summary>
    public class SELTAREN_LIST
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal SELTAREN_LIST()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.SELTAREN.Resources.SELTAREN_LIST", typeof(SELTAREN_LIST).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
