namespace BELLERIA.GUI.Win.Objects.STDPosition
{
    /// <summary>
    /// The tab of the part FDPosition on STDPositionObjectControlTab: the platform's grid of a part's
    /// rows, which the document control sets up (Init), shows (ShowData) and localizes.
    /// </summary>
    public class FDPositionControlTab : BELLERIA.GUI.Win.RowCollectionControl
    {
        public FDPositionControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
        }

        public void ShowData() { ShowData(true); }

        /// <summary>Shows the part's rows again (the grid loads them itself when it is set up).</summary>
        public void ShowData(bool synchronized)
        {
            RefreshData();
        }
    }
}
