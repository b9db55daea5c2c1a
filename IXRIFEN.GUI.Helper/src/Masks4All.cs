/*
 * User control that edits Excel display masks at three levels. The top row writes one mask to
 * every Predefined header of the bound table, or of every table in the report when no table is
 * bound. The column row writes the mask to the selected cell's header. The cell row writes it to a
 * per-cell extra-cell record, which is created on first use and announced through
 * OnExtraCellCreated or OnExtraCellChanged. Init sets the report and table. InitEx must then
 * receive a tag whose CellReferences are filled before the column and cell rows appear.
 */
namespace IXRIFEN.GUI.Helper
{
    using BELLERIA.BLL.Objects.PRIVONEX;
    using IXRIFEN.BLL.GridHelpers;
    using System;
    using System.Windows.Forms;

    public partial class Masks4All : UserControl
    {
        /// <summary>
        /// Raised from the control's Enter event, that is, when focus moves into it.
        /// </summary>
        public event EventHandler OnShow;

        /// <summary>
        /// Raised after a new extra-cell record has been created and saved.
        /// </summary>
        public event IXRIFEN.GUI.Helper.ExtraCellEvent OnExtraCellCreated;
        /// <summary>
        /// Raised after an existing extra-cell record's mask has been changed and saved.
        /// </summary>
        public event IXRIFEN.GUI.Helper.ExtraCellEvent OnExtraCellChanged;

        /// <summary>
        /// When set, the top mask button changes only this table. When it is null, the button walks
        /// every table in Report.
        /// </summary>
        public LORRANIA_REPORT_TABLE Table = null;
        public JCellTagEx CellTag = null;

        public Document Report = null;

        public Masks4All()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing a null table makes the top mask button apply to the whole report.
        /// </summary>
        public void Init(Document report, LORRANIA_REPORT_TABLE table)
        {
            this.Report = report;
            Table = table;
        }

        /// <summary>
        /// Returns early when the new tag has the same header and row codes as the current one, so
        /// text already typed into the combos is kept. CellReferences and its Header are read
        /// without checks here, so the tag's references must already be filled.
        /// </summary>
        public void InitEx(JCellTagEx cell_data)
        {
            if (CellTag != null)
                if (CellTag.HeaderCode == cell_data.HeaderCode && CellTag.RowCode == cell_data.RowCode)
                    return;
            CellTag = cell_data;

            this.comboBoxColumn.Visible = true;
            this.buttonDoColumn.Visible = true;
            this.labelColumn.Visible = true;

            this.comboBoxColumn.Text = CellTag.CellReferences.Header.ExcelMask;

            this.labelCell.Visible = true;
            this.comboBoxCell.Visible = true;
            this.buttonDoCell.Visible = true;

            // An empty cell combo means the cell has no override record yet.
            if (CellTag != null && CellTag.CellReferences.ExtraCell != null)
            {
                this.comboBoxCell.Text = CellTag.CellReferences.ExtraCell.ExcelMask;
            }
            else
            {
                this.comboBoxCell.Text = String.Empty;
            }
        }

        /// <summary>
        /// The combo text is applied exactly as typed, including an empty string. With neither
        /// Table nor Report set, nothing changes.
        /// </summary>
        private void buttonDo_Click(object sender, EventArgs e)
        {
            string sel_value = comboBoxMask.Text;

            if (Table != null)
            {
                SetTableMask(Table, sel_value);
            }
            else
            {
                if (this.Report != null)
                {
                    foreach (RALDEVIK_PIECE piece in this.Report.RALDEVIK_PIECECollection.UnfilteredRows)
                    {
                        foreach (LORRANIA_REPORT_TABLE table in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                        {
                            SetTableMask(table, sel_value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Headers of other types keep their mask. Each changed header is saved at once, one Save
        /// per header.
        /// </summary>
        private void SetTableMask(LORRANIA_REPORT_TABLE table, string mask)
        {
            foreach (LORRANIA_REPORT_TABLE_HEADER header in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
            {
                if (header.HeaderType == enumIXRIFEN_COLUMN_TYPE.Predefined)
                {
                    header.ExcelMask = mask;
                    header.Save();
                }
            }
        }

        /// <summary>
        /// Keeps the buttons at the right edge. For example, a panel width of 779 and a button
        /// width of 75 give combos 694 wide and buttons at left 699. When the result is 100 or
        /// less, the layout is left as it is.
        /// </summary>
        private void panelCommon_Resize(object sender, EventArgs e)
        {
            int new_combo_width = (panelCommon.Width - this.buttonDo.Width - 10);
            if (new_combo_width > 100)
            {
                this.comboBoxMask.Width = new_combo_width;
                this.buttonDo.Left = new_combo_width + 5;

                this.comboBoxColumn.Width = new_combo_width;
                this.buttonDoColumn.Left = new_combo_width + 5;

                this.comboBoxCell.Width = new_combo_width;
                this.buttonDoCell.Left = new_combo_width + 5;
            }
        }

        /// <summary>
        /// The header is shared by every cell of the column, so this mask reaches all of them.
        /// Before InitEx has supplied a tag with references, the click does nothing.
        /// </summary>
        private void buttonDoColumn_Click(object sender, EventArgs e)
        {
            string sel_value = comboBoxColumn.Text;

            if (this.CellTag != null && this.CellTag.CellReferences != null && this.CellTag.CellReferences.Header != null)
            {
                this.CellTag.CellReferences.Header.ExcelMask = sel_value;
                this.CellTag.CellReferences.Header.Save();
            }
        }

        private void Masks4All_Enter(object sender, EventArgs e)
        {
            if (OnShow != null)
                OnShow(this, EventArgs.Empty);
        }

        /// <summary>
        /// The new record is stored back into the reference cache, so a second click updates it
        /// instead of creating another. Each event is raised only after Save.
        /// </summary>
        private void buttonDoCell_Click(object sender, EventArgs e)
        {
            string sel_value = comboBoxCell.Text;
            if (this.CellTag != null && this.CellTag.CellReferences != null && this.CellTag.CellReferences.Header != null)
            {
                if (CellTag.CellReferences.ExtraCell == null)
                {
                    // The record comes from the cached table's extra-cell collection and is linked
                    // to the cached row and header.
                    CellTag.CellReferences.ExtraCell = CellTag.CellReferences.Table.IXRIFEN_RPORT_EXTRA_CELLSCollection.NewRow();
                    CellTag.CellReferences.ExtraCell.RowRef = CellTag.CellReferences.Row;
                    CellTag.CellReferences.ExtraCell.HeaderRef = CellTag.CellReferences.Header;
                    CellTag.CellReferences.ExtraCell.ExcelMask = comboBoxCell.Text;
                    CellTag.CellReferences.ExtraCell.Save();
                    if (this.OnExtraCellCreated != null)
                        this.OnExtraCellCreated(this, new ExtraCellArgs(CellTag.CellReferences.ExtraCell));
                }
                else
                {
                    CellTag.CellReferences.ExtraCell.ExcelMask = comboBoxCell.Text;
                    CellTag.CellReferences.ExtraCell.Save();
                    if (this.OnExtraCellChanged != null)
                        OnExtraCellChanged(this, new ExtraCellArgs(CellTag.CellReferences.ExtraCell));
                }
            }
        }
    }
}
