namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the IXRIFEN_STATREPORT_MASK rows on its tab.
    /// </summary>
    public class IXRIFEN_STATREPORT_MASKControlOnTab : PRIVONEXPieceControlOnTab
    {
        public IXRIFEN_STATREPORT_MASKControlOnTab() : this(null, null)
        {
        }

        public IXRIFEN_STATREPORT_MASKControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "IXRIFEN_STATREPORT_MASK")
        {
        }
    }
}
