namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_2DTImplementation rows on its tab.
    /// </summary>
    public class WP2_2DTImplementationControlTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_2DTImplementationControlTab() : this(null, null)
        {
        }

        public WP2_2DTImplementationControlTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_2DTImplementation")
        {
        }
    }
}
