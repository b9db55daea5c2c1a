namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_2EntryPoints rows on its tab.
    /// </summary>
    public class WP2_2EntryPointsControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_2EntryPointsControlOnTab() : this(null, null)
        {
        }

        public WP2_2EntryPointsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_2EntryPoints")
        {
        }
    }
}
