using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewD_User__GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewD_User__GENERATED: the documents of type D_User, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewD_User__GENERATED", "D_User")
        {
        }
    }
}
