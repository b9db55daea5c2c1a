namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    /// <summary>
    /// List of the FDUSWorkplace rows on its tab.
    /// </summary>
    public class FDUSWorkplaceControlOnTab : FDUserSettingsPieceControlOnTab
    {
        public FDUSWorkplaceControlOnTab() : this(null, null)
        {
        }

        public FDUSWorkplaceControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "FDUSWorkplace")
        {
        }
    }
}
