namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Row of LORRANIA_REPORT_TABLE_ROW on the tab of the document view without a mode. That view edits the
    /// document, as its table and header rows do, so the row is shown with the fields and the layout of the
    /// EDIT mode, read-only only when the tab passes readOnly.
    /// </summary>
    public class LORRANIA_REPORT_TABLE_ROWRowControl : LORRANIA_REPORT_TABLE_ROWRowControl_EDIT
    {
        public LORRANIA_REPORT_TABLE_ROWRowControl() : this(null)
        {
        }

        public LORRANIA_REPORT_TABLE_ROWRowControl(IGUIObjectManager manager) : base(manager)
        {
        }
    }
}
