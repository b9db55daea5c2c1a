/*
 * Shows and edits the note of one table cell. InitEx stores the cell and loads its note into the
 * text box, and the Save button writes the text back, creating the comment row first if the cell
 * has none. The Save handler works only on the cell given by the last InitEx call. CleanResources
 * drops that cell and all event subscribers.
 */
using System;
using System.Windows.Forms;

using BELLERIA.GUI.Win;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Comment of the selected table cell: shows the cell's comment and stores the typed text as its
    /// RALDEVIK_CELL_COMMENT row (made for the cell's row and header on first save).
    /// </summary>
    public class CommentEditor : UserControl, IMEIExtraCellEditor
    {
        public event ExtraCellEvent OnExtraCellCreated = null;
        public event ExtraCellEvent OnExtraCellChanged = null;
        public event EventHandler OnShow = null;

        public IDocumentControl DocumentControl = null;
        public JCellTagEx ActiveCell = null;

        private TextBox textBoxComment;
        private Button buttonSave;

        public CommentEditor()
        {
            textBoxComment = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            buttonSave = new Button { Text = "Сохранить", Dock = DockStyle.Bottom };
            buttonSave.Click += buttonSave_Click;
            Controls.Add(textBoxComment);
            Controls.Add(buttonSave);
            // OnShow is raised each time the control gains focus.
            Enter += (s, e) => { if (OnShow != null) OnShow(this, EventArgs.Empty); };
        }

        public TextBox TextBoxComment { get { return textBoxComment; } }

        public void InitEx(JCellTagEx cell_data)
        {
            ActiveCell = cell_data;
            if (ActiveCell != null && ActiveCell.CellReferences != null && ActiveCell.CellReferences.CellComment != null)
                textBoxComment.Text = ActiveCell.CellReferences.CellComment.Note;
        }

        public void ChangeExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell)
        {
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saving before InitEx, or for a cell without references, does nothing.
            if (ActiveCell == null || ActiveCell.CellReferences == null) return;
            TPCellRef refs = ActiveCell.CellReferences;
            if (refs.CellComment == null)
            {
                // The new row is kept in refs.CellComment, so later saves of the same cell update
                // this row instead of making another.
                refs.CellComment = refs.Table.RALDEVIK_CELL_COMMENTCollection.NewRow();
                refs.CellComment.RowRef = refs.Row;
                refs.CellComment.HeaderRef = refs.Header;
            }
            refs.CellComment.Note = textBoxComment.Text;
            refs.CellComment.Save();
        }

        public void CleanResources()
        {
            ActiveCell = null;
            DocumentControl = null;
            // Setting each event to null removes all of its subscribers at once.
            OnExtraCellCreated = null;
            OnExtraCellChanged = null;
            OnShow = null;
        }
    }
}
