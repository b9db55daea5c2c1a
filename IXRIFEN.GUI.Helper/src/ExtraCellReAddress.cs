/*
 * Edits the Excel mask of one table cell's extra cell. InitEx loads the mask of the given cell
 * into the text box, and the save button writes the text back. When the cell has no extra cell
 * yet, saving first makes a new extra-cell row bound to the cell's row and header. Saving raises
 * OnExtraCellCreated for a new row and OnExtraCellChanged otherwise, so listeners can tell the two
 * apart. ChangeExtraCell lets another editor hand in an extra cell it created, and CleanResources
 * drops the active cell and every subscriber.
 */
using System;
using System.Windows.Forms;

using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Excel re-address of the selected table cell: edits the ExcelMask of the cell's extra cell,
    /// making the extra cell for the cell's row and header when it has none.
    /// </summary>
    public class ExtraCellReAddress : UserControl, IMEIExtraCellEditor
    {
        public event ExtraCellEvent OnExtraCellCreated = null;
        public event ExtraCellEvent OnExtraCellChanged = null;
        public event EventHandler OnShow = null;

        public JCellTagEx ActiveCell = null;

        private TextBox textBoxExcelMask;
        private Button buttonSave;

        public ExtraCellReAddress()
        {
            textBoxExcelMask = new TextBox { Dock = DockStyle.Top };
            buttonSave = new Button { Text = "Сохранить", Dock = DockStyle.Top };
            buttonSave.Click += buttonSave_Click;
            // The text box is added last so that, with both controls docked to the top, it is laid
            // out first and sits above the button.
            Controls.Add(buttonSave);
            Controls.Add(textBoxExcelMask);
            // OnShow fires each time the control becomes the active control, not each time it
            // becomes visible.
            Enter += (s, e) => { if (OnShow != null) OnShow(this, EventArgs.Empty); };
        }

        public void InitEx(JCellTagEx cell_data)
        {
            ActiveCell = cell_data;
            IXRIFEN_RPORT_EXTRA_CELLS extra = ActiveCell == null || ActiveCell.CellReferences == null ? null : ActiveCell.CellReferences.ExtraCell;
            textBoxExcelMask.Text = extra == null ? string.Empty : extra.ExcelMask;
        }

        public void ChangeExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell)
        {
            // An extra cell the active cell already has is kept, but the text box is still
            // reloaded from whatever the cell now holds.
            if (ActiveCell != null && ActiveCell.CellReferences != null && ActiveCell.CellReferences.ExtraCell == null)
                ActiveCell.CellReferences.ExtraCell = extraCell;
            InitEx(ActiveCell);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (ActiveCell == null || ActiveCell.CellReferences == null) return;
            TPCellRef refs = ActiveCell.CellReferences;
            // The flag is taken before the row is made, because refs.ExtraCell is assigned below
            // and would then always read as non-null.
            bool creation = refs.ExtraCell == null;
            if (creation)
            {
                refs.ExtraCell = refs.Table.IXRIFEN_RPORT_EXTRA_CELLSCollection.NewRow();
                refs.ExtraCell.RowRef = refs.Row;
                refs.ExtraCell.HeaderRef = refs.Header;
            }
            refs.ExtraCell.ExcelMask = textBoxExcelMask.Text;
            refs.ExtraCell.Save();

            ExtraCellEvent handler = creation ? OnExtraCellCreated : OnExtraCellChanged;
            if (handler != null)
                handler(this, new ExtraCellArgs(refs.ExtraCell));
        }

        public void CleanResources()
        {
            ActiveCell = null;
            OnExtraCellCreated = null;
            OnExtraCellChanged = null;
            OnShow = null;
        }
    }
}
