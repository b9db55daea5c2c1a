using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewSoftTaskMain_Zakrita_GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewSoftTaskMain_Zakrita_GENERATED: the documents of type SoftTaskMain, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewSoftTaskMain_Zakrita_GENERATED", "SoftTaskMain")
        {
        }
    }
}
