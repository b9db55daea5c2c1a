namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX_REF rows on its tab.
    /// </summary>
    public class PRIVONEX_REFControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEX_REFControlOnTab() : this(null, null)
        {
        }

        public PRIVONEX_REFControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX_REF")
        {
        }
    }
}
