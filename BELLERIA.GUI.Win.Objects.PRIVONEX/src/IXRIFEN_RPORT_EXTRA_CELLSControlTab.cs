/*
 * Declares the tab that lists IXRIFEN_RPORT_EXTRA_CELLS rows. It passes the base tab both
 * managers, that name and a new IXRIFEN_RPORT_EXTRA_CELLSControlOnTab built from the same
 * managers.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the IXRIFEN_RPORT_EXTRA_CELLS rows.
    /// </summary>
    public class IXRIFEN_RPORT_EXTRA_CELLSControlTab : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// The parameterless form passes null for both managers, so the inner control is also built
        /// with nulls.
        /// </summary>
        public IXRIFEN_RPORT_EXTRA_CELLSControlTab() : this(null, null)
        {
        }

        public IXRIFEN_RPORT_EXTRA_CELLSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "IXRIFEN_RPORT_EXTRA_CELLS", new IXRIFEN_RPORT_EXTRA_CELLSControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
