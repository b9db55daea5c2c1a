namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_TREEHEADER rows in the RO mode.
    /// </summary>
    public class RALDEVIK_TREEHEADERControlTab_RO : PRIVONEXPieceControlTab
    {
        public RALDEVIK_TREEHEADERControlTab_RO() : this(null, null)
        {
        }

        public RALDEVIK_TREEHEADERControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_TREEHEADER", new RALDEVIK_TREEHEADERControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
