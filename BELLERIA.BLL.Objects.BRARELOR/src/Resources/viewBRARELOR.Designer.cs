namespace BELLERIA.BLL.Objects.BRARELOR.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.BRARELOR.Resources.viewBRARELOR" (embedded from viewBRARELOR.resx).
    /// </summary>
    public class viewBRARELOR
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewBRARELOR()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRARELOR.Resources.viewBRARELOR", typeof(viewBRARELOR).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
