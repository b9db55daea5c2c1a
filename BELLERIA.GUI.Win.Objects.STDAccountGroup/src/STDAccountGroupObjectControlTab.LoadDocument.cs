namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
    public partial class STDAccountGroupObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, the tab and the header are moved to the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.STDAccountGroup.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.STDAccountGroup.Document)document_;
            control_STDAccountGroup.ChangeRowCollection(document_typed.STDAccountGroupCollection);
            documentControlMain.Document = document_;
        }
    }
}
