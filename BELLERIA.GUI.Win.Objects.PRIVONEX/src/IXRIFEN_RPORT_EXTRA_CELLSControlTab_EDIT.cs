/*
 * Declares the EDIT-mode tab for IXRIFEN_RPORT_EXTRA_CELLS rows. Its base receives the managers,
 * that name and a new IXRIFEN_RPORT_EXTRA_CELLSControlOnTab built from the same two managers.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the IXRIFEN_RPORT_EXTRA_CELLS rows in the EDIT mode.
    /// </summary>
    public class IXRIFEN_RPORT_EXTRA_CELLSControlTab_EDIT : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Chains to the two-argument constructor with null for both managers.
        /// </summary>
        public IXRIFEN_RPORT_EXTRA_CELLSControlTab_EDIT() : this(null, null)
        {
        }

        public IXRIFEN_RPORT_EXTRA_CELLSControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "IXRIFEN_RPORT_EXTRA_CELLS", new IXRIFEN_RPORT_EXTRA_CELLSControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
