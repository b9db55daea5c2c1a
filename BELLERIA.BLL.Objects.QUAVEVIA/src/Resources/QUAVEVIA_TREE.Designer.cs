namespace BELLERIA.BLL.Objects.QUAVEVIA.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.QUAVEVIA.Resources.QUAVEVIA_TREE" (embedded from QUAVEVIA_TREE.resx).
    /// </summary>
    public class QUAVEVIA_TREE
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal QUAVEVIA_TREE()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.QUAVEVIA.Resources.QUAVEVIA_TREE", typeof(QUAVEVIA_TREE).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
