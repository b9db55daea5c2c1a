using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewQ_Project_DOCS
{
    /// <summary>
    /// The BLL half of the journal journal_viewQ_Project_DOCS: the documents of type Q_Project_DOCS, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewQ_Project_DOCS", "Q_Project_DOCS")
        {
        }
    }
}
