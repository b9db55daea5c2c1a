/*
 * Builds the piece tab for RALDEVIK_Approver rows, and its inner RALDEVIK_ApproverControlOnTab
 * gets the same object manager and document control; without arguments both are null.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_Approver rows in FINISH mode.
    /// </summary>
    public class RALDEVIK_ApproverControlTab_FINISH : RALDEVIKPieceControlTab
    {
        public RALDEVIK_ApproverControlTab_FINISH() : this(null, null)
        {
        }

        public RALDEVIK_ApproverControlTab_FINISH(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_Approver", new RALDEVIK_ApproverControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
