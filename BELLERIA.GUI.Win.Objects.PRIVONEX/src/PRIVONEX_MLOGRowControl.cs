namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Row of PRIVONEX_MLOG on the tab of the document view without a mode. That view only shows the
    /// document, so the row is shown with the fields and the layout of the RO mode.
    /// </summary>
    public class PRIVONEX_MLOGRowControl : PRIVONEX_MLOGRowControl_RO
    {
        public PRIVONEX_MLOGRowControl() : this(null)
        {
        }

        public PRIVONEX_MLOGRowControl(IGUIObjectManager manager) : base(manager)
        {
        }
    }
}
