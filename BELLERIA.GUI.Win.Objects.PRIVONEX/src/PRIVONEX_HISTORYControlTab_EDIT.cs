namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_HISTORY rows in the EDIT mode.
    /// </summary>
    public class PRIVONEX_HISTORYControlTab_EDIT : PRIVONEXPieceControlTab
    {
        public PRIVONEX_HISTORYControlTab_EDIT() : this(null, null)
        {
        }

        public PRIVONEX_HISTORYControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_HISTORY", new PRIVONEX_HISTORYControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
