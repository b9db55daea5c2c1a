namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
    public partial class STDNumeratorObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, the tab and the header are moved to the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.STDNumerator.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.STDNumerator.Document)document_;
            control_Num_head.ChangeRowCollection(document_typed.Num_headCollection);
            control_Num_zones.ChangeRowCollection(document_typed.Num_zonesCollection);
            documentControlMain.Document = document_;
        }
    }
}
