namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_LINKED" (embedded from RALDEVIK_LINKED.resx).
    /// </summary>
    public class RALDEVIK_LINKED
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_LINKED()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_LINKED", typeof(RALDEVIK_LINKED).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
