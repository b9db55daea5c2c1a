namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class OBJECTTYPEObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.OBJECTTYPE.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)document_;
            control_OBJECTTYPE.ChangeRowCollection(document_typed.OBJECTTYPECollection);
            control_PART.ChangeRowCollection(document_typed.PARTCollection);
            control_OBJECTMODE.ChangeRowCollection(document_typed.OBJECTMODECollection);
            control_INSTANCEVALIDATOR.ChangeRowCollection(document_typed.INSTANCEVALIDATORCollection);
            control_TYPEMENU.ChangeRowCollection(document_typed.TYPEMENUCollection);
            control_DOCEVENTS.ChangeRowCollection(document_typed.DOCEVENTSCollection);
            control_DOCUIEVENTS.ChangeRowCollection(document_typed.DOCUIEVENTSCollection);
            control_DOCSTATUS.ChangeRowCollection(document_typed.DOCSTATUSCollection);
        }
    }
}
