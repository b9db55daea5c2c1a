using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewFDApplication__GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewFDApplication__GENERATED: the documents of type FDApplication, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewFDApplication__GENERATED", "FDApplication")
        {
        }
    }
}
