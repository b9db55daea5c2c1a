namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the IXRIFEN_RPORT_EXTRA_CELLS rows on its tab.
    /// </summary>
    public class IXRIFEN_RPORT_EXTRA_CELLSControlOnTab : PRIVONEXPieceControlOnTab
    {
        public IXRIFEN_RPORT_EXTRA_CELLSControlOnTab() : this(null, null)
        {
        }

        public IXRIFEN_RPORT_EXTRA_CELLSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "IXRIFEN_RPORT_EXTRA_CELLS")
        {
        }
    }
}
