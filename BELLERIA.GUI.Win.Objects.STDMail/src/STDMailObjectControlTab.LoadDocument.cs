namespace BELLERIA.GUI.Win.Objects.STDMail
{
    public partial class STDMailObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, the tabs and the header are moved to the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.STDMail.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.STDMail.Document)document_;
            control_STDMail_Info.ChangeRowCollection(document_typed.STDMail_InfoCollection);
            control_STDMail_Attach.ChangeRowCollection(document_typed.STDMail_AttachCollection);
            control_STDMail_To.ChangeRowCollection(document_typed.STDMail_ToCollection);
            documentControlMain.Document = document_;
        }
    }
}
