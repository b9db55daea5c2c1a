namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// The tab of the FIELD_BACKREF rows: the generic row collection grid, which loads its rows in Init.
    /// </summary>
    public class FIELD_BACKREFControlTab : RowCollectionControl
    {
        public FIELD_BACKREFControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            RowLoadStyle = true;
            ShowEditPanel = false;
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
