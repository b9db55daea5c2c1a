namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.RALDEVIK_TREEHEADER" (embedded from RALDEVIK_TREEHEADER.resx).
    /// </summary>
    public class RALDEVIK_TREEHEADER
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_TREEHEADER()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.RALDEVIK_TREEHEADER", typeof(RALDEVIK_TREEHEADER).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
