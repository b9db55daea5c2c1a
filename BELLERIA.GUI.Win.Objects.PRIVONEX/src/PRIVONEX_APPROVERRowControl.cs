namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Row of PRIVONEX_APPROVER on the tab of the document view without a mode. That view only shows the
    /// document, so the row is shown with the fields and the layout of the RO mode.
    /// </summary>
    public class PRIVONEX_APPROVERRowControl : PRIVONEX_APPROVERRowControl_RO
    {
        public PRIVONEX_APPROVERRowControl() : this(null)
        {
        }

        public PRIVONEX_APPROVERRowControl(IGUIObjectManager manager) : base(manager)
        {
        }
    }
}
