namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Row of PRIVONEX_DRAROLIO on the tab of the document view without a mode. That view only shows the
    /// document, so the row is shown with the fields and the layout of the RO mode.
    /// </summary>
    public class PRIVONEX_DRAROLIORowControl : PRIVONEX_DRAROLIORowControl_RO
    {
        public PRIVONEX_DRAROLIORowControl() : this(null)
        {
        }

        public PRIVONEX_DRAROLIORowControl(IGUIObjectManager manager) : base(manager)
        {
        }
    }
}
