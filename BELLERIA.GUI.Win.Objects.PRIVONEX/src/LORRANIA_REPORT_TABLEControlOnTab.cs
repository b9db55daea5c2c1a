namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the LORRANIA_REPORT_TABLE rows on its tab.
    /// </summary>
    public class LORRANIA_REPORT_TABLEControlOnTab : PRIVONEXPieceControlOnTab
    {
        public LORRANIA_REPORT_TABLEControlOnTab() : this(null, null)
        {
        }

        public LORRANIA_REPORT_TABLEControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "LORRANIA_REPORT_TABLE")
        {
        }
    }
}
