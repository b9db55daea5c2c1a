namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_APPROVER rows in the EDIT mode.
    /// </summary>
    public class PRIVONEX_APPROVERControlTab_EDIT : PRIVONEXPieceControlTab
    {
        public PRIVONEX_APPROVERControlTab_EDIT() : this(null, null)
        {
        }

        public PRIVONEX_APPROVERControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_APPROVER", new PRIVONEX_APPROVERControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
