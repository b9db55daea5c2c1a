namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// List of the RALDEVIK_COMMENTS rows on its tab.
    /// </summary>
    public class RALDEVIK_COMMENTSControlOnTab : RALDEVIKPieceControlOnTab
    {
        public RALDEVIK_COMMENTSControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_COMMENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_COMMENTS")
        {
        }
    }
}
