namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the RALDEVIK_TABLE_PREV rows on its tab.
    /// </summary>
    public class RALDEVIK_TABLE_PREVControlOnTab : PRIVONEXPieceControlOnTab
    {
        public RALDEVIK_TABLE_PREVControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_TABLE_PREVControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_TABLE_PREV")
        {
        }
    }
}
