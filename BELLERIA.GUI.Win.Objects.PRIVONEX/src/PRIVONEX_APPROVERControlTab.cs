/*
 * Builds a tab for PRIVONEX_APPROVER rows by handing the base tab that name and a new
 * PRIVONEX_APPROVERControlOnTab that shares its manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_APPROVER rows.
    /// </summary>
    public class PRIVONEX_APPROVERControlTab : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Chains with null manager and document control, so the inner control gets nulls too.
        /// </summary>
        public PRIVONEX_APPROVERControlTab() : this(null, null)
        {
        }

        public PRIVONEX_APPROVERControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_APPROVER", new PRIVONEX_APPROVERControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
