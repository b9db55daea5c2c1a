using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewFDGeneratorTaskMain__GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewFDGeneratorTaskMain__GENERATED: the documents of type FDGeneratorTaskMain, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewFDGeneratorTaskMain__GENERATED", "FDGeneratorTaskMain")
        {
        }
    }
}
