using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewFD_DEV_BUGLISTBugs__GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewFD_DEV_BUGLISTBugs__GENERATED: the documents of type FD_DEV_BUGLISTBugs, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewFD_DEV_BUGLISTBugs__GENERATED", "FD_DEV_BUGLISTBugs")
        {
        }
    }
}
