namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    /// <summary>
    /// List of the QUAVEVIA_RPTC_CELL rows on its tab.
    /// </summary>
    public class QUAVEVIA_RPTC_CELLControlOnTab : BRIVEVELPieceControlOnTab
    {
        public QUAVEVIA_RPTC_CELLControlOnTab() : this(null, null)
        {
        }

        public QUAVEVIA_RPTC_CELLControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "QUAVEVIA_RPTC_CELL")
        {
        }
    }
}
