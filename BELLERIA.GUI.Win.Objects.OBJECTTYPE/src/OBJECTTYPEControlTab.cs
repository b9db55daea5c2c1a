namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// The tab of the OBJECTTYPE rows: the generic row collection grid, which loads its rows in Init.
    /// </summary>
    public class OBJECTTYPEControlTab : RowCollectionControl
    {
        public OBJECTTYPEControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            RowLoadStyle = true;
            InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTTYPEObjectControlTab));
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
