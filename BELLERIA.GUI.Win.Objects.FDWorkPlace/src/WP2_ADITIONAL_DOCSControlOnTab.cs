namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_ADITIONAL_DOCS rows on its tab.
    /// </summary>
    public class WP2_ADITIONAL_DOCSControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_ADITIONAL_DOCSControlOnTab() : this(null, null)
        {
        }

        public WP2_ADITIONAL_DOCSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_ADITIONAL_DOCS")
        {
        }
    }
}
