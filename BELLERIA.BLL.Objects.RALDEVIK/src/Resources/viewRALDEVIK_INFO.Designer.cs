namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.viewRALDEVIK_INFO" (embedded from viewRALDEVIK_INFO.resx).
    /// </summary>
    public class viewRALDEVIK_INFO
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewRALDEVIK_INFO()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.viewRALDEVIK_INFO", typeof(viewRALDEVIK_INFO).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
