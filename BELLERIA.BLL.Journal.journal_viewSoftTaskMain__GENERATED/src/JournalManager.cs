using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewSoftTaskMain__GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewSoftTaskMain__GENERATED: the documents of type SoftTaskMain, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewSoftTaskMain__GENERATED", "SoftTaskMain")
        {
        }
    }
}
