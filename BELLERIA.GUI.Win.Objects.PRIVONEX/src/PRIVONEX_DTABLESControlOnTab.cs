namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX_DTABLES rows on its tab.
    /// </summary>
    public class PRIVONEX_DTABLESControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEX_DTABLESControlOnTab() : this(null, null)
        {
        }

        public PRIVONEX_DTABLESControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX_DTABLES")
        {
        }
    }
}
