namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_DRAROLIO rows in the EDIT mode.
    /// </summary>
    public class PRIVONEX_DRAROLIOControlTab_EDIT : PRIVONEXPieceControlTab
    {
        public PRIVONEX_DRAROLIOControlTab_EDIT() : this(null, null)
        {
        }

        public PRIVONEX_DRAROLIOControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_DRAROLIO", new PRIVONEX_DRAROLIOControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
