namespace BELLERIA.BLL.Objects.RALDEVIK.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_Approver" (embedded from RALDEVIK_Approver.resx).
    /// </summary>
    public class RALDEVIK_Approver
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_Approver()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_Approver", typeof(RALDEVIK_Approver).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
