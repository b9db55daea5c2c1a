namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_FDApplication rows on its tab.
    /// </summary>
    public class WP2_FDApplicationControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_FDApplicationControlOnTab() : this(null, null)
        {
        }

        public WP2_FDApplicationControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_FDApplication")
        {
        }
    }
}
