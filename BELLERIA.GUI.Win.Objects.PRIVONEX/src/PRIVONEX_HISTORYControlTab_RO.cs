namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_HISTORY rows in the RO mode.
    /// </summary>
    public class PRIVONEX_HISTORYControlTab_RO : PRIVONEXPieceControlTab
    {
        public PRIVONEX_HISTORYControlTab_RO() : this(null, null)
        {
        }

        public PRIVONEX_HISTORYControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_HISTORY", new PRIVONEX_HISTORYControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
