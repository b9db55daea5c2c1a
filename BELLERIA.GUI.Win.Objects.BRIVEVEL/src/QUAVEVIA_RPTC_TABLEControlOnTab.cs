namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    /// <summary>
    /// List of the QUAVEVIA_RPTC_TABLE rows on its tab.
    /// </summary>
    public class QUAVEVIA_RPTC_TABLEControlOnTab : BRIVEVELPieceControlOnTab
    {
        public QUAVEVIA_RPTC_TABLEControlOnTab() : this(null, null)
        {
        }

        public QUAVEVIA_RPTC_TABLEControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "QUAVEVIA_RPTC_TABLE")
        {
        }
    }
}
