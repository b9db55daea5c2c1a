namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_MLOG" (embedded from RALDEVIK_MLOG.resx).
    /// </summary>
    public class RALDEVIK_MLOG
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_MLOG()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_MLOG", typeof(RALDEVIK_MLOG).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
