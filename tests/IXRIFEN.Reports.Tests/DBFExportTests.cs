/*
 * Checks the DBF export of summary reports of the seeded template. The first test builds an export
 * template in code, as a report, a table and a row, each with an MCode. It sums two reports of one
 * organisation into a summary and runs the summary's export action, answering the export form from
 * a timer. The second test adds the export table and row through the template's own editors on a
 * hosted control, then feeds the export form directly. Both tests read the written file back with
 * DbfReader, and the two private helpers reach non-public handlers and fields by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using IXRIFEN.Report.Helper;
using NetTopologySuite.IO.Esri.Dbf;
using Xunit;
using GALNEVO = BELLERIA.BLL.Objects.GALNEVO;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>The DBF export of a summary report, by the export template of its report form.</summary>
    [Collection("database")]
    public class DBFExportTests
    {
        /// <summary>
        /// One organisation ID with two saved reports, holding 30 and 12, gives a summary whose R2
        /// C3 should be 42 in the exported file.
        /// </summary>
        [Fact]
        public void SummaryReportExportedToDBFHoldsItsValues()
        {
            var manager = SiteFile.LogIn();
            var template = SummaryTests.Template(manager);
            // The organisation is only an ID, and it is what ties both reports to the
            // quavevia_ref_id filter below.
            Guid organisation = Guid.NewGuid();
            SummaryTests.SaveReport(manager, template, organisation, 30);
            SummaryTests.SaveReport(manager, template, organisation, 12);

            // The export template (menu "Экспорт в МедСтат"): МЭО-1, the table holding R2, row R2.
            var table = template.RALDEVIK_PIECECollection.UnfilteredRows.Cast<PRIVONEX.RALDEVIK_PIECE>()
                .SelectMany(p => p.LORRANIA_REPORT_TABLECollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE>())
                .First(t => t.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().Any(r => r.DBCode == "R2"));
            // table is the first table, in any piece, that has a row coded R2, so this lookup of
            // R2 always finds a row.
            var row = table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().First(r => r.DBCode == "R2");
            var export = (GALNEVO.Document)manager.DocumentNew(Guid.NewGuid(), "GALNEVO", "Экспорт МЭО-1");
            var exportReport = export.IXRIFEN_EXPORT_REPORTSCollection.NewRow();
            // Each level of the export template gets an MCode; the second test shows that the
            // report's MCode names the output file and that the table and row codes land in its
            // TABLE and ROW fields.
            exportReport.MCode = "MEO1";
            exportReport.ReportRef = template;
            Assert.True(exportReport.Save(), export.LastError?.Message);
            var exportTable = exportReport.IXRIFEN_EXPORT_TABLESCollection.NewRow();
            exportTable.MCode = "T1";
            exportTable.TableRef = table;
            exportTable.IsActive = GALNEVO.enumBoolean.Yes;
            // Each row is saved into its parent before its own child rows are added, and the whole
            // template is saved as one document afterwards.
            Assert.True(exportTable.Save(), export.LastError?.Message);
            var exportRow = exportTable.IXRIFEN_EXPORT_ROWSCollection.NewRow();
            exportRow.MCode = "R2";
            exportRow.RowRef = row;
            exportRow.IsActive = GALNEVO.enumBoolean.Yes;
            Assert.True(exportRow.Save(), export.LastError?.Message);
            Assert.True(manager.DocumentSave(export), export.LastError?.Message);

            // The filter keeps the info rows of reports whose quavevia_ref_id is this
            // organisation, so both reports saved above feed the summary.
            var reports = PropertiesHelper.RowInfoListFromDataView(
                manager.RowDefView("RALDEVIK_INFO", FilterHelper.CreateSimpleFilter("quavevia_ref_id", FDFilter_operand.equal, organisation)));
            var summary = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            // CreateReport returns the filled report, which replaces the new document.
            summary = new SummaryReportBuilder(manager) { SelectedReports = reports }
                .CreateReport(summary, template, true, DateTime.Now.Year, -1, DateTime.Now.Month, null, -1, false, true);

            // The summary report's toolbar action, loaded and started as the report's form does.
            var action = (IGUIDocumentAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_1REPORT2DBFSummary");
            action.Init(null, manager, summary, null, false);
            // This assertion makes the test fail early if the action does not accept this summary.
            Assert.True(action.IsActivate(summary, null));

            // The export form it opens: a folder chosen, "Выгрузить", closed.
            string folder = Path.Combine(Path.GetTempPath(), "dbf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A Windows Forms timer raises Tick on the UI thread only while messages are pumped,
            // so it answers the export form from within RunAction, polling every 200 ms until the
            // form is open.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<IXRIFEN.GUI.Helper.dbf.FormDBFExport>().FirstOrDefault();
                if (form == null) return;
                // Stopping the timer first keeps a later tick from handling the same form twice.
                timer.Stop();
                ((PathSelect)Field(form, "pathSelectFolder")).Path = folder;
                // The private click handler is invoked directly, so the export runs synchronously
                // before the form is closed.
                form.GetType().GetMethod("buttonExport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                form.Close();
            };
            timer.Start();
            action.RunAction();
            timer.Dispose();

            // The file read back: the row R2 with the sum of its C3.
            string file = Directory.GetFiles(folder, "*.dbf").Single();
            // The folder's one DBF file is opened; the Single call before this line fails unless
            // exactly one file was written.
            using (var reader = new DbfReader(file, null))
            {
                var values = new List<Dictionary<string, object>>();
                while (reader.Read())
                    values.Add(reader.Fields.ToDictionary(f => f.Name, f => f.Value));
                // DBF character fields are padded with spaces, so the value is trimmed before it
                // is compared with R2.
                var r2 = values.Single(v => v["ROW"]?.ToString().Trim() == "R2");
                // This is 30 plus 12 from the two reports.
                Assert.Equal(42m, Convert.ToDecimal(r2["C3"]));
            }
            Directory.Delete(folder, true);
            manager.DocumentClose(summary, true);
            manager.Logout();
        }

        /// <summary>
        /// Unlike the first test, this one makes the export table and row in the GUI editors and
        /// drives the export form without the action.
        /// </summary>
        [Fact]
        public void TemplateTableAndRowMadeInTheirEditorsAreExported()
        {
            var manager = SiteFile.LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            var template = SummaryTests.Template(manager);
            var table = template.RALDEVIK_PIECECollection.UnfilteredRows.Cast<PRIVONEX.RALDEVIK_PIECE>()
                .SelectMany(p => p.LORRANIA_REPORT_TABLECollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE>())
                .First(t => t.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().Any(r => r.DBCode == "R2"));
            var export = (GALNEVO.Document)manager.DocumentNew(Guid.NewGuid(), "GALNEVO", "Экспорт МЭО-1, таблицы из редактора");
            var exportReport = export.IXRIFEN_EXPORT_REPORTSCollection.NewRow();
            exportReport.MCode = "MEO2";
            exportReport.ReportRef = template;
            Assert.True(exportReport.Save(), export.LastError?.Message);
            Assert.True(manager.DocumentSave(export), export.LastError?.Message);
            manager.DocumentClose(export, true);
            // The export template is closed and then fetched again, so the GUI edits the copy that
            // was read back from storage.
            export = (GALNEVO.Document)manager.DocumentById("GALNEVO", export.DocumentID, false);

            // The template in its GUI object: the export report selected; on its tables' tab a table added and saved in
            // the table editor, then on that tab's rows page a row added and saved in the row editor.
            var control = (Control)new GUIManager(manager).DocumentTypedControl(export, false, false);
            // The control is hosted on a shown form so that its child controls exist and can be
            // found by name.
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            var pages = (TabControl)control.Controls.Find("tabControlGALNEVO", true).Single();
            pages.SelectedTab = pages.TabPages["tabPageIXRIFEN_EXPORT_REPORTS"];
            // DoEvents handles the pending messages from the tab change before the page's controls
            // are searched.
            Application.DoEvents();
            var tables = control.Controls.Find("control_IXRIFEN_EXPORT_TABLES", true).Single();
            AddInEditor(tables, "rowCollectionControlIXRIFEN_EXPORT_TABLES", "IXRIFEN_EXPORT_TABLESRowControl_onTab", row =>
            {
                ((GALNEVO.IXRIFEN_EXPORT_TABLES)row).MCode = "T1";
                ((GALNEVO.IXRIFEN_EXPORT_TABLES)row).TableRef = table;
                ((GALNEVO.IXRIFEN_EXPORT_TABLES)row).IsActive = GALNEVO.enumBoolean.Yes;
            });
            ((TabControl)tables.Controls.Find("tabControlMain", false).Single()).SelectedIndex = 1;
            // Setting SelectedIndex does not raise Click, so the tab control's Click handler is
            // invoked by hand, as a user's click would run it.
            tables.GetType().GetMethod("tabControlMain_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tables, new object[] { tables, EventArgs.Empty });
            // The row editor is looked up within the same tables control, after its second tab has
            // been selected.
            AddInEditor(tables, "rowCollectionControlIXRIFEN_EXPORT_ROWS", "IXRIFEN_EXPORT_ROWSRowControl_onTab", row =>
            {
                ((GALNEVO.IXRIFEN_EXPORT_ROWS)row).MCode = "R2";
                ((GALNEVO.IXRIFEN_EXPORT_ROWS)row).RowRef = table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().First(r => r.DBCode == "R2");
                ((GALNEVO.IXRIFEN_EXPORT_ROWS)row).IsActive = GALNEVO.enumBoolean.Yes;
            });
            form.Close();
            manager.DocumentClose(export, true);

            // Read back from the database, the template's export report goes out with its table's row.
            export = (GALNEVO.Document)manager.DocumentById("GALNEVO", export.DocumentID, true);
            // A new organisation with a single report of 30 makes the expected C3 exactly 30.
            Guid organisation = Guid.NewGuid();
            SummaryTests.SaveReport(manager, template, organisation, 30);
            var summary = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            summary = new SummaryReportBuilder(manager) { SelectedReports = PropertiesHelper.RowInfoListFromDataView(
                    manager.RowDefView("RALDEVIK_INFO", FilterHelper.CreateSimpleFilter("quavevia_ref_id", FDFilter_operand.equal, organisation))) }
                .CreateReport(summary, template, true, DateTime.Now.Year, -1, DateTime.Now.Month, null, -1, false, true);
            string folder = Path.Combine(Path.GetTempPath(), "dbf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The form is created directly and given its reports and folder, and the using block
            // disposes it once the export has run.
            using (var dbf = new IXRIFEN.GUI.Helper.dbf.FormDBFExport())
            {
                // Single requires the reopened template to hold just the one export report, MEO2,
                // which is mapped to the summary.
                dbf.Reports = new Dictionary<GALNEVO.IXRIFEN_EXPORT_REPORTS, RALDEVIK.Document> { { export.IXRIFEN_EXPORT_REPORTSCollection.UnfilteredRows.Cast<GALNEVO.IXRIFEN_EXPORT_REPORTS>().Single(), summary } };
                ((PathSelect)Field(dbf, "pathSelectFolder")).Path = folder;
                dbf.GetType().GetMethod("buttonExport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dbf, new object[] { dbf, EventArgs.Empty });
            }
            // The file is named after the export report's MCode, MEO2.
            using (var reader = new DbfReader(Path.Combine(folder, "MEO2.dbf"), null))
            {
                // Only the first record is read, and it must be table T1, row R2.
                Assert.True(reader.Read());
                var record = reader.Fields.ToDictionary(f => f.Name, f => f.Value);
                Assert.Equal("T1", record["TABLE"]?.ToString().Trim());
                Assert.Equal("R2", record["ROW"]?.ToString().Trim());
                Assert.Equal(30m, Convert.ToDecimal(record["C3"]));
            }
            Directory.Delete(folder, true);
            manager.DocumentClose(summary, true);
            manager.DocumentClose(export, true);
            manager.Logout();
        }

        /// <summary>A row added in a part's list and saved in the row editor that the list opens, fill giving its fields.</summary>
        static void AddInEditor(Control tab, string list, string editor, Action<IRow> fill)
        {
            // Find searches all nested controls, and Single fails unless exactly one control has
            // this name.
            var rows = tab.Controls.Find(list, true).Single();
            // The list's private Add handler creates the new row, and its editor is then found
            // inside the same tab.
            rows.GetType().GetMethod("buttonAdd_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows, new object[] { rows, EventArgs.Empty });
            var rowControl = (BELLERIA.GUI.Win.Common.PieceRowControlBase)tab.Controls.Find(editor, true).Single();
            // fill sets the new row's fields on the editor's Row before the editor saves it.
            fill(rowControl.Row);
            Assert.True(rowControl.Save());
        }

        /// <summary>
        /// Reads a non-public instance field by reflection; GetField returns null for a wrong name,
        /// so GetValue then throws a NullReferenceException.
        /// </summary>
        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }
}
