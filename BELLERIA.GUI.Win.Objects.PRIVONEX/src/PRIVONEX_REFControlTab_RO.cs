namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_REF rows in the RO mode.
    /// </summary>
    public class PRIVONEX_REFControlTab_RO : PRIVONEXPieceControlTab
    {
        public PRIVONEX_REFControlTab_RO() : this(null, null)
        {
        }

        public PRIVONEX_REFControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_REF", new PRIVONEX_REFControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
