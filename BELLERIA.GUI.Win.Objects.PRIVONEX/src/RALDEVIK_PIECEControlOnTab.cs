namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the RALDEVIK_PIECE rows on its tab.
    /// </summary>
    public class RALDEVIK_PIECEControlOnTab : PRIVONEXPieceControlOnTab
    {
        public RALDEVIK_PIECEControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_PIECEControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_PIECE")
        {
        }
    }
}
