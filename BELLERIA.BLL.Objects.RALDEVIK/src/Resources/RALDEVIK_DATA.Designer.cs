namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_DATA" (embedded from RALDEVIK_DATA.resx).
    /// </summary>
    public class RALDEVIK_DATA
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_DATA()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_DATA", typeof(RALDEVIK_DATA).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
