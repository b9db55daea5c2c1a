using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewPOwner_POBanned_GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewPOwner_POBanned_GENERATED: the documents of type POwner, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewPOwner_POBanned_GENERATED", "POwner")
        {
        }
    }
}
