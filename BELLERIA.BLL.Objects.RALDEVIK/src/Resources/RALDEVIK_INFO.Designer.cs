namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_INFO" (embedded from RALDEVIK_INFO.resx).
    /// </summary>
    public class RALDEVIK_INFO
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_INFO()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_INFO", typeof(RALDEVIK_INFO).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
