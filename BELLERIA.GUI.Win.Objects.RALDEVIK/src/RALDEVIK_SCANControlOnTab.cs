namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// List of the RALDEVIK_SCAN rows on its tab.
    /// </summary>
    public class RALDEVIK_SCANControlOnTab : RALDEVIKPieceControlOnTab
    {
        public RALDEVIK_SCANControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_SCANControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_SCAN")
        {
        }
    }
}
