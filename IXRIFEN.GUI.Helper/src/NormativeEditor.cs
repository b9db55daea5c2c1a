/*
 * Edits the single norm link of one report table cell. A host calls InitNE with the GUI manager,
 * the cell's tag, the table and the norm collection, and after that InitEx can switch the control
 * to other cells. ShowCurrent finds the norm row for the current cell, caches it on the cell tag
 * and toggles the buttons. Add, Edit and Delete change that row through the row-reference dialog
 * and save or delete it at once. Every handler reads the state that InitNE sets, and entering the
 * control raises OnShow.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.SELROTRO;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.BRARELOR;
using enumBoolean = BELLERIA.BLL.Objects.BRARELOR.enumBoolean;

namespace IXRIFEN.GUI.Helper
{
    public partial class NormativeEditor : UserControl, IMEIExtraCellEditor
    {
        /// <summary>
        /// The cell being edited. Its NormativeItem caches the matching norm row, so ShowCurrent
        /// searches the collection only when that cache is empty.
        /// </summary>
        public JCellTagEx CellTag = null;
        public IGUIManager GUIManager = null;
        public BRARELOR_NORMCollection NormativeCollection = null;
        public BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE Table = null;
        public IDocumentManager Manager = null;

        public event EventHandler OnShow;
        /// <summary>
        /// Raised with false by the Add button when NormativeCollection is null. Add checks the
        /// field again afterwards and stops if no handler assigned it.
        /// </summary>
        public event EventHandler<bool> GetNormativeCollection;

        public NormativeEditor()
        {
            InitializeComponent();
            // Outside design mode, the designer's resource images are replaced by the shared Add,
            // Delete and Edit icons.
            if (!DesignMode)
            {
                this.buttonAdd.BackgroundImage = global::IXRIFEN.Resources.IXRIFEN.ICONS.Resource.Add;
                this.buttonDelete.BackgroundImage = global::IXRIFEN.Resources.IXRIFEN.ICONS.Resource.Delete;
                this.buttonEdit.BackgroundImage = global::IXRIFEN.Resources.IXRIFEN.ICONS.Resource.Edit;
            }
        }

        /// <summary>
        /// Set only by a full InitNE run; InitEx does nothing until then.
        /// </summary>
        protected bool inited_ = false;
        public bool Initialized
        {
            get { return inited_; }
        }

        public void InitNE(IGUIManager gUIManager, JCellTagEx cell, LORRANIA_REPORT_TABLE table, 
            BRARELOR_NORMCollection coll)
        {
            // Manager and Table are updated even when the cell is unchanged, because this happens
            // before the early return below.
            Manager = gUIManager.Manager;
            Table = table;
            // Cells are identified by HeaderCode and RowCode. Passing the same cell again keeps
            // the current GUI manager, collection and display.
            if (CellTag != null)
                if (CellTag.HeaderCode == cell.HeaderCode && CellTag.RowCode == cell.RowCode)
                    return;
            CellTag = cell;
            GUIManager = gUIManager;
            NormativeCollection = coll;
            ShowCurrent();
            inited_ = true;
        }

        /// <summary>
        /// With a cached row, shows Edit and the row's summary. Otherwise it looks up the row whose
        /// header and row IDs match the cell's references and, if one is found, calls itself once
        /// more; that second call then takes the first branch.
        /// </summary>
        private void ShowCurrent()
        {
            if (CellTag.NormativeItem != null)
            {
                // Add and Edit sit at the same position, so only one of them is visible at a time.
                buttonAdd.Visible = false;
                this.buttonEdit.Visible = true;
                this.buttonEdit.Enabled = true;
                this.buttonDelete.Enabled = true;
                this.textBoxNormative.Text = CellTag.NormativeItem.FIELD_TheNormaRef.Summary;
                return;
            }
            else
            {
                if (NormativeCollection != null)
                {
                    // Cell references are read from the table the first time they are needed.
                    if (CellTag.CellReferences == null)
                        CellTag.ReadCellReferences(Table);
                    // The first row whose header ID and row ID both match the cell is taken and
                    // cached.
                    foreach (BRARELOR_NORM item in NormativeCollection.UnfilteredRows)
                    {
                        if (item.FIELD_HeaderRef.RowID == CellTag.CellReferences.HeaderID
                          && item.FIELD_RowRef.RowID == CellTag.CellReferences.RowID)
                        {
                            CellTag.NormativeItem = item;
                            break;
                        }
                    }
                }

                if (CellTag.NormativeItem != null)
                {
                    ShowCurrent();
                }
                else
                {
                    // With no norm for this cell, or no collection, only Add is offered and the
                    // text is cleared.
                    buttonAdd.Visible = true;
                    this.buttonEdit.Visible = false;
                    this.buttonDelete.Enabled = false;
                    this.textBoxNormative.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Creates a norm row that links this table cell to a row chosen in the reference dialog,
        /// saves it at once and caches it on the cell.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (NormativeCollection == null)
            {
                if (GetNormativeCollection != null)
                {
                    GetNormativeCollection(this, false);
                }
            }
            if (NormativeCollection == null)
                return;
            if (CellTag.CellReferences == null)
                CellTag.ReadCellReferences(Table);

            IRowInfo r = null;
            r = GUIManager.ShowRowReferenceDialog("SELROTRO", "SELROTRO");
            // A null dialog result or a null loaded row ends the click with nothing created.
            if (r == null)
                return;
            

            SELROTRO norm = (SELROTRO)Manager.GetRow(r.ID, r.TypeName, r.DocumentID, r.DocumentTypeName, true);
            if (norm == null)
                return;

            // IsActive is set to Yes, and the table, header and row references come from the cell
            // references read above.
            BRARELOR_NORM result_norm = NormativeCollection.NewRow();
            result_norm.IsActive = enumBoolean.Yes;
            result_norm.TableRef = Table;
            result_norm.HeaderRef = CellTag.CellReferences.Header;
            result_norm.RowRef = CellTag.CellReferences.Row;
            result_norm.TheNormaRef = norm;
            result_norm.Save();
            CellTag.NormativeItem = result_norm;

            ShowCurrent();
        }

        /// <summary>
        /// Points the existing norm row at a newly chosen row and saves it. Only the text changes,
        /// because the buttons already show the edit state.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (CellTag.NormativeItem != null)
            {
                IRowInfo r = null;
                r =GUIManager.ShowRowReferenceDialog("SELROTRO", "SELROTRO");
                if (r == null)
                    return;
                

                SELROTRO norm = (SELROTRO)Manager.GetRow(r.ID, r.TypeName, r.DocumentID, r.DocumentTypeName, true);
                if (norm == null)
                    return;
                
                CellTag.NormativeItem.TheNormaRef = norm;
                CellTag.NormativeItem.Save();
                this.textBoxNormative.Text = CellTag.NormativeItem.FIELD_TheNormaRef.Summary;
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (CellTag.NormativeItem != null)
            {
                // Calls Delete on the row and clears the cache, then resets the controls to the
                // same empty state that ShowCurrent uses.
                CellTag.NormativeItem.Delete();
                CellTag.NormativeItem = null;
                this.buttonAdd.Visible = true;
                this.buttonEdit.Visible = false;
                this.buttonDelete.Enabled = false;
                this.textBoxNormative.Text = string.Empty;
            }
        }

        public void ChangeExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell)
        {
        }

        /// <summary>
        /// Switches an initialised editor to another cell, keeping the table, managers and
        /// collection from InitNE.
        /// </summary>
        public void InitEx(JCellTagEx cell_data)
        {
            if (inited_)
            {
                if (CellTag != null)
                    if (CellTag.HeaderCode == cell_data.HeaderCode && CellTag.RowCode == cell_data.RowCode)
                        return;
                CellTag = cell_data;
                // A cached row whose FDDisposable is disposed is dropped, so ShowCurrent looks it
                // up again in the collection.
                if (CellTag.NormativeItem != null)
                    if (CellTag.NormativeItem.FDDisposable.IsDisposed)
                    {
                        CellTag.NormativeItem = null;
                    }
                ShowCurrent();
            }
        }

        /// <summary>
        /// Raises OnShow whenever focus enters the control.
        /// </summary>
        private void NormativeEditor_Enter(object sender, EventArgs e)
        {
            if (OnShow != null)
            {
                OnShow(this, EventArgs.Empty);
            }
        }

        public event ExtraCellEvent OnExtraCellCreated;

        public event ExtraCellEvent OnExtraCellChanged;
    }
}
