namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// List of the WP2_EXTENDERS rows on its tab.
    /// </summary>
    public class WP2_EXTENDERSControlOnTab : FDWorkPlacePieceControlOnTab
    {
        public WP2_EXTENDERSControlOnTab() : this(null, null)
        {
        }

        public WP2_EXTENDERSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "WP2_EXTENDERS")
        {
        }
    }
}
