namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    /// <summary>
    /// List of the FDUSWPCustomWorkSpace rows on its tab.
    /// </summary>
    public class FDUSWPCustomWorkSpaceControlOnTab : FDUserSettingsPieceControlOnTab
    {
        public FDUSWPCustomWorkSpaceControlOnTab() : this(null, null)
        {
        }

        public FDUSWPCustomWorkSpaceControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "FDUSWPCustomWorkSpace")
        {
        }
    }
}
