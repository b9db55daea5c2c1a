namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX_HISTORY rows on its tab.
    /// </summary>
    public class PRIVONEX_HISTORYControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEX_HISTORYControlOnTab() : this(null, null)
        {
        }

        public PRIVONEX_HISTORYControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX_HISTORY")
        {
        }
    }
}
