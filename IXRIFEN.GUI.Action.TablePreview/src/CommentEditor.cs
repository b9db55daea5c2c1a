/*
 * Hosts the comment for one table cell. Until a comment row exists, it shows a button and a text
 * box. Once a comment row exists, it replaces them with a row control bound to that comment.
 * InitEx chooses the active cell and calls Init, which builds the view from ActiveCell and
 * DocumentControl. The button handler creates and saves the comment row, then calls Init again to
 * switch to the bound view.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.PRIVONEX;
using IXRIFEN.GUI.Helper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Action.TablePreview
{
    public partial class CommentEditor : UserControl, IMEIExtraCellEditor
    {
        public event ExtraCellEvent OnExtraCellCreated;
        public event ExtraCellEvent OnExtraCellChanged;
        public event EventHandler OnShow;

        public bool Initialized { get { return inited_; } }
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public BELLERIA.GUI.Win.IGUIManager GUIManager = null;
        public BELLERIA.GUI.Win.IDocumentControl DocumentControl = null;
        public Control RowControl = null;
		bool inited_ = false;

		public JCellTagEx ActiveCell = null;

		public CommentEditor()
		{
			InitializeComponent();
		}

		public TextBox TextBoxComment { get { return textBoxCommentSTD; } }


		/// <summary>
		/// Rebuilds only when the cell really changes, compared by HeaderCode and RowCode. A
		/// different object with the same two codes as the active cell is ignored, and the old one
		/// stays active.
		/// </summary>
		public void InitEx(JCellTagEx cell_data)
		{
			bool init = false;
			if (ActiveCell == null)
			{
				ActiveCell = cell_data;
				init = true;
			}
			else if (ActiveCell.HeaderCode != cell_data.HeaderCode || ActiveCell.RowCode != cell_data.RowCode)
			{
				ActiveCell = cell_data;
				init = true;
			}

			if(init)
				 Init();
		}

		public void Init()
		{
			// With no DocumentControl the condition short-circuits, so ActiveCell may still be
			// null here. Otherwise the cell's comment decides between the button view and the
			// bound row control.
			if (DocumentControl == null || ActiveCell.CellReferences.CellComment == null)
			{
				if (RowControl != null) Controls.Remove(RowControl);
				buttonCreate.Visible = true;
				textBoxCommentSTD.Visible = true;
				inited_ = true;
				return;
			}

			textBoxCommentSTD.Visible = false;
			buttonCreate.Visible = false;

			IRowControl rc_ = DocumentControl.GetPieceRowControl("RALDEVIK_CELL_COMMENT");

			if (rc_ is RALDEVIK_CELL_COMMENTRowControl)
				(rc_ as RALDEVIK_CELL_COMMENTRowControl).setPropertiesPrefix("TablePreview");
			else if (rc_ is RALDEVIK_CELL_COMMENTRowControl_EDIT)
				(rc_ as RALDEVIK_CELL_COMMENTRowControl_EDIT).setPropertiesPrefix("TablePreview");
			else if (rc_ is RALDEVIK_CELL_COMMENTRowControl_RO)
				(rc_ as RALDEVIK_CELL_COMMENTRowControl_RO).setPropertiesPrefix("TablePreview");

			rc_.Init(GUIManager, ActiveCell.CellReferences.CellComment, DocumentControl, false);

			// Drops the row control from a previous Init so that repeated cell changes don't stack
			// several fill-docked controls.
			if (RowControl != null) Controls.Remove(RowControl);
			RowControl = (Control)rc_;

			// The link fields are locked because the comment is tied to its cell when it is
			// created. The row control must expose both field names.
			IFieldControl fc_ = rc_.GetFieldControl("HeaderRef");
			fc_.IsFieldReadOnly = true;
			fc_ = rc_.GetFieldControl("RowRef");
			fc_.IsFieldReadOnly = true;

			Controls.Add(RowControl);
			RowControl.Dock = DockStyle.Fill;
			inited_ = true;
		}

		public void ChangeExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell)
		{
		}

		private void CommentEditor_Enter(object sender, EventArgs e)
		{
			if (OnShow != null)
				OnShow(this, new EventArgs());

		}

		private void buttonCreate_Click(object sender, EventArgs e)
		{
			if (ActiveCell.CellReferences.CellComment == null)
			{
				// A new comment row is linked to the cell's row and header, and the typed text
				// becomes its Note before Save.
				ActiveCell.CellReferences.CellComment = ActiveCell.CellReferences.Table.RALDEVIK_CELL_COMMENTCollection.NewRow();

				ActiveCell.CellReferences.CellComment.RowRef = ActiveCell.CellReferences.Row;
				ActiveCell.CellReferences.CellComment.HeaderRef = ActiveCell.CellReferences.Header;
			}

			ActiveCell.CellReferences.CellComment.Note = textBoxCommentSTD.Text;
			ActiveCell.CellReferences.CellComment.Save();


			buttonCreate.Visible = false;
			// Init now finds the comment and replaces the button and text box with the bound row
			// control.
			Init();
		}
	}
}
