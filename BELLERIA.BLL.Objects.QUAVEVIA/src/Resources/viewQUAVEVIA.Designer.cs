namespace BELLERIA.BLL.Objects.QUAVEVIA.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.QUAVEVIA.Resources.viewQUAVEVIA" (embedded from viewQUAVEVIA.resx).
    /// </summary>
    public class viewQUAVEVIA
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewQUAVEVIA()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.QUAVEVIA.Resources.viewQUAVEVIA", typeof(viewQUAVEVIA).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
