/*
 * Builds the RO-mode tab for RALDEVIK_CELL_COMMENT rows, giving the base class the structure name
 * and a list control for it.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the RALDEVIK_CELL_COMMENT rows in the RO mode.
    /// </summary>
    public class RALDEVIK_CELL_COMMENTControlTab_RO : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Used by the designer; both nulls are passed on to the list control too.
        /// </summary>
        public RALDEVIK_CELL_COMMENTControlTab_RO() : this(null, null)
        {
        }

        public RALDEVIK_CELL_COMMENTControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "RALDEVIK_CELL_COMMENT", new RALDEVIK_CELL_COMMENTControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
