namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_2Libs rows on its tab.
    /// </summary>
    public class WP2_2LibsControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_2LibsControlOnTab() : this(null, null)
        {
        }

        public WP2_2LibsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_2Libs")
        {
        }
    }
}
