using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewQ_Project_Draft_GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewQ_Project_Draft_GENERATED: the documents of type Q_Project, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewQ_Project_Draft_GENERATED", "Q_Project")
        {
        }
    }
}
