namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    public partial class STDLegalEntityObjectControlTab_DRAFT
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, the tabs are moved to the new document's parts.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.STDLegalEntity.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.STDLegalEntity.Document)document_;
            control_STDLegalEntityMain.ChangeRowCollection(document_typed.STDLegalEntityMainCollection);
            control_STDEntityLeaderShip.ChangeRowCollection(document_typed.STDEntityLeaderShipCollection);
            control_STDLegalEntityOfficialAddress.ChangeRowCollection(document_typed.STDLegalEntityOfficialAddressCollection);
            control_STDLegalEntityAddress.ChangeRowCollection(document_typed.STDLegalEntityAddressCollection);
        }
    }
}
