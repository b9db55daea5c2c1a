/*
 * These xUnit tests log in to the database and seed monthly reports of the МЭО-1 template for new
 * organisation ids. They then check four things: that a summary adds the reports' R2 C3 values,
 * that a saved selection of organisations narrows which reports the settings form gathers, that
 * the form cancels for a year without reports, and that batch loading turns a folder of workbooks
 * into stored reports. SaveReport writes one distinguishing cell into each report, and SummaryC3
 * reads that cell back from a built summary. Field and Invoke reach the forms' non-public members
 * through reflection, so the forms are driven without being shown.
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
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using NPOI.XSSF.UserModel;
using Xunit;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;
using SELTAREN = BELLERIA.BLL.Objects.SELTAREN;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>Summary reports over reports of the seeded template МЭО-1 (a monthly form).</summary>
    [Collection("database")]
    public class SummaryTests
    {
        /// <summary>
        /// Read once when the class is first used, so the reports saved and the summaries built in
        /// one run share the same period.
        /// </summary>
        static readonly int Year = DateTime.Now.Year, Month = DateTime.Now.Month;

        /// <summary>The seeded template МЭО-1 (other tests add report forms of their own).</summary>
        internal static PRIVONEX.Document Template(DocumentManager manager, bool readOnly = true) =>
            (PRIVONEX.Document)manager.DocumentById("PRIVONEX", manager.DocumentsList("PRIVONEX").First(d => manager.DocumentById("PRIVONEX", d.ID).Name == "МЭО-1").ID, readOnly);

        /// <summary>A stored report of the current month for the organisation, with R2 C3 = c3.</summary>
        internal static void SaveReport(DocumentManager manager, PRIVONEX.Document template, Guid organisation, int c3)
        {
            // The template's first header row supplies the report's Code and is also handed to the
            // JSON builder.
            var templateInfo = template.PRIVONEXCollection[0, true];
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = template;
            // The filters in the tests match this organisation id. The display name only echoes
            // c3, e.g. "МО 30".
            info.FIELD_QUAVEVIA_Ref.AssignValue(new DocumentInfo(organisation, "QUAVEVIA", "МО " + c3));
            info.Code = templateInfo.ObjectTypeName;
            info.Year = Year;
            info.Month = (RALDEVIK.enumMonths)Month;
            // The info row is saved before the report's JSON is built and stored.
            Assert.True(info.Save());
            // The builder produces the structure and data trees for the period. The data's R2 row
            // then gets C3 = c3, so that one cell tells the reports apart.
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = Year, Month = Month }, false)
                .CreateReportJSONs(template, templateInfo, out JsonableElement structure, out JsonableElement data);
            ((JsonableElement)JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2")).PropertiesDictionary["C3"].Value = c3;
            // The one data row carries both JSON strings that the builder produced.
            var dataRow = report.RALDEVIK_DATACollection.NewRow();
            dataRow.ReportJSONData = data.GetJSON();
            dataRow.JSONStruct = structure.GetJSON();
            // The document's last error, if any, becomes the failure message.
            Assert.True(dataRow.Save(), report.LastError?.Message);
            Assert.True(manager.DocumentSave(report), report.LastError?.Message);
            manager.DocumentClose(report, true);
        }

        /// <summary>The summary of the reports, as SummaryRepoortCreator builds it; gives its R2 C3.</summary>
        static int SummaryC3(DocumentManager manager, PRIVONEX.Document template, List<IRowInfo> reports)
        {
            // A fresh, empty report document that the builder fills as the summary.
            var summary = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            var builder = new SummaryReportBuilder(manager) { SelectedReports = reports };
            // CreateReport returns the document to use, so the result replaces the local variable.
            summary = builder.CreateReport(summary, template, true, Year, -1, Month, null, -1, false, true);
            Assert.NotNull(summary);
            // The builder must mark its result as a summary, not as an ordinary report.
            Assert.Equal(RALDEVIK.enumBoolean.Yes, summary.RALDEVIK_INFOCollection[0, true].IsSummary);
            // The stored data is parsed with "Code" as the key, and its R2 row is located.
            var row = (JsonableElement)JSONHelper.FindElement(JSONHelper.ParseJSON(summary.RALDEVIK_DATACollection[0, true].ReportJSONData, "Code"),
                "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
            // The cell's value is already held by the parsed row, so closing the document first
            // does not affect the return value.
            manager.DocumentClose(summary, true);
            return Convert.ToInt32(row.GetPropertyValue("C3"));
        }

        /// <summary>
        /// Two reports with 30 and 12 for one organisation should sum to 42.
        /// </summary>
        [Fact]
        public void SummaryOfTwoReportsOfOneFormAddsTheirValues()
        {
            var manager = SiteFile.LogIn();
            var template = Template(manager);
            Guid organisation = Guid.NewGuid();
            SaveReport(manager, template, organisation, 30);
            SaveReport(manager, template, organisation, 12);

            // Filtering on the new organisation id keeps reports of other tests and earlier runs
            // out of the list.
            var reports = PropertiesHelper.RowInfoListFromDataView(
                manager.RowDefView("RALDEVIK_INFO", FilterHelper.CreateSimpleFilter("quavevia_ref_id", FDFilter_operand.equal, organisation)));

            Assert.Equal(2, reports.Count);
            Assert.Equal(42, SummaryC3(manager, template, reports));
            manager.Logout();
        }

        /// <summary>
        /// Reports with 5 (chosen) and 7 (other) are saved. A selection naming only the chosen
        /// organisation should yield 5, not 12.
        /// </summary>
        [Fact]
        public void SelectionOfOrganisationsLimitsTheReportsTheSummaryTakes()
        {
            var manager = SiteFile.LogIn();
            var template = Template(manager);
            Guid chosen = Guid.NewGuid(), other = Guid.NewGuid();
            SaveReport(manager, template, chosen, 5);
            SaveReport(manager, template, other, 7);
            // A saved selection document listing just the chosen organisation.
            var selection = (SELTAREN.Document)manager.DocumentNew(Guid.NewGuid(), "SELTAREN", "Выборка");
            var head = selection.SELTARENCollection.NewRow();
            // Name and code take the first 8 of the id's 32 hex digits, so each run's selection is
            // distinct.
            head.Name = head.Code = "SEL-" + chosen.ToString("N").Substring(0, 8);
            Assert.True(head.Save());
            var item = selection.SELTAREN_LISTCollection.NewRow();
            item.FIELD_DRAROLIORef.AssignValue(new DocumentInfo(chosen, "QUAVEVIA", "МО 5"));
            Assert.True(item.Save());
            Assert.True(manager.DocumentSave(selection), selection.LastError?.Message);

            // The summary's settings form as the summary creator fills it, with the selection chosen
            // (buttonSelectPreset) and not only approved reports; OK (buttonSet) gathers the reports.
            var form = new IXRIFEN.GUI.Helper.FormReportSettings { manager_ = manager, rpt_info = template.PRIVONEXCollection[0, true], IsSummary = true };
            // The load handler runs first, as when the form opens, and only then are the selection
            // and checkbox set.
            Invoke(form, "FormReportSettings_Load");
            form.PreparedDRAROLIO = (SELTAREN.Document)manager.DocumentById("SELTAREN", selection.DocumentID);
            ((CheckBox)Field(form, "checkBoxOnlyCompleted")).Checked = false;
            // The handler fills SelectedRows with the reports it gathers.
            Invoke(form, "buttonSet_Click");

            // Only the chosen organisation's report is gathered, and its summary gives 5.
            Assert.Single(form.SelectedRows);
            Assert.Equal(5, SummaryC3(manager, template, form.SelectedRows));
            manager.Logout();
        }

        /// <summary>
        /// OK (buttonSet) in the summary's settings form for a year that has no reports of the form: the form closes
        /// as cancelled, so the summary creator makes no summary of nothing.
        /// </summary>
        [Fact]
        public void SummarySettingsOfAPeriodWithoutReportsAreCancelled()
        {
            var manager = SiteFile.LogIn();
            var form = new IXRIFEN.GUI.Helper.FormReportSettings { manager_ = manager, rpt_info = Template(manager).PRIVONEXCollection[0, true], IsSummary = true };
            // The year is then moved to 2000, for which no reports of the form are expected, and
            // the completed-only filter is cleared.
            Invoke(form, "FormReportSettings_Load");
            ((NumericUpDown)Field(form, "numericUpDownYear")).Value = 2000;
            ((CheckBox)Field(form, "checkBoxOnlyCompleted")).Checked = false;
            Invoke(form, "buttonSet_Click");

            // Nothing is gathered, and the dialog result is Cancel.
            Assert.Empty(form.SelectedRows);
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            manager.Logout();
        }

        /// <summary>
        /// Two new organisations get one workbook each, holding 77 or 88. After loading, each
        /// organisation must have exactly one report carrying its value.
        /// </summary>
        [Fact]
        public void BatchLoadingReadsAFolderOfReportFilesIntoReports()
        {
            var manager = SiteFile.LogIn();
            var template = Template(manager);
            // A unique temporary folder keeps other runs' files out of the load.
            string folder = Path.Combine(Path.GetTempPath(), "batch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Maps each organisation code to the value its workbook holds.
            var codes = new Dictionary<string, int>();
            foreach (int c3 in new[] { 77, 88 })
            {
                // An organisation, and a workbook named by its code with R2 C3 (Excel row 3, column 3).
                string code = "9" + new Random().Next(100000, 999999);
                // The organisation is stored first, so the loader can find it by the code that
                // names the workbook file.
                var organisation = (QUAVEVIA.Document)manager.DocumentNew(Guid.NewGuid(), "QUAVEVIA", code);
                var org = organisation.QUAVEVIACollection.NewRow();
                org.Code = code;
                org.Name = "МО " + code;
                Assert.True(org.Save());
                Assert.True(manager.DocumentSave(organisation), organisation.LastError?.Message);
                using (var book = new XSSFWorkbook())
                using (var file = File.Create(Path.Combine(folder, code + ".xlsx")))
                {
                    // NPOI indexes are zero-based, so row 2 and cell 2 are Excel row 3, column C,
                    // on sheet "P1".
                    book.CreateSheet("P1").CreateRow(2).CreateCell(2).SetCellValue(c3);
                    book.Write(file);
                }
                codes.Add(code, c3);
            }

            // The loader's form as after its login and the choice of the template; then "load".
            var form = new IXRIFEN.Reports.BatchLoading.FormBatchLoading { template = template, rpt_info = template.PRIVONEXCollection[0, true] };
            // The login manager is a non-public field, so it is set through reflection.
            form.GetType().GetField("manager_", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, manager);
            form.GetType().GetMethod("loadReportParams", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            ((BELLERIA.GUI.Win.PathSelect)Field(form, "pathSelect1")).Path = folder;
            // Loads every workbook in the selected folder.
            Invoke(form, "buttonDo_Click");

            foreach (var code in codes)
            {
                // The organisation is found again by its code. Its reports are then filtered by
                // its id.
                var organisation = PropertiesHelper.DocumentInfoFromRowView(
                    manager.RowDefView("QUAVEVIA", FilterHelper.CreateSimpleFilter("Code", FDFilter_operand.equal, code.Key))[0]);
                var reports = manager.RowDefView("RALDEVIK_INFO", FilterHelper.CreateSimpleFilter("quavevia_ref_id", FDFilter_operand.equal, organisation.ID));
                Assert.Equal(1, reports.Count);
                var report = (RALDEVIK.Document)manager.DocumentById(PropertiesHelper.DocumentInfoFromRowView(reports[0]));
                var row = (JsonableElement)JSONHelper.FindElement(JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0, true].ReportJSONData, "Code"),
                    "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
                // The stored R2 C3 must equal the value written into that organisation's workbook.
                Assert.Equal(code.Value, Convert.ToInt32(row.GetPropertyValue("C3")));
            }
            // The folder and its workbooks are deleted after the checks.
            Directory.Delete(folder, true);
            manager.Logout();
        }

        /// <summary>
        /// Reads a non-public instance field by name. An unknown name makes GetField return null,
        /// and the call then throws NullReferenceException.
        /// </summary>
        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls a non-public (object, EventArgs) event handler, passing the object itself as
        /// sender and EventArgs.Empty.
        /// </summary>
        static void Invoke(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });
    }
}
