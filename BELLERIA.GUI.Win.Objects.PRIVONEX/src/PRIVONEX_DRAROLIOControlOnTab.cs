namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX_DRAROLIO rows on its tab.
    /// </summary>
    public class PRIVONEX_DRAROLIOControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEX_DRAROLIOControlOnTab() : this(null, null)
        {
        }

        public PRIVONEX_DRAROLIOControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX_DRAROLIO")
        {
        }
    }
}
