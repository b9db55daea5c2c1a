namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class PRIVONEXObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.PRIVONEX.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.PRIVONEX.Document)document_;
            control_PRIVONEX.ChangeRowCollection(document_typed.PRIVONEXCollection);
            control_RALDEVIK_PIECE.ChangeRowCollection(document_typed.RALDEVIK_PIECECollection);
            control_PRIVONEX_APPROVER.ChangeRowCollection(document_typed.PRIVONEX_APPROVERCollection);
            control_PRIVONEX_DRAROLIO.ChangeRowCollection(document_typed.PRIVONEX_DRAROLIOCollection);
            control_IXRIFEN_STATREPORT_MASK.ChangeRowCollection(document_typed.IXRIFEN_STATREPORT_MASKCollection);
            control_PRIVONEX_MLOG.ChangeRowCollection(document_typed.PRIVONEX_MLOGCollection);
            control_PRIVONEX_JRNL.ChangeRowCollection(document_typed.PRIVONEX_JRNLCollection);
            control_PRIVONEX_HISTORY.ChangeRowCollection(document_typed.PRIVONEX_HISTORYCollection);
            control_PRIVONEX_REF.ChangeRowCollection(document_typed.PRIVONEX_REFCollection);
            control_PRIVONEX_DTABLES.ChangeRowCollection(document_typed.PRIVONEX_DTABLESCollection);
        }
    }

    public partial class PRIVONEXObjectControlTab_EDIT
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.PRIVONEX.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.PRIVONEX.Document)document_;
            control_PRIVONEX.ChangeRowCollection(document_typed.PRIVONEXCollection);
            control_RALDEVIK_PIECE.ChangeRowCollection(document_typed.RALDEVIK_PIECECollection);
            control_PRIVONEX_APPROVER.ChangeRowCollection(document_typed.PRIVONEX_APPROVERCollection);
            control_PRIVONEX_DRAROLIO.ChangeRowCollection(document_typed.PRIVONEX_DRAROLIOCollection);
            control_IXRIFEN_STATREPORT_MASK.ChangeRowCollection(document_typed.IXRIFEN_STATREPORT_MASKCollection);
            control_PRIVONEX_MLOG.ChangeRowCollection(document_typed.PRIVONEX_MLOGCollection);
            control_PRIVONEX_JRNL.ChangeRowCollection(document_typed.PRIVONEX_JRNLCollection);
            control_PRIVONEX_HISTORY.ChangeRowCollection(document_typed.PRIVONEX_HISTORYCollection);
            control_PRIVONEX_REF.ChangeRowCollection(document_typed.PRIVONEX_REFCollection);
            control_PRIVONEX_DTABLES.ChangeRowCollection(document_typed.PRIVONEX_DTABLESCollection);
        }
    }

    public partial class PRIVONEXObjectControlTab_RO
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.PRIVONEX.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.PRIVONEX.Document)document_;
            control_PRIVONEX.ChangeRowCollection(document_typed.PRIVONEXCollection);
            control_RALDEVIK_PIECE.ChangeRowCollection(document_typed.RALDEVIK_PIECECollection);
            control_PRIVONEX_APPROVER.ChangeRowCollection(document_typed.PRIVONEX_APPROVERCollection);
            control_PRIVONEX_DRAROLIO.ChangeRowCollection(document_typed.PRIVONEX_DRAROLIOCollection);
            control_IXRIFEN_STATREPORT_MASK.ChangeRowCollection(document_typed.IXRIFEN_STATREPORT_MASKCollection);
            control_PRIVONEX_MLOG.ChangeRowCollection(document_typed.PRIVONEX_MLOGCollection);
            control_PRIVONEX_JRNL.ChangeRowCollection(document_typed.PRIVONEX_JRNLCollection);
            control_PRIVONEX_HISTORY.ChangeRowCollection(document_typed.PRIVONEX_HISTORYCollection);
            control_PRIVONEX_REF.ChangeRowCollection(document_typed.PRIVONEX_REFCollection);
            control_PRIVONEX_DTABLES.ChangeRowCollection(document_typed.PRIVONEX_DTABLESCollection);
        }
    }
}
