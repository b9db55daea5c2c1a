/*
 * Builds a tab for RALDEVIK_TREEROWS rows on top of PRIVONEXPieceControlTab.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_TREEROWS rows.
    /// </summary>
    public class RALDEVIK_TREEROWSControlTab : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Chains with null for both arguments, so the base and the inner
        /// RALDEVIK_TREEROWSControlOnTab both get nulls.
        /// </summary>
        public RALDEVIK_TREEROWSControlTab() : this(null, null)
        {
        }

        public RALDEVIK_TREEROWSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_TREEROWS", new RALDEVIK_TREEROWSControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
