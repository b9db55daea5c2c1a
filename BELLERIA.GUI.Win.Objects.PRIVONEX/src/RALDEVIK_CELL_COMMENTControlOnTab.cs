namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the RALDEVIK_CELL_COMMENT rows on its tab.
    /// </summary>
    public class RALDEVIK_CELL_COMMENTControlOnTab : PRIVONEXPieceControlOnTab
    {
        public RALDEVIK_CELL_COMMENTControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_CELL_COMMENTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_CELL_COMMENT")
        {
        }
    }
}
