namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_2ImplementationValues rows on its tab.
    /// </summary>
    public class WP2_2ImplementationValuesControlTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_2ImplementationValuesControlTab() : this(null, null)
        {
        }

        public WP2_2ImplementationValuesControlTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_2ImplementationValues")
        {
        }
    }
}
