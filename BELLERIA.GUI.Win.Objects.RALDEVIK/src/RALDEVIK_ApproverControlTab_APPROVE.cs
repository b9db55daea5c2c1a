/*
 * Gives RALDEVIKPieceControlTab the RALDEVIK_Approver collection name and a new
 * RALDEVIK_ApproverControlOnTab that shares this tab's object manager and document control; its
 * code is the same as the ADMIN tab's.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_Approver rows in APPROVE mode.
    /// </summary>
    public class RALDEVIK_ApproverControlTab_APPROVE : RALDEVIKPieceControlTab
    {
        public RALDEVIK_ApproverControlTab_APPROVE() : this(null, null)
        {
        }

        public RALDEVIK_ApproverControlTab_APPROVE(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_Approver", new RALDEVIK_ApproverControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
