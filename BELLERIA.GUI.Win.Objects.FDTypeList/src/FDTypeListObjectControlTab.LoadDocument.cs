namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public partial class FDTypeListObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.FDTypeList.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.FDTypeList.Document)document_;
            control_TypeList.ChangeRowCollection(document_typed.TypeListCollection);
            control_JournalList.ChangeRowCollection(document_typed.JournalListCollection);
            control_RegisteredProceduresList.ChangeRowCollection(document_typed.RegisteredProceduresListCollection);
        }
    }
}
