namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Row of IXRIFEN_RPORT_EXTRA_CELLS on the tab of the document view without a mode. That view only shows the
    /// document, so the row is shown with the fields and the layout of the RO mode.
    /// </summary>
    public class IXRIFEN_RPORT_EXTRA_CELLSRowControl : IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO
    {
        public IXRIFEN_RPORT_EXTRA_CELLSRowControl() : this(null)
        {
        }

        public IXRIFEN_RPORT_EXTRA_CELLSRowControl(IGUIObjectManager manager) : base(manager)
        {
        }
    }
}
