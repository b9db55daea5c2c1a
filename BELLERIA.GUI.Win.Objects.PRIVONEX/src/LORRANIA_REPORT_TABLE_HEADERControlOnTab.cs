namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the LORRANIA_REPORT_TABLE_HEADER rows on its tab.
    /// </summary>
    public class LORRANIA_REPORT_TABLE_HEADERControlOnTab : PRIVONEXPieceControlOnTab
    {
        public LORRANIA_REPORT_TABLE_HEADERControlOnTab() : this(null, null)
        {
        }

        public LORRANIA_REPORT_TABLE_HEADERControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "LORRANIA_REPORT_TABLE_HEADER")
        {
        }
    }
}
