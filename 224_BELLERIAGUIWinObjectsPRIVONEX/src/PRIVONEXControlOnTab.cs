namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX rows on its tab.
    /// </summary>
    public class PRIVONEXControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEXControlOnTab() : this(null, null)
        {
        }

        public PRIVONEXControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX")
        {
        }
    }
}
