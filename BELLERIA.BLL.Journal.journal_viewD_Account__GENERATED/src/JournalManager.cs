using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewD_Account__GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewD_Account__GENERATED: the documents of type D_Account, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewD_Account__GENERATED", "D_Account")
        {
        }
    }
}
