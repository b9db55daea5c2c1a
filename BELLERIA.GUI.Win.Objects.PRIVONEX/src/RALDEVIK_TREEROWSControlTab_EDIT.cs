namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_TREEROWS rows in the EDIT mode.
    /// </summary>
    public class RALDEVIK_TREEROWSControlTab_EDIT : PRIVONEXPieceControlTab
    {
        public RALDEVIK_TREEROWSControlTab_EDIT() : this(null, null)
        {
        }

        public RALDEVIK_TREEROWSControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_TREEROWS", new RALDEVIK_TREEROWSControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
