namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Row of IXRIFEN_STATREPORT_MASK in the EDIT mode: the editable row control of the piece,
    /// with its fields told that they are in the EDIT mode. The layout is the one of the row
    /// control without a mode.
    /// </summary>
    public class IXRIFEN_STATREPORT_MASKRowControl_EDIT : IXRIFEN_STATREPORT_MASKRowControl
    {
        public IXRIFEN_STATREPORT_MASKRowControl_EDIT() : this(null)
        {
        }

        public IXRIFEN_STATREPORT_MASKRowControl_EDIT(IGUIObjectManager manager) : base(manager)
        {
            documentTypeMode_ = "EDIT";
            documentStructName_ = "IXRIFEN_STATREPORT_MASK";
        }
    }
}
