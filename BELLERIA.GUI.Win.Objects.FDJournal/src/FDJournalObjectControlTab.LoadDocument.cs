namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    public partial class FDJournalObjectControlTab
    {
        /// <summary>
        /// Shows the document the Document setter has just stored. Before Init has set the
        /// control up there is nothing to show yet: Init shows the document it is given. Once set
        /// up, every tab is moved to the matching piece of the new document.
        /// </summary>
        private void LoadDocument()
        {
            if (!initialized_ || !(document_ is BELLERIA.BLL.Objects.FDJournal.Document))
                return;
            document_typed = (BELLERIA.BLL.Objects.FDJournal.Document)document_;
            control_Journal.ChangeRowCollection(document_typed.JournalCollection);
            control_JournalSrc.ChangeRowCollection(document_typed.JournalSrcCollection);
            control_JournalColumn.ChangeRowCollection(document_typed.JournalColumnCollection);
        }
    }
}
