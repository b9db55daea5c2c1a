namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_TREEROWS rows in the RO mode.
    /// </summary>
    public class RALDEVIK_TREEROWSControlTab_RO : PRIVONEXPieceControlTab
    {
        public RALDEVIK_TREEROWSControlTab_RO() : this(null, null)
        {
        }

        public RALDEVIK_TREEROWSControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_TREEROWS", new RALDEVIK_TREEROWSControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
