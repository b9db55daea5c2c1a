namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_APPROVER rows in the RO mode.
    /// </summary>
    public class PRIVONEX_APPROVERControlTab_RO : PRIVONEXPieceControlTab
    {
        public PRIVONEX_APPROVERControlTab_RO() : this(null, null)
        {
        }

        public PRIVONEX_APPROVERControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_APPROVER", new PRIVONEX_APPROVERControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
