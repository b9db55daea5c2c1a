namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_DTABLES rows in the EDIT mode.
    /// </summary>
    public class PRIVONEX_DTABLESControlTab_EDIT : PRIVONEXPieceControlTab
    {
        public PRIVONEX_DTABLESControlTab_EDIT() : this(null, null)
        {
        }

        public PRIVONEX_DTABLESControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_DTABLES", new PRIVONEX_DTABLESControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
