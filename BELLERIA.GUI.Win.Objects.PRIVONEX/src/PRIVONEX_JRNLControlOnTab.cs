namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX_JRNL rows on its tab.
    /// </summary>
    public class PRIVONEX_JRNLControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEX_JRNLControlOnTab() : this(null, null)
        {
        }

        public PRIVONEX_JRNLControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX_JRNL")
        {
        }
    }
}
