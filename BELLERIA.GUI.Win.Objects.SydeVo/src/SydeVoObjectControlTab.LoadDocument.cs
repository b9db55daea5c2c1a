namespace BELLERIA.GUI.Win.Objects.SydeVo
{
    public partial class SydeVoObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, both tabs and the header are moved to the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.SydeVo.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.SydeVo.Document)document_;
            control_SydeVo.ChangeRowCollection(document_typed.SydeVoCollection);
            control_SydeVo_LOG.ChangeRowCollection(document_typed.SydeVo_LOGCollection);
            documentControlMain.Document = document_;
        }
    }
}
