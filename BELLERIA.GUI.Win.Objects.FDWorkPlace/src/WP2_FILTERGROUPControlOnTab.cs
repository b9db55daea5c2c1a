namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_FILTERGROUP rows on its tab.
    /// </summary>
    public class WP2_FILTERGROUPControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_FILTERGROUPControlOnTab() : this(null, null)
        {
        }

        public WP2_FILTERGROUPControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_FILTERGROUP")
        {
        }
    }
}
