namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the RALDEVIK_HEADER_PREV rows on its tab.
    /// </summary>
    public class RALDEVIK_HEADER_PREVControlOnTab : PRIVONEXPieceControlOnTab
    {
        public RALDEVIK_HEADER_PREVControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_HEADER_PREVControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_HEADER_PREV")
        {
        }
    }
}
