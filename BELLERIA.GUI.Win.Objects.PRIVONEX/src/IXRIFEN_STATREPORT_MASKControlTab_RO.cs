/*
 * Declares the RO-mode tab for IXRIFEN_STATREPORT_MASK rows. It hands its base the managers, that
 * name and a new IXRIFEN_STATREPORT_MASKControlOnTab that is created from the same managers.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the IXRIFEN_STATREPORT_MASK rows in the RO mode.
    /// </summary>
    public class IXRIFEN_STATREPORT_MASKControlTab_RO : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Chains to the two-argument constructor with null for both managers.
        /// </summary>
        public IXRIFEN_STATREPORT_MASKControlTab_RO() : this(null, null)
        {
        }

        public IXRIFEN_STATREPORT_MASKControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "IXRIFEN_STATREPORT_MASK", new IXRIFEN_STATREPORT_MASKControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
