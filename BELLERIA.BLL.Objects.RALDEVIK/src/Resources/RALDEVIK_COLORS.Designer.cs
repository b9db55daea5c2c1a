namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_COLORS" (embedded from RALDEVIK_COLORS.resx).
    /// </summary>
    public class RALDEVIK_COLORS
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_COLORS()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_COLORS", typeof(RALDEVIK_COLORS).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
