/*
 * Gives the base tab the "RALDEVIK_Approver" key and a new on-tab control built from the same
 * manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_Approver rows.
    /// </summary>
    public class RALDEVIK_ApproverControlTab : RALDEVIKPieceControlTab
    {
        /// <summary>
        /// Passes null for both arguments, so the on-tab control is also built with nulls.
        /// </summary>
        public RALDEVIK_ApproverControlTab() : this(null, null)
        {
        }

        public RALDEVIK_ApproverControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_Approver", new RALDEVIK_ApproverControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
