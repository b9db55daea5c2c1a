namespace BELLERIA.GUI.Win.Objects.STDAccount
{
    public partial class STDAccountObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, the tab and the header are moved to the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.STDAccount.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.STDAccount.Document)document_;
            control_STDAcc_Account.ChangeRowCollection(document_typed.STDAcc_AccountCollection);
            documentControlMain.Document = document_;
        }
    }
}
