using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewQ_Document__GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewQ_Document__GENERATED: the documents of type Q_Document, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewQ_Document__GENERATED", "Q_Document")
        {
        }
    }
}
