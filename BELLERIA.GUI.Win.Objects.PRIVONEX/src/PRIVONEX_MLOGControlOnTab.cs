namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX_MLOG rows on its tab.
    /// </summary>
    public class PRIVONEX_MLOGControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEX_MLOGControlOnTab() : this(null, null)
        {
        }

        public PRIVONEX_MLOGControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX_MLOG")
        {
        }
    }
}
