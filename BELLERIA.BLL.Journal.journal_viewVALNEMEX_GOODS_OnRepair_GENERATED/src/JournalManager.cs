using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Journal.journal_viewVALNEMEX_GOODS_OnRepair_GENERATED
{
    /// <summary>
    /// The BLL half of the journal journal_viewVALNEMEX_GOODS_OnRepair_GENERATED: the documents of type VALNEMEX_GOODS, read from the sources its GUI
    /// half declares.
    /// </summary>
    public class JournalManager : JournalManagerBase
    {
        public JournalManager(IDocumentManager manager)
            : base(manager, "journal_viewVALNEMEX_GOODS_OnRepair_GENERATED", "VALNEMEX_GOODS")
        {
        }
    }
}
