namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    /// <summary>
    /// List of the FDUSWPSettings rows on its tab.
    /// </summary>
    public class FDUSWPSettingsControlTab : FDUserSettingsPieceControlOnTab
    {
        public FDUSWPSettingsControlTab() : this(null, null)
        {
        }

        public FDUSWPSettingsControlTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "FDUSWPSettings")
        {
        }
    }
}
