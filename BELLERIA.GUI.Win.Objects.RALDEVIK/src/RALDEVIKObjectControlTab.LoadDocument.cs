namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public partial class RALDEVIKObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.RALDEVIK.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.RALDEVIK.Document)document_;
            control_RALDEVIK_INFO.ChangeRowCollection(document_typed.RALDEVIK_INFOCollection);
            control_RALDEVIK_DATA.ChangeRowCollection(document_typed.RALDEVIK_DATACollection);
            control_RALDEVIK_Approver.ChangeRowCollection(document_typed.RALDEVIK_ApproverCollection);
            control_RALDEVIK_COMMENTS.ChangeRowCollection(document_typed.RALDEVIK_COMMENTSCollection);
            control_RALDEVIK_LINKED.ChangeRowCollection(document_typed.RALDEVIK_LINKEDCollection);
            control_RALDEVIK_COLORS.ChangeRowCollection(document_typed.RALDEVIK_COLORSCollection);
            control_RALDEVIK_SCAN.ChangeRowCollection(document_typed.RALDEVIK_SCANCollection);
            control_RALDEVIK_MLOG.ChangeRowCollection(document_typed.RALDEVIK_MLOGCollection);
        }
    }

    public partial class RALDEVIKObjectControlTab_ADMIN
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.RALDEVIK.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.RALDEVIK.Document)document_;
            control_RALDEVIK_INFO.ChangeRowCollection(document_typed.RALDEVIK_INFOCollection);
            control_RALDEVIK_DATA.ChangeRowCollection(document_typed.RALDEVIK_DATACollection);
            control_RALDEVIK_Approver.ChangeRowCollection(document_typed.RALDEVIK_ApproverCollection);
            control_RALDEVIK_COMMENTS.ChangeRowCollection(document_typed.RALDEVIK_COMMENTSCollection);
            control_RALDEVIK_LINKED.ChangeRowCollection(document_typed.RALDEVIK_LINKEDCollection);
            control_RALDEVIK_COLORS.ChangeRowCollection(document_typed.RALDEVIK_COLORSCollection);
            control_RALDEVIK_SCAN.ChangeRowCollection(document_typed.RALDEVIK_SCANCollection);
            control_RALDEVIK_MLOG.ChangeRowCollection(document_typed.RALDEVIK_MLOGCollection);
        }
    }

    public partial class RALDEVIKObjectControlTab_FINISH
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.RALDEVIK.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.RALDEVIK.Document)document_;
            control_RALDEVIK_INFO.ChangeRowCollection(document_typed.RALDEVIK_INFOCollection);
            control_RALDEVIK_DATA.ChangeRowCollection(document_typed.RALDEVIK_DATACollection);
            control_RALDEVIK_Approver.ChangeRowCollection(document_typed.RALDEVIK_ApproverCollection);
            control_RALDEVIK_COMMENTS.ChangeRowCollection(document_typed.RALDEVIK_COMMENTSCollection);
            control_RALDEVIK_LINKED.ChangeRowCollection(document_typed.RALDEVIK_LINKEDCollection);
            control_RALDEVIK_SCAN.ChangeRowCollection(document_typed.RALDEVIK_SCANCollection);
            control_RALDEVIK_MLOG.ChangeRowCollection(document_typed.RALDEVIK_MLOGCollection);
        }
    }

    public partial class RALDEVIKObjectControlTab_RO
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.RALDEVIK.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.RALDEVIK.Document)document_;
            control_RALDEVIK_INFO.ChangeRowCollection(document_typed.RALDEVIK_INFOCollection);
            control_RALDEVIK_DATA.ChangeRowCollection(document_typed.RALDEVIK_DATACollection);
            control_RALDEVIK_Approver.ChangeRowCollection(document_typed.RALDEVIK_ApproverCollection);
            control_RALDEVIK_COMMENTS.ChangeRowCollection(document_typed.RALDEVIK_COMMENTSCollection);
            control_RALDEVIK_LINKED.ChangeRowCollection(document_typed.RALDEVIK_LINKEDCollection);
            control_RALDEVIK_SCAN.ChangeRowCollection(document_typed.RALDEVIK_SCANCollection);
            control_RALDEVIK_MLOG.ChangeRowCollection(document_typed.RALDEVIK_MLOGCollection);
        }
    }

    public partial class RALDEVIKObjectControlTab_APPROVE
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.RALDEVIK.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.RALDEVIK.Document)document_;
            control_RALDEVIK_INFO.ChangeRowCollection(document_typed.RALDEVIK_INFOCollection);
            control_RALDEVIK_DATA.ChangeRowCollection(document_typed.RALDEVIK_DATACollection);
            control_RALDEVIK_Approver.ChangeRowCollection(document_typed.RALDEVIK_ApproverCollection);
            control_RALDEVIK_COMMENTS.ChangeRowCollection(document_typed.RALDEVIK_COMMENTSCollection);
            control_RALDEVIK_LINKED.ChangeRowCollection(document_typed.RALDEVIK_LINKEDCollection);
            control_RALDEVIK_SCAN.ChangeRowCollection(document_typed.RALDEVIK_SCANCollection);
            control_RALDEVIK_MLOG.ChangeRowCollection(document_typed.RALDEVIK_MLOGCollection);
        }
    }

    public partial class RALDEVIKObjectControlTab_EDIT
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.RALDEVIK.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.RALDEVIK.Document)document_;
            control_RALDEVIK_INFO.ChangeRowCollection(document_typed.RALDEVIK_INFOCollection);
            control_RALDEVIK_DATA.ChangeRowCollection(document_typed.RALDEVIK_DATACollection);
            control_RALDEVIK_Approver.ChangeRowCollection(document_typed.RALDEVIK_ApproverCollection);
            control_RALDEVIK_COMMENTS.ChangeRowCollection(document_typed.RALDEVIK_COMMENTSCollection);
            control_RALDEVIK_LINKED.ChangeRowCollection(document_typed.RALDEVIK_LINKEDCollection);
            control_RALDEVIK_SCAN.ChangeRowCollection(document_typed.RALDEVIK_SCANCollection);
            control_RALDEVIK_MLOG.ChangeRowCollection(document_typed.RALDEVIK_MLOGCollection);
        }
    }
}
