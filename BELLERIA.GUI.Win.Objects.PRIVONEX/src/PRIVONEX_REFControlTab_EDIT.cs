namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_REF rows in the EDIT mode.
    /// </summary>
    public class PRIVONEX_REFControlTab_EDIT : PRIVONEXPieceControlTab
    {
        public PRIVONEX_REFControlTab_EDIT() : this(null, null)
        {
        }

        public PRIVONEX_REFControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_REF", new PRIVONEX_REFControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
