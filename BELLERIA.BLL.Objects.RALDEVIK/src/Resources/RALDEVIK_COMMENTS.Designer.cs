namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_COMMENTS" (embedded from RALDEVIK_COMMENTS.resx).
    /// </summary>
    public class RALDEVIK_COMMENTS
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_COMMENTS()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_COMMENTS", typeof(RALDEVIK_COMMENTS).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
