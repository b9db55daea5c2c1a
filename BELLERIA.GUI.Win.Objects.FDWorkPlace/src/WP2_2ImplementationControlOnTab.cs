namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_2Implementation rows on its tab.
    /// </summary>
    public class WP2_2ImplementationControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_2ImplementationControlOnTab() : this(null, null)
        {
        }

        public WP2_2ImplementationControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_2Implementation")
        {
        }
    }
}
