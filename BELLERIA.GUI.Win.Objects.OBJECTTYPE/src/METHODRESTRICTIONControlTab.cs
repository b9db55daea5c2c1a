namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// The tab of the METHODRESTRICTION rows: the generic row collection grid, which loads its rows in Init.
    /// </summary>
    public class METHODRESTRICTIONControlTab : RowCollectionControl
    {
        public METHODRESTRICTIONControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Rereads the rows when the tab is entered again.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (rowCollection_ != null)
                RefreshData();
        }
    }
}
