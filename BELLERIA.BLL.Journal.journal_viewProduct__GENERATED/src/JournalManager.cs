using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewProduct__GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewProduct__GENERATED: the documents of type Product, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewProduct__GENERATED", "Product")
        {
        }
    }
}
