namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// List of the RALDEVIK_Approver rows on its tab.
    /// </summary>
    public class RALDEVIK_ApproverControlOnTab : RALDEVIKPieceControlOnTab
    {
        public RALDEVIK_ApproverControlOnTab() : this(null, null)
        {
        }

        public RALDEVIK_ApproverControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "RALDEVIK_Approver")
        {
        }
    }
}
