/*
 * Shows the extra-cell record for one table cell: a create button while the cell has none,
 * otherwise a row control bound to that record. InitEx selects the cell, Init builds the view, and
 * ChangeExtraCell lets the host hand in a record made elsewhere. Creating a record through the
 * button saves it and raises OnExtraCellCreated so the host learns of the new row.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.PRIVONEX;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Action.TablePreview
{
    public partial class ExtraCellFull : UserControl, IMEIExtraCellEditor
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

        public ExtraCellFull()
        {
            InitializeComponent();
        }

        public void InitEx(JCellTagEx cell_data)
        {

			// Init runs only for the first cell, or when HeaderCode or RowCode differ from the
			// active cell's codes. Another object with equal codes is ignored.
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
			// Init may run before InitEx only while DocumentControl is null. The button stays
			// visible until both a DocumentControl and an extra cell exist.
			if (DocumentControl == null || ActiveCell.CellReferences.ExtraCell == null)
			{
				if (RowControl != null) Controls.Remove(RowControl);
				buttonCreate.Visible = true;
				inited_ = true;
				return;
			}

			buttonCreate.Visible = false;

			IRowControl rc_ = DocumentControl.GetPieceRowControl("IXRIFEN_RPORT_EXTRA_CELLS");

			if (rc_ is IXRIFEN_RPORT_EXTRA_CELLSRowControl)
				(rc_ as IXRIFEN_RPORT_EXTRA_CELLSRowControl).setPropertiesPrefix("TablePreview");
			else if (rc_ is IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT)
				(rc_ as IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT).setPropertiesPrefix("TablePreview");
			else if (rc_ is IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO)
				(rc_ as IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO).setPropertiesPrefix("TablePreview");

			rc_.Init(GUIManager, ActiveCell.CellReferences.ExtraCell, DocumentControl, false);

			// Removes the previous row control before the new one is added and docked to fill this
			// control.
			if (RowControl != null) Controls.Remove(RowControl);
			RowControl = (Control)rc_;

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
			// Calls made before the first Init are ignored. A record already on the active cell is
			// kept, and the argument only triggers a rebuild.
			if (inited_)
			{
				if (ActiveCell.CellReferences.ExtraCell == null)
				{
					ActiveCell.CellReferences.ExtraCell = extraCell;
				}
				Init();
			}

		}
    

		private void ExtraCellFull_Enter(object sender, EventArgs e)
		{
			if (OnShow != null)
				OnShow(this, new EventArgs());

		}

		private void buttonCreate_Click(object sender, EventArgs e)
		{
			bool create = false;
			if (ActiveCell.CellReferences.ExtraCell == null)
			{
				ActiveCell.CellReferences.ExtraCell = ActiveCell.CellReferences.Table.IXRIFEN_RPORT_EXTRA_CELLSCollection.NewRow();

				ActiveCell.CellReferences.ExtraCell.RowRef = ActiveCell.CellReferences.Row;
				ActiveCell.CellReferences.ExtraCell.HeaderRef = ActiveCell.CellReferences.Header;
				create = true;
			}

			ActiveCell.CellReferences.ExtraCell.Save();
			// The event fires only for a newly made row. Saving a record that already existed
			// raises nothing.
			if (create)
			{
				if (create && OnExtraCellCreated != null)
					OnExtraCellCreated(this, new ExtraCellArgs(ActiveCell.CellReferences.ExtraCell));
			}


			buttonCreate.Visible = false;
			Init();
        }
    }
}
