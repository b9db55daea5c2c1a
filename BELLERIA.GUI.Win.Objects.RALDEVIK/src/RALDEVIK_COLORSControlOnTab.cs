namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// List of the RALDEVIK_COLORS rows on its tab.
    /// </summary>
    public class RALDEVIK_COLORSControlOnTab : RALDEVIKPieceControlOnTab
    {
        public RALDEVIK_COLORSControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_COLORSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_COLORS")
        {
        }
    }
}
