/*
 * Builds a tab keyed by "PRIVONEX_HISTORY" whose content is a PRIVONEX_HISTORYControlOnTab sharing
 * the tab's manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_HISTORY rows.
    /// </summary>
    public class PRIVONEX_HISTORYControlTab : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Passes null for both arguments, so the inner control also receives nulls.
        /// </summary>
        public PRIVONEX_HISTORYControlTab() : this(null, null)
        {
        }

        public PRIVONEX_HISTORYControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_HISTORY", new PRIVONEX_HISTORYControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
