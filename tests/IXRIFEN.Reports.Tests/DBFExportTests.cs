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
        [Fact]
        public void SummaryReportExportedToDBFHoldsItsValues()
        {
            var manager = SiteFile.LogIn();
            var template = SummaryTests.Template(manager);
            Guid organisation = Guid.NewGuid();
            SummaryTests.SaveReport(manager, template, organisation, 30);
            SummaryTests.SaveReport(manager, template, organisation, 12);

            // The export template (menu "Экспорт в МедСтат"): МЭО-1, the table holding R2, row R2.
            var table = template.RALDEVIK_PIECECollection.UnfilteredRows.Cast<PRIVONEX.RALDEVIK_PIECE>()
                .SelectMany(p => p.LORRANIA_REPORT_TABLECollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE>())
                .First(t => t.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().Any(r => r.DBCode == "R2"));
            var row = table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().First(r => r.DBCode == "R2");
            var export = (GALNEVO.Document)manager.DocumentNew(Guid.NewGuid(), "GALNEVO", "Экспорт МЭО-1");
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
            exportRow.RowRef = row;
            exportRow.IsActive = GALNEVO.enumBoolean.Yes;
            Assert.True(exportRow.Save(), export.LastError?.Message);
            Assert.True(manager.DocumentSave(export), export.LastError?.Message);

            var reports = PropertiesHelper.RowInfoListFromDataView(
                manager.RowDefView("RALDEVIK_INFO", FilterHelper.CreateSimpleFilter("quavevia_ref_id", FDFilter_operand.equal, organisation)));
            var summary = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            summary = new SummaryReportBuilder(manager) { SelectedReports = reports }
                .CreateReport(summary, template, true, DateTime.Now.Year, -1, DateTime.Now.Month, null, -1, false, true);

            // The summary report's toolbar action, loaded and started as the report's form does.
            var action = (IGUIDocumentAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_1REPORT2DBFSummary");
            action.Init(null, manager, summary, null, false);
            Assert.True(action.IsActivate(summary, null));

            // The export form it opens: a folder chosen, "Выгрузить", closed.
            string folder = Path.Combine(Path.GetTempPath(), "dbf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<IXRIFEN.GUI.Helper.dbf.FormDBFExport>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                ((PathSelect)Field(form, "pathSelectFolder")).Path = folder;
                form.GetType().GetMethod("buttonExport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                form.Close();
            };
            timer.Start();
            action.RunAction();
            timer.Dispose();

            // The file read back: the row R2 with the sum of its C3.
            string file = Directory.GetFiles(folder, "*.dbf").Single();
            using (var reader = new DbfReader(file, null))
            {
                var values = new List<Dictionary<string, object>>();
                while (reader.Read())
                    values.Add(reader.Fields.ToDictionary(f => f.Name, f => f.Value));
                var r2 = values.Single(v => v["ROW"]?.ToString().Trim() == "R2");
                Assert.Equal(42m, Convert.ToDecimal(r2["C3"]));
            }
            Directory.Delete(folder, true);
            manager.DocumentClose(summary, true);
            manager.Logout();
        }

        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }
}
