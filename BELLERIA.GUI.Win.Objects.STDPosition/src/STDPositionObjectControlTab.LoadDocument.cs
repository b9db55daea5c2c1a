namespace BELLERIA.GUI.Win.Objects.STDPosition
{
    public partial class STDPositionObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, the tab and the header are moved to the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.STDPosition.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.STDPosition.Document)document_;
            control_FDPosition.ChangeRowCollection(document_typed.FDPositionCollection);
            documentControlMain.Document = document_;
        }
    }
}
