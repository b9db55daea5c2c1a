namespace BELLERIA.GUI.Win.Objects.FDInstall
{
    public partial class FDInstallObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, the three parts and the header are moved to the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.FDInstall.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.FDInstall.Document)document_;
            control_FD_Inst_Build.ChangeRowCollection(document_typed.FD_Inst_BuildCollection);
            control_FD_Inst_Section.ChangeRowCollection(document_typed.FD_Inst_SectionCollection);
            control_FD_Inst_Common.ChangeRowCollection(document_typed.FD_Inst_CommonCollection);
            documentControlMain.Document = document_;
        }
    }
}
