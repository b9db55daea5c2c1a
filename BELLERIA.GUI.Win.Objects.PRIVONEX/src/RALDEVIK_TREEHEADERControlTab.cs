/*
 * Builds a tab for RALDEVIK_TREEHEADER rows on top of PRIVONEXPieceControlTab.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_TREEHEADER rows.
    /// </summary>
    public class RALDEVIK_TREEHEADERControlTab : PRIVONEXPieceControlTab
    {
        public RALDEVIK_TREEHEADERControlTab() : this(null, null)
        {
        }

        /// <summary>
        /// The struct name and a new RALDEVIK_TREEHEADERControlOnTab, which shares this tab's
        /// manager and document control, go to the base constructor.
        /// </summary>
        public RALDEVIK_TREEHEADERControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_TREEHEADER", new RALDEVIK_TREEHEADERControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
