namespace BELLERIA.BLL.Objects.BRARELOR.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.BRARELOR.Resources.RALDEVIK_CONTROLS_LNK" (embedded from RALDEVIK_CONTROLS_LNK.resx).
    /// </summary>
    public class RALDEVIK_CONTROLS_LNK
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_CONTROLS_LNK()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRARELOR.Resources.RALDEVIK_CONTROLS_LNK", typeof(RALDEVIK_CONTROLS_LNK).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
