namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_SCAN" (embedded from RALDEVIK_SCAN.resx).
    /// </summary>
    public class RALDEVIK_SCAN
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_SCAN()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_SCAN", typeof(RALDEVIK_SCAN).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
