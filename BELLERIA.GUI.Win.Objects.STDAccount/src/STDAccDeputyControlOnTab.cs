namespace BELLERIA.GUI.Win.Objects.STDAccount
{
    /// <summary>
    /// The list of an account's deputies on STDAccDeputyControlTab: the platform's grid of a part's
    /// rows, which the tab sets up (Init), shows (ShowData) and edits with its own row control.
    /// </summary>
    public class STDAccDeputyControlOnTab : BELLERIA.GUI.Win.RowCollectionControl
    {
        public STDAccDeputyControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
        }

        /// <summary>Shows the part's rows again (the grid loads them itself when it is set up).</summary>
        public void ShowData()
        {
            RefreshData();
        }
    }
}
