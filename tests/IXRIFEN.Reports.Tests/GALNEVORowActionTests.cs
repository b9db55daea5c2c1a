using System;
using System.Collections.Generic;
using System.Data;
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
    /// <summary>The DBF export row action of an export report, on the seeded GALNEVO document ("Экспорт в МедСтат").</summary>
    [Collection("database")]
    public class GALNEVORowActionTests
    {
        [Fact]
        public void ExportReportRowActionWritesTheSummaryReportToDBF()
        {
            var manager = SiteFile.LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            var template = SummaryTests.Template(manager);
            // The summary's year: one that no other test gives a summary report of МЭО-1.
            var summary = Summary(manager, template, 2001, 30, 12);
            try
            {
                Assert.Equal(42m, ExportFromRow(manager, template, 2001, Guid.Empty));
            }
            finally
            {
                manager.DocumentDelete(summary);
                manager.Logout();
            }
        }

        [Fact]
        public void ExportReportRowActionWithTwoSummariesWritesThePickedOne()
        {
            var manager = SiteFile.LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            var template = SummaryTests.Template(manager);
            // Two summaries of МЭО-1 for one period (a year no other test gives one): the chooser asks which, the second is picked.
            var first = Summary(manager, template, 2002, 30, 12);
            var second = Summary(manager, template, 2002, 5, 6);
            try
            {
                Assert.Equal(11m, ExportFromRow(manager, template, 2002, second.DocumentID));
            }
            finally
            {
                manager.DocumentDelete(first);
                manager.DocumentDelete(second);
                manager.Logout();
            }
        }

        /// <summary>A stored summary of МЭО-1 for the year over two reports of a new organisation with R2 C3 = a and b.</summary>
        static RALDEVIK.Document Summary(DocumentManager manager, PRIVONEX.Document template, int year, int a, int b)
        {
            Guid organisation = Guid.NewGuid();
            SummaryTests.SaveReport(manager, template, organisation, a);
            SummaryTests.SaveReport(manager, template, organisation, b);
            var reports = PropertiesHelper.RowInfoListFromDataView(
                manager.RowDefView("RALDEVIK_INFO", FilterHelper.CreateSimpleFilter("quavevia_ref_id", FDFilter_operand.equal, organisation)));
            var summary = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            summary = new SummaryReportBuilder(manager) { SelectedReports = reports }
                .CreateReport(summary, template, true, year, -1, DateTime.Now.Month, null, -1, false, true);
            Assert.True(manager.DocumentSave(summary), summary.LastError?.Message);
            return summary;
        }

        /// <summary>
        /// The export report's row action, run from the seeded GALNEVO document's toolbar for the year; where several
        /// summaries match, the one of the document pick is chosen. Gives the exported R2 C3.
        /// </summary>
        static decimal ExportFromRow(DocumentManager manager, PRIVONEX.Document template, int year, Guid pick)
        {
            // The seeded export document with an export report of МЭО-1: the table holding R2, row R2.
            var table = template.RALDEVIK_PIECECollection.UnfilteredRows.Cast<PRIVONEX.RALDEVIK_PIECE>()
                .SelectMany(p => p.LORRANIA_REPORT_TABLECollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE>())
                .First(t => t.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().Any(r => r.DBCode == "R2"));
            var seeded = manager.DocumentsList("GALNEVO").First(d => d.Brief == "Экспорт в МедСтат").ID;
            var export = (GALNEVO.Document)manager.DocumentById("GALNEVO", seeded, false);
            try
            {
                // A row before it, so that selecting the export report moves the row control onto it, as a user's click does.
                var before = export.IXRIFEN_EXPORT_REPORTSCollection.NewRow();
                before.MCode = "MEO0";
                before.ReportRef = template;
                Assert.True(before.Save(), export.LastError?.Message);
                var exportReport = export.IXRIFEN_EXPORT_REPORTSCollection.NewRow();
                exportReport.MCode = "MEO1";
                exportReport.ReportRef = template;
                Assert.True(exportReport.Save(), export.LastError?.Message);
                var exportTable = exportReport.IXRIFEN_EXPORT_TABLESCollection.NewRow();
                exportTable.MCode = "T1";
                exportTable.TableRef = table;
                exportTable.IsActive = GALNEVO.enumBoolean.Yes;
                Assert.True(exportTable.Save(), export.LastError?.Message);
                var exportRow = exportTable.IXRIFEN_EXPORT_ROWSCollection.NewRow();
                exportRow.MCode = "R2";
                exportRow.RowRef = table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().First(r => r.DBCode == "R2");
                exportRow.IsActive = GALNEVO.enumBoolean.Yes;
                Assert.True(exportRow.Save(), export.LastError?.Message);
                Assert.True(manager.DocumentSave(export), export.LastError?.Message);

                // The document in its GUI object, as ShowDocument loads it; the export report selected in its row control.
                var control = new GUIManager(manager).DocumentTypedControl(export, false, false);
                var form = new Form();
                form.Controls.Add((Control)control);
                form.Show();
                var rows = ((Control)control).Controls.Find("control_IXRIFEN_EXPORT_REPORTS", true).OfType<RowCollectionControl>().Single();
                rows.ChangeRow(exportReport);
                Application.DoEvents(); // the row opens in the panel once the selection is handled
                var rowControl = (Control)Field(rows, "rowControlRow");
                rowControl.GetType().GetMethod("RowControl_Enter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rowControl, new object[] { rowControl, EventArgs.Empty });
                var button = ((ToolStrip)Field(control, "toolStrip1")).Items.Cast<ToolStripItem>().Single(i => i.Tag is IXRIFEN.GUI.Helper.Actions.MEIGUIActionOneReport2DBF);
                Assert.True(button.Available);

                // Its dialog: the summary of the year's month found ("Проверить"; of several, the picked one chosen in the row
                // picker), "Выгрузить"; then the export form: a folder, "Выгрузить".
                string folder = Path.Combine(Path.GetTempPath(), "dbf-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                bool chosen = false;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var dbf = Application.OpenForms.OfType<IXRIFEN.GUI.Helper.dbf.FormDBFExport>().FirstOrDefault();
                    if (dbf != null)
                    {
                        timer.Stop();
                        ((PathSelect)Field(dbf, "pathSelectFolder")).Path = folder;
                        Invoke(dbf, "buttonExport_Click");
                        dbf.Close();
                        return;
                    }
                    var picker = Application.OpenForms.OfType<RowReferenceFDGrid>().FirstOrDefault(f => f.Visible);
                    if (picker != null)
                    {
                        var grid = picker.Controls.Find("dgvRowView", true).OfType<DataGridView>().Single();
                        grid.ClearSelection();
                        grid.Rows.Cast<DataGridViewRow>().Single(r => pick.Equals(((DataRowView)r.DataBoundItem)["DocumentID"])).Selected = true;
                        Invoke(picker.Controls.Find("rowReferenceControl", true).Single(), "cmdChoose_Click");
                        return;
                    }
                    var choose = Application.OpenForms.OfType<IXRIFEN.GUI.Helper.ChooseSummaryReportByTemplate>().FirstOrDefault();
                    if (choose == null || chosen) return;
                    chosen = true;
                    ((NumericUpDown)Field(choose, "numericUpDownYear")).Value = year;
                    choose.BeginInvoke((Action)(() => { Invoke(choose, "buttonCheck_Click"); Invoke(choose, "buttonDo_Click"); choose.Close(); }));
                };
                timer.Start();
                button.PerformClick();
                timer.Dispose();
                form.Close();

                // The file read back: the row R2 with the sum of its C3.
                string file = Directory.GetFiles(folder, "*.dbf").Single();
                decimal c3;
                using (var reader = new DbfReader(file, null))
                {
                    var values = new List<Dictionary<string, object>>();
                    while (reader.Read())
                        values.Add(reader.Fields.ToDictionary(f => f.Name, f => f.Value));
                    c3 = Convert.ToDecimal(values.Single(v => v["ROW"]?.ToString().Trim() == "R2")["C3"]);
                }
                Directory.Delete(folder, true);
                return c3;
            }
            finally
            {
                manager.DocumentClose(export, true);
            }
        }

        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Invoke(object o, string method) =>
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
    }
}
