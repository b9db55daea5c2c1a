/*
 * Passes the RALDEVIK_Approver name and a fresh RALDEVIK_ApproverControlOnTab to
 * RALDEVIKPieceControlTab, sharing this tab's object manager and document control; its body
 * matches the other Approver tabs.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_Approver rows in RO mode.
    /// </summary>
    public class RALDEVIK_ApproverControlTab_RO : RALDEVIKPieceControlTab
    {
        public RALDEVIK_ApproverControlTab_RO() : this(null, null)
        {
        }

        public RALDEVIK_ApproverControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_Approver", new RALDEVIK_ApproverControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
