using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win.DocumentReferenceControl;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>Selections of organisations (SELTAREN) in the GUI: their organisation list and the reference dialog that picks them.</summary>
    public class SelectionTests
    {
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        /// <summary>
        /// A selection's organisation list has no row control of its own: the default row control edits
        /// the organisation reference with the document-reference field control, which picks it from the
        /// organisations' journal, not with a text box.
        /// </summary>
        [Fact]
        public void DefaultRowControlEditsAnOrganisationReferenceWithItsFieldControl()
        {
            var manager = LogIn();
            var selection = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), "SELTAREN", "SELTAREN");

            var control = new BELLERIA.GUI.Win.RowControl();
            control.Init(null, null, selection.PieceByKey("SELTAREN_LIST"), null, false);

            Assert.Equal("FieldControlDocument", control.GetFieldControl("DRAROLIORef")?.GetType().Name);
            Assert.True(manager.DocumentDelete(selection));
            manager.Logout();
        }

        /// <summary>
        /// The document-reference dialog gives the picked document's name as the reference's brief, which
        /// the summary's preset box (a selection) and a picked organisation show.
        /// </summary>
        [Fact]
        public void ReferenceDialogGivesThePickedDocumentsNameAsItsBrief()
        {
            var manager = LogIn();
            var selection = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), "SELTAREN", "SELTAREN");
            IRow head = selection.PieceByKey("SELTAREN").NewRow();
            head.FieldByName("Name").AssignValue("Sel " + selection.DocumentID.ToString("N").Substring(0, 8));
            Assert.True(head.Save());

            var grid = new DocumentReferenceFDGrid();
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.Init(null, manager, "SELTAREN");
            IDocumentInfo picked = null;
            grid.OK_Fire += info => picked = info;
            var rows = (DataGridView)typeof(DocumentReferenceFDGrid).GetField("dgvDocumentView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            rows.ClearSelection();
            rows.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["DocumentID"].Equals(selection.DocumentID)).Selected = true;
            typeof(DocumentReferenceFDGrid).GetMethod("cmdChoose_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { grid, EventArgs.Empty });
            form.Close();

            Assert.StartsWith("Sel ", picked.Brief);
            Assert.Equal(selection.Name, picked.Brief);
            Assert.True(manager.DocumentDelete(selection));
            manager.Logout();
        }

        /// <summary>
        /// The document-reference dialog that lets the user pick the type from its list, in multi-select: a click on a
        /// row's still untouched tick box ticks it, and OK gives that document.
        /// </summary>
        [Fact]
        public void MultiSelectFromTheTypeListTicksAnUntouchedRowAndGivesIt()
        {
            var manager = LogIn();
            var selection = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), "SELTAREN", "SELTAREN");
            IRow head = selection.PieceByKey("SELTAREN").NewRow();
            head.FieldByName("Name").AssignValue("Sel " + selection.DocumentID.ToString("N").Substring(0, 8));
            Assert.True(head.Save());

            var grid = new DocumentReferenceFDGrid();
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.AllowMultiSelect = true;
            grid.ShowTypeList = true;
            grid.Init(null, manager, string.Empty);
            var types = (ComboBox)typeof(DocumentReferenceFDGrid).GetField("cbxTypeList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            types.Text = "SELTAREN";
            typeof(DocumentReferenceFDGrid).GetMethod("cbxTypeList_SelectedValueChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { types, EventArgs.Empty });
            var rows = (DataGridView)typeof(DocumentReferenceFDGrid).GetField("dgvDocumentView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            DataGridViewRow row = rows.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["DocumentID"].Equals(selection.DocumentID));
            typeof(DocumentReferenceFDGrid).GetMethod("dgvDocumentView_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { rows,
                new DataGridViewCellEventArgs(rows.Columns["Select"].Index, row.Index) });
            typeof(DocumentReferenceFDGrid).GetMethod("cmdChoose_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { grid, EventArgs.Empty });
            form.Close();

            Assert.Equal(new[] { selection.DocumentID }, grid.SelectedDocuments.Select(d => d.ID).ToArray());
            Assert.True(manager.DocumentDelete(selection));
            manager.Logout();
        }

        /// <summary>
        /// The reference dialog's search goes on from its previous hit and starts again from the top when it reaches
        /// the end: after a hit on the last row it finds the document again.
        /// </summary>
        [Fact]
        public void SearchAfterAHitOnTheLastRowStartsAgainFromTheTop()
        {
            var manager = LogIn();
            var selection = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), "SELTAREN", "SELTAREN");
            string name = "Sel " + selection.DocumentID.ToString("N").Substring(0, 8);
            IRow head = selection.PieceByKey("SELTAREN").NewRow();
            head.FieldByName("Name").AssignValue(name);
            Assert.True(head.Save());

            var grid = new DocumentReferenceFDGrid();
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.Init(null, manager, "SELTAREN");
            var rows = (DataGridView)typeof(DocumentReferenceFDGrid).GetField("dgvDocumentView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            typeof(DocumentReferenceFDGrid).GetField("lastRow", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(grid, rows.Rows[rows.Rows.Count - 1]);
            rows.ClearSelection();
            typeof(DocumentReferenceFDGrid).GetMethod("SearchNextInDataGridView", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { name });
            Guid found = rows.SelectedRows.Count == 1 ? (Guid)((DataRowView)rows.SelectedRows[0].DataBoundItem)["DocumentID"] : Guid.Empty;
            form.Close();

            Assert.Equal(selection.DocumentID, found);
            Assert.True(manager.DocumentDelete(selection));
            manager.Logout();
        }

        /// <summary>
        /// The row reference dialog's search, likewise: after a hit on the last row it starts again from the top and
        /// finds the selection's row again.
        /// </summary>
        [Fact]
        public void RowSearchAfterAHitOnTheLastRowStartsAgainFromTheTop()
        {
            var manager = LogIn();
            var selection = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), "SELTAREN", "SELTAREN");
            string name = "Sel " + selection.DocumentID.ToString("N").Substring(0, 8);
            IRow head = selection.PieceByKey("SELTAREN").NewRow();
            head.FieldByName("Name").AssignValue(name);
            Assert.True(head.Save());
            Guid expected = head.ID;

            var grid = new BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid();
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            grid.Init(null, manager, "SELTAREN", null);
            var type = typeof(BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid);
            var rows = (DataGridView)type.GetField("dgvRowView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            type.GetField("lastRow", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(grid, rows.Rows[rows.Rows.Count - 1]);
            rows.ClearSelection();
            type.GetMethod("SearchNextInDataGridView", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { name });
            Guid found = rows.SelectedRows.Count == 1 ? (Guid)((DataRowView)rows.SelectedRows[0].DataBoundItem)["RowID"] : Guid.Empty;
            form.Close();
            Assert.True(manager.DocumentDelete(selection));
            manager.Logout();

            Assert.Equal(expected, found);
        }

        /// <summary>
        /// The row reference dialog in multi-select gives a selected row that has no document (its document ID is
        /// empty) with its own ID, and no document.
        /// </summary>
        [Fact]
        public void MultiSelectGivesARowWithoutADocument()
        {
            Guid id = Guid.Empty;
            var picked = RowWithoutADocument(true, (grid, row) => { id = (Guid)((DataRowView)row.DataBoundItem)["RowID"]; return grid.SelectedRows[0]; });
            Assert.Equal(id, picked.ID);
            Assert.Equal(Guid.Empty, picked.DocumentID);
        }

        /// <summary>The same row chosen with OK in single selection.</summary>
        [Fact]
        public void ChoosingARowWithoutADocumentGivesIt()
        {
            Guid id = Guid.Empty;
            IRowInfo picked = RowWithoutADocument(false, (grid, row) =>
            {
                id = (Guid)((DataRowView)row.DataBoundItem)["RowID"];
                IRowInfo chosen = null;
                grid.OK_Fire += r => chosen = r;
                typeof(BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid).GetMethod("cmdChoose_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { grid, EventArgs.Empty });
                return chosen;
            });
            Assert.Equal(id, picked?.ID);
            Assert.Equal(Guid.Empty, picked.DocumentID);
        }

        /// <summary>Shows the selections' rows in the row reference dialog, selects the first one with its document ID
        /// made empty and gives what <paramref name="pick"/> takes from the dialog.</summary>
        static IRowInfo RowWithoutADocument(bool multiSelect, Func<BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid, DataGridViewRow, IRowInfo> pick)
        {
            var manager = LogIn();
            var selection = (BELLERIA.BLL.Document.Document)manager.DocumentNew(Guid.NewGuid(), "SELTAREN", "SELTAREN");
            IRow head = selection.PieceByKey("SELTAREN").NewRow();
            head.FieldByName("Name").AssignValue("Sel " + selection.DocumentID.ToString("N").Substring(0, 8));
            Assert.True(head.Save());
            var grid = new BELLERIA.GUI.Win.RowReferenceControl.RowReferenceFDGrid { MultiSelect = multiSelect };
            var form = new Form();
            try
            {
                form.Controls.Add(grid);
                form.Show();
                grid.Init(null, manager, "SELTAREN", null);
                var rows = (DataGridView)grid.Controls.Find("dgvRowView", true).Single();
                DataGridViewRow row = rows.Rows[0];
                ((DataRowView)row.DataBoundItem).Row["DocumentID"] = DBNull.Value;
                rows.ClearSelection();
                row.Selected = true;
                return pick(grid, row);
            }
            finally
            {
                form.Close();
                Assert.True(manager.DocumentDelete(selection));
                manager.Logout();
            }
        }
    }
}
