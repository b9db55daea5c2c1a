namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the RALDEVIK_TREEROWS rows on its tab.
    /// </summary>
    public class RALDEVIK_TREEROWSControlOnTab : PRIVONEXPieceControlOnTab
    {
        public RALDEVIK_TREEROWSControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_TREEROWSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_TREEROWS")
        {
        }
    }
}
