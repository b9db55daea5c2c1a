namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
    /// <summary>
    /// List of the BRARELOR_ITEM rows on its tab.
    /// </summary>
    public class BRARELOR_ITEMControlOnTab : BRARELORPieceControlOnTab
    {
        public BRARELOR_ITEMControlOnTab() : this(null, null)
        {
        }

        public BRARELOR_ITEMControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "BRARELOR_ITEM")
        {
        }
    }
}
