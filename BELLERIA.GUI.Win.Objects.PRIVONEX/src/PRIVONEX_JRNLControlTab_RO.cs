namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Tab of the PRIVONEX_JRNL rows in the RO mode.
    /// </summary>
    public class PRIVONEX_JRNLControlTab_RO : PRIVONEXPieceControlTab
    {
        public PRIVONEX_JRNLControlTab_RO() : this(null, null)
        {
        }

        public PRIVONEX_JRNLControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager, documentControl, "PRIVONEX_JRNL", new PRIVONEX_JRNLControlOnTab(guiObjectManager, documentControl))
        {
        }
    }
}
