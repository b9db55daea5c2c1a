namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// List of the RALDEVIK_LINKED rows on its tab.
    /// </summary>
    public class RALDEVIK_LINKEDControlOnTab : RALDEVIKPieceControlOnTab
    {
        public RALDEVIK_LINKEDControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_LINKEDControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_LINKED")
        {
        }
    }
}
