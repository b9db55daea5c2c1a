/*
 * Built exactly like LORRANIA_REPORT_TABLE_ROWControlTab, with the same struct name and inner
 * control type passed to the base.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the LORRANIA_REPORT_TABLE_ROW rows in the RO mode.
    /// </summary>
    public class LORRANIA_REPORT_TABLE_ROWControlTab_RO : PRIVONEXPieceControlTab
    {
        public LORRANIA_REPORT_TABLE_ROWControlTab_RO() : this(null, null)
        {
        }

        /// <summary>
        /// Both arguments reach the base and the inner control unchanged, and they are null when
        /// the parameterless constructor is used.
        /// </summary>
        public LORRANIA_REPORT_TABLE_ROWControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "LORRANIA_REPORT_TABLE_ROW", new LORRANIA_REPORT_TABLE_ROWControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
