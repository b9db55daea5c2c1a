namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// List of the PRIVONEX rows on its tab.
    /// </summary>
    public class PRIVONEXControlOnTab : PRIVONEXPieceControlOnTab
    {
        public PRIVONEXControlOnTab() : this(null, null)
        {
        }

        public PRIVONEXControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager, documentControl, "PRIVONEX")
        {
            OnExternalStartAdd += (s, e) => editInRowForm(e.Row, true);
            OnExternalStartEdit += (s, e) => editInRowForm(e.Row, false);
            OnExternalStartView += (s, e) => editInRowForm(e.Row, false);
        }

        /// <summary>
        /// The tab that holds this list (PRIVONEXControlTab) has no row page, so the row is edited
        /// in a row form; a cancelled add takes the new row back out of the collection, unless the
        /// row form has deleted it already.
        /// </summary>
        private void editInRowForm(BELLERIA.BLL.Document.IRow row, bool add)
        {
            System.Windows.Forms.DialogResult result = guiManager_.RowForm(row, documentControl_, readOnly_, string.Empty).ShowDialogForm();
            if (!add)
                FinishEdit(row, result);
            else
            {
                if (result != System.Windows.Forms.DialogResult.OK) row.Parent?.Remove(row);
                FinishAdd(row, result);
            }
        }
    }
}
