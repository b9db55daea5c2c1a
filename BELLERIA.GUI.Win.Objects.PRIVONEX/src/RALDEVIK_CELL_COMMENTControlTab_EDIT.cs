/*
 * Builds the EDIT-mode tab for RALDEVIK_CELL_COMMENT rows on top of PRIVONEXPieceControlTab.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_CELL_COMMENT rows in the EDIT mode.
    /// </summary>
    public class RALDEVIK_CELL_COMMENTControlTab_EDIT : PRIVONEXPieceControlTab
    {
        public RALDEVIK_CELL_COMMENTControlTab_EDIT() : this(null, null)
        {
        }

        /// <summary>
        /// Gives the base the same struct name and on-tab control type as
        /// RALDEVIK_CELL_COMMENTControlTab, so no mode value is passed on here.
        /// </summary>
        public RALDEVIK_CELL_COMMENTControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_CELL_COMMENT", new RALDEVIK_CELL_COMMENTControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
