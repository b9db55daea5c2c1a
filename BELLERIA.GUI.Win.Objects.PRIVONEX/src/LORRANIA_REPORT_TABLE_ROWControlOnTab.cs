namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the LORRANIA_REPORT_TABLE_ROW rows on its tab.
    /// </summary>
    public class LORRANIA_REPORT_TABLE_ROWControlOnTab : PRIVONEXPieceControlOnTab
    {
        public LORRANIA_REPORT_TABLE_ROWControlOnTab() : this(null, null)
        {
        }

        public LORRANIA_REPORT_TABLE_ROWControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "LORRANIA_REPORT_TABLE_ROW")
        {
        }
    }
}
