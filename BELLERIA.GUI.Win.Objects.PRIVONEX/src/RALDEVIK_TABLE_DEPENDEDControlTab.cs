/*
 * Builds a tab for RALDEVIK_TABLE_DEPENDED rows on top of PRIVONEXPieceControlTab.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_TABLE_DEPENDED rows.
    /// </summary>
    public class RALDEVIK_TABLE_DEPENDEDControlTab : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Chains with null for both arguments, so the inner on-tab control also gets nulls.
        /// </summary>
        public RALDEVIK_TABLE_DEPENDEDControlTab() : this(null, null)
        {
        }

        public RALDEVIK_TABLE_DEPENDEDControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_TABLE_DEPENDED", new RALDEVIK_TABLE_DEPENDEDControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
