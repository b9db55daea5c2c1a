namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_FILTERITEM rows on its tab.
    /// </summary>
    public class WP2_FILTERITEMControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_FILTERITEMControlOnTab() : this(null, null)
        {
        }

        public WP2_FILTERITEMControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_FILTERITEM")
        {
        }
    }
}
