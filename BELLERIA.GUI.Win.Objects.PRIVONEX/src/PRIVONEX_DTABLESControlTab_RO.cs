namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_DTABLES rows in the RO mode.
    /// </summary>
    public class PRIVONEX_DTABLESControlTab_RO : PRIVONEXPieceControlTab
    {
        public PRIVONEX_DTABLESControlTab_RO() : this(null, null)
        {
        }

        public PRIVONEX_DTABLESControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_DTABLES", new PRIVONEX_DTABLESControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
