/*
 * Builds a PRIVONEXPieceControlTab for the LORRANIA_REPORT_TABLE_ROW struct, wrapping a new
 * LORRANIA_REPORT_TABLE_ROWControlOnTab that gets the same manager and document control.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the LORRANIA_REPORT_TABLE_ROW rows.
    /// </summary>
    public class LORRANIA_REPORT_TABLE_ROWControlTab : PRIVONEXPieceControlTab
    {
        /// <summary>
        /// Chains to the main constructor with both arguments null.
        /// </summary>
        public LORRANIA_REPORT_TABLE_ROWControlTab() : this(null, null)
        {
        }

        public LORRANIA_REPORT_TABLE_ROWControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "LORRANIA_REPORT_TABLE_ROW", new LORRANIA_REPORT_TABLE_ROWControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
