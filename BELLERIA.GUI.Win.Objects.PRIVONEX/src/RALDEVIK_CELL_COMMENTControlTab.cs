/*
 * Builds a tab for RALDEVIK_CELL_COMMENT rows on top of PRIVONEXPieceControlTab.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_CELL_COMMENT rows.
    /// </summary>
    public class RALDEVIK_CELL_COMMENTControlTab : PRIVONEXPieceControlTab
    {
        public RALDEVIK_CELL_COMMENTControlTab() : this(null, null)
        {
        }

        /// <summary>
        /// Passes the struct name and a new RALDEVIK_CELL_COMMENTControlOnTab to the base
        /// constructor, and both get the same manager and document control.
        /// </summary>
        public RALDEVIK_CELL_COMMENTControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_CELL_COMMENT", new RALDEVIK_CELL_COMMENTControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
