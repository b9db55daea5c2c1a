/*
 * Builds a tab keyed by "PRIVONEX_REF" whose content is a PRIVONEX_REFControlOnTab given the same
 * manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_REF rows.
    /// </summary>
    public class PRIVONEX_REFControlTab : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Chains to the two-argument form with nulls, which reach the inner control too.
        /// </summary>
        public PRIVONEX_REFControlTab() : this(null, null)
        {
        }

        public PRIVONEX_REFControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_REF", new PRIVONEX_REFControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
