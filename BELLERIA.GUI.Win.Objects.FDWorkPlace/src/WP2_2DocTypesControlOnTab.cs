namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_2DocTypes rows on its tab.
    /// </summary>
    public class WP2_2DocTypesControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_2DocTypesControlOnTab() : this(null, null)
        {
        }

        public WP2_2DocTypesControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_2DocTypes")
        {
        }
    }
}
