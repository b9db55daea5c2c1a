/*
 * Sets up a RALDEVIKPieceControlTab for the RALDEVIK_Approver collection and gives it a new
 * RALDEVIK_ApproverControlOnTab, built with the same object manager and document control; the
 * parameterless constructor passes null for both.
 */
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the RALDEVIK_Approver rows in ADMIN mode.
    /// </summary>
    public class RALDEVIK_ApproverControlTab_ADMIN : RALDEVIKPieceControlTab
    {
        public RALDEVIK_ApproverControlTab_ADMIN() : this(null, null)
        {
        }

        public RALDEVIK_ApproverControlTab_ADMIN(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_Approver", new RALDEVIK_ApproverControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
