namespace BELLERIA.BLL.Objects.GALNEVO.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.GALNEVO.Resources.GALNEVO" (embedded from GALNEVO.resx).
    /// </summary>
    public class GALNEVO
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal GALNEVO()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.GALNEVO.Resources.GALNEVO", typeof(GALNEVO).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
