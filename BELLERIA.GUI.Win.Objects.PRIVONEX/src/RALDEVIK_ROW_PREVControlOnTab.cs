namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the RALDEVIK_ROW_PREV rows on its tab.
    /// </summary>
    public class RALDEVIK_ROW_PREVControlOnTab : PRIVONEXPieceControlOnTab
    {
        public RALDEVIK_ROW_PREVControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_ROW_PREVControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_ROW_PREV")
        {
        }
    }
}
