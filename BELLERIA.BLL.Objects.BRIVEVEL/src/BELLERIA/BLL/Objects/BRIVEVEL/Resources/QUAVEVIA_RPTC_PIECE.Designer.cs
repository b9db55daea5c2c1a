namespace BELLERIA.BLL.Objects.BRIVEVEL.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.BRIVEVEL.Resources.QUAVEVIA_RPTC_PIECE" (embedded from QUAVEVIA_RPTC_PIECE.resx).
    /// </summary>
    public class QUAVEVIA_RPTC_PIECE
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal QUAVEVIA_RPTC_PIECE()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRIVEVEL.Resources.QUAVEVIA_RPTC_PIECE", typeof(QUAVEVIA_RPTC_PIECE).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
