namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    /// <summary>
    /// List of the QUAVEVIA_RPTC_PIECE rows on its tab.
    /// </summary>
    public class QUAVEVIA_RPTC_PIECEControlOnTab : BRIVEVELPieceControlOnTab
    {
        public QUAVEVIA_RPTC_PIECEControlOnTab() : this(null, null)
        {
        }

        public QUAVEVIA_RPTC_PIECEControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "QUAVEVIA_RPTC_PIECE")
        {
        }
    }
}
