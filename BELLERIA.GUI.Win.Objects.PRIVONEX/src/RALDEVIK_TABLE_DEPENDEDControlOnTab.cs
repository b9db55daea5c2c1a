namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the RALDEVIK_TABLE_DEPENDED rows on its tab.
    /// </summary>
    public class RALDEVIK_TABLE_DEPENDEDControlOnTab : PRIVONEXPieceControlOnTab
    {
        public RALDEVIK_TABLE_DEPENDEDControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_TABLE_DEPENDEDControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_TABLE_DEPENDED")
        {
        }
    }
}
