namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    /// <summary>
    /// List of the FDUSWPNavigatorEntry rows on its tab.
    /// </summary>
    public class FDUSWPNavigatorEntryControlTab : FDUserSettingsPieceControlOnTab
    {
        public FDUSWPNavigatorEntryControlTab() : this(null, null)
        {
        }

        public FDUSWPNavigatorEntryControlTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "FDUSWPNavigatorEntry")
        {
        }
    }
}
