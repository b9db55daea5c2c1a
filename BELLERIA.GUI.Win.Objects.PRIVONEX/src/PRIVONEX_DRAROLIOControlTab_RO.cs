namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_DRAROLIO rows in the RO mode.
    /// </summary>
    public class PRIVONEX_DRAROLIOControlTab_RO : PRIVONEXPieceControlTab
    {
        public PRIVONEX_DRAROLIOControlTab_RO() : this(null, null)
        {
        }

        public PRIVONEX_DRAROLIOControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_DRAROLIO", new PRIVONEX_DRAROLIOControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
