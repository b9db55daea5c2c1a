namespace BELLERIA.BLL.Objects.PRIVONEX.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.PRIVONEX.Resources.RALDEVIK_PIECE" (embedded from RALDEVIK_PIECE.resx).
    /// </summary>
    public class RALDEVIK_PIECE
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal RALDEVIK_PIECE()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.RALDEVIK_PIECE", typeof(RALDEVIK_PIECE).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
