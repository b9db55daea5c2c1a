namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX_APPROVER rows on its tab.
    /// </summary>
    public class PRIVONEX_APPROVERControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEX_APPROVERControlOnTab() : this(null, null)
        {
        }

        public PRIVONEX_APPROVERControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX_APPROVER")
        {
        }
    }
}
