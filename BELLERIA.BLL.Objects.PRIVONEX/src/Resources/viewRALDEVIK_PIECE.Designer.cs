namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.viewRALDEVIK_PIECE" (embedded from viewRALDEVIK_PIECE.resx).
    /// </summary>
    public class viewRALDEVIK_PIECE
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal viewRALDEVIK_PIECE()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.viewRALDEVIK_PIECE", typeof(viewRALDEVIK_PIECE).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
