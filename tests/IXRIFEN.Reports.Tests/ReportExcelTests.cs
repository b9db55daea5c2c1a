using System;
using System.IO;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.Reports.Tests
{
    [Collection("database")]
    public class ReportExcelTests
    {
        static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + extension);

        /// <summary>A report (not saved) made from the seeded template МЭО-1, with R2 C3 = 42 and R2 C4 = 12345.5.</summary>
        static RALDEVIK.Document NewReport(DocumentManager manager, out PRIVONEX.PRIVONEX templateInfo)
        {
            var template = SummaryTests.Template(manager);
            templateInfo = template.PRIVONEXCollection[0, true];
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = template;
            info.Code = templateInfo.ObjectTypeName;
            info.Year = 2024;
            info.Month = RALDEVIK.enumMonths.March;
            Assert.True(info.Save());

            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                .CreateReportJSONs(template, templateInfo, out JsonableElement structure, out JsonableElement data);
            var row = (JsonableElement)JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
            row.PropertiesDictionary["C3"].Value = 42;
            row.PropertiesDictionary["C4"].Value = 12345.5m;
            var dataRow = report.RALDEVIK_DATACollection.NewRow();
            dataRow.ReportJSONData = data.GetJSON();
            dataRow.JSONStruct = structure.GetJSON();
            Assert.True(dataRow.Save(), report.LastError?.Message);
            return report;
        }

        [Fact]
        public void ExportedWorkbookHoldsTheReportValuesInTheirCells()
        {
            var manager = SiteFile.LogIn();
            // The export starts from the template's Excel file, which the seed keeps with the form.
            var report = NewReport(manager, out var templateInfo);
            string path = TempFile(".xlsx");

            Assert.True(new ExcelDirectExport().UnloadReport(report, path));

            using (var stream = File.OpenRead(path))
            {
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                // Row R2 has ExcelIndex 3 and column C3 / C4 ExcelIndex 3 / 4 (1-based).
                Assert.Equal(42d, sheet.GetRow(2).GetCell(2).NumericCellValue);
                Assert.Equal(12345.5d, sheet.GetRow(2).GetCell(3).NumericCellValue);
            }
            File.Delete(path);
            manager.DocumentClose(report, true);
            manager.Logout();
        }

        [Fact]
        public void ChangedValueOfAWorkbookIsImportedIntoTheReport()
        {
            var manager = SiteFile.LogIn();
            var report = NewReport(manager, out var templateInfo);
            string path = TempFile(".xlsx");
            using (var book = new XSSFWorkbook())
            {
                var sheet = book.CreateSheet("P1");
                // R2 is Excel row 3, C3 is column 3.
                sheet.CreateRow(2).CreateCell(2).SetCellValue(77);
                sheet.GetRow(2).CreateCell(3).SetCellValue(500.25);
                using (var file = File.Create(path))
                    book.Write(file);
            }

            var imp = new ExcelDirectImport { IsReturnRepotJSON = true };
            imp.LoadReport(report, path, false);

            var row = (JsonableElement)JSONHelper.FindElement(imp.BaseReportJSONData, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
            Assert.Equal(77, Convert.ToInt32(row.GetPropertyValue("C3")));
            Assert.Equal(500.25m, Convert.ToDecimal(row.GetPropertyValue("C4")));
            var saved = (JsonableElement)JSONHelper.FindElement(JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0, true].ReportJSONData, "Code"),
                "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
            Assert.Equal(77, Convert.ToInt32(saved.GetPropertyValue("C3")));
            File.Delete(path);
            manager.DocumentClose(report, true);
            manager.Logout();
        }

        [Fact]
        public void XmlExportWritesTheDocumentNameAndReportInfoFields()
        {
            var manager = SiteFile.LogIn();
            var report = NewReport(manager, out var templateInfo);
            string path = TempFile(".xml");

            report.LoadAll();
            Assert.True(report.SaveXML(path), report.LastError?.Message);

            string xml = File.ReadAllText(path);
            Assert.Contains(report.Name, xml);
            Assert.Contains("RALDEVIK_INFO", xml);
            Assert.Contains(templateInfo.ObjectTypeName, xml);
            Assert.Contains("2024", xml);
            File.Delete(path);
            manager.DocumentClose(report, true);
            manager.Logout();
        }
    }
}
