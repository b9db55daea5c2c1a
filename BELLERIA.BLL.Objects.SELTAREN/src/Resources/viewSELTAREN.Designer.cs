namespace BELLERIA.BLL.Objects.SELTAREN.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.SELTAREN.Resources.viewSELTAREN" (embedded from viewSELTAREN.resx).
    /// </summary>
    public class viewSELTAREN
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewSELTAREN()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.SELTAREN.Resources.viewSELTAREN", typeof(viewSELTAREN).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
