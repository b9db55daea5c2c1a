namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// List of the RALDEVIK_MLOG rows on its tab.
    /// </summary>
    public class RALDEVIK_MLOGControlOnTab : RALDEVIKPieceControlOnTab
    {
        public RALDEVIK_MLOGControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_MLOGControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_MLOG")
        {
        }
    }
}
