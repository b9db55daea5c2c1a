namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the RALDEVIK_TREEHEADER rows on its tab.
    /// </summary>
    public class RALDEVIK_TREEHEADERControlOnTab : PRIVONEXPieceControlOnTab
    {
        public RALDEVIK_TREEHEADERControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_TREEHEADERControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_TREEHEADER")
        {
        }
    }
}
