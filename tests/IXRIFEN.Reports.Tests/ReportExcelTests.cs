/*
 * Tests that export a report to an Excel workbook, import a workbook back into a report, write a
 * report to XML, and run the GUI export action, all against the test database that SiteFile.LogIn
 * connects to. Each test builds a report whose data and structure JSON come from JSONReportBuilder
 * for March 2024, sets chosen cells in that tree, and stores both trees in the report's data row.
 * NewReport uses the seeded template, while FormOf and ReportOf build a fresh form from an
 * in-memory workbook and a report of it. The test then checks cells, sizes or text, and ends by
 * closing its documents and logging out. Tests in the "database" collection run one at a time in
 * xUnit.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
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
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each call names a new file in the
        /// temp folder, such as report-&lt;32 hex&gt;.xlsx; the caller deletes it.
        /// </summary>
        static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + extension);

        /// <summary>A report (not saved) made from the seeded template МЭО-1, with R2 C3 = 42 and R2 C4 = 12345.5.</summary>
        static RALDEVIK.Document NewReport(DocumentManager manager, out PRIVONEX.PRIVONEX templateInfo)
        {
            var template = SummaryTests.Template(manager);
            // The template's info row supplies the object type name that the report's info row
            // stores as its Code.
            templateInfo = template.PRIVONEXCollection[0, true];
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = template;
            info.Code = templateInfo.ObjectTypeName;
            info.Year = 2024;
            info.Month = RALDEVIK.enumMonths.March;
            // The info row ties the report to its form and to the period March 2024; the data row
            // is added only after this save succeeds.
            Assert.True(info.Save());

            // The builder returns two trees for the template: structure, which describes pages,
            // tables, rows and columns, and data, which holds the cell values.
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                .CreateReportJSONs(template, templateInfo, out JsonableElement structure, out JsonableElement data);
            // Finds the row element whose Code is R2 in the data tree; the values set below change
            // that element before the tree is serialized.
            var row = (JsonableElement)JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
            row.PropertiesDictionary["C3"].Value = 42;
            row.PropertiesDictionary["C4"].Value = 12345.5m;
            var dataRow = report.RALDEVIK_DATACollection.NewRow();
            // Both trees are serialized into the same data row, which the export and import read
            // back.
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

            // ExportedSheet writes the report to a temp workbook and returns its first sheet with
            // 0-based row and cell indexes, so ExcelIndex 3 becomes index 2.
            var sheet = ExportedSheet(report);
            // Row R2 has ExcelIndex 3 and column C3 / C4 ExcelIndex 3 / 4 (1-based).
            Assert.Equal(42d, sheet.GetRow(2).GetCell(2).NumericCellValue);
            Assert.Equal(12345.5d, sheet.GetRow(2).GetCell(3).NumericCellValue);
            manager.DocumentClose(report, true);
            manager.Logout();
        }

        /// <summary>
        /// A form's workbook stored without compression is larger than the filled workbook that the
        /// export writes over it at the path: none of its bytes are left behind the workbook.
        /// </summary>
        [Fact]
        public void ExportOverALargerTemplateLeavesNoneOfItsBytes()
        {
            byte[] template;
            // Builds a template that NPOI would compress well: rows 5 to 44 each hold a
            // 25000-character string in column A, about a million characters in total.
            using (var book = new XSSFWorkbook())
            {
                var sheet = book.CreateSheet("P1");
                for (int r = 5; r < 45; r++)
                    sheet.CreateRow(r).CreateCell(0).SetCellValue(new string('x', 25000));
                using (var packed = new MemoryStream())
                {
                    // The second argument keeps the stream open after the write, so it can be
                    // rewound and read as a zip below.
                    book.Write(packed, true);
                    packed.Position = 0;
                    using (var stored = new MemoryStream())
                    {
                        using (var input = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(packed))
                        using (var output = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(stored))
                        {
                            // Level 0 stores each entry without compression, so the template ends
                            // up far larger than the compressed workbook the export writes.
                            output.SetLevel(0);
                            for (var entry = input.GetNextEntry(); entry != null; entry = input.GetNextEntry())
                            {
                                // Each entry is re-added under its name only, so it takes the
                                // output stream's settings, including level 0.
                                output.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(entry.Name));
                                // ZipInputStream reads only up to the end of the current entry, so
                                // this copies exactly that entry's unpacked bytes.
                                input.CopyTo(output);
                            }
                        }
                        // The using block has already closed the zip output, which writes the
                        // central directory; ToArray still works on a closed MemoryStream.
                        template = stored.ToArray();
                    }
                }
            }

            var manager = SiteFile.LogIn();
            // The no-op shape leaves the new form's tables as NewForm made them.
            var form = FormOf(manager, template, piece => { });
            // The form is read again, so its workbook comes from the database, as a stored form's does.
            manager.DocumentClose(form, true);
            form = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", form.DocumentID, true);
            var formInfo = form.PRIVONEXCollection[0, true];

            var report = ReportOf(manager, form, formInfo, ("R1", 7));
            string path = TempFile(".xlsx");

            // The export writes to the same path the test later reads; the size check below shows
            // that the smaller file replaced the template and was not laid over it.
            Assert.True(new ExcelDirectExport().UnloadReport(report, path));

            byte[] written = File.ReadAllBytes(path);
            // On failure the message shows both byte counts.
            Assert.True(written.Length < template.Length, "the file keeps " + written.Length + " of the template's " + template.Length + " bytes");
            // A workbook is a zip file: it ends with the end record of its central directory (PK 5 6
            // and 18 more bytes, as it has no comment).
            Assert.Equal(new byte[] { 0x50, 0x4b, 0x05, 0x06 }, written.Skip(written.Length - 22).Take(4).ToArray());
            using (var stream = new MemoryStream(written))
            {
                // Reading the workbook back proves it is a valid zip and not a truncated one.
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                // R1 has ExcelIndex 2 and C1 ExcelIndex 1 (1-based).
                Assert.Equal(7d, sheet.GetRow(1).GetCell(0).NumericCellValue);
                // Row index 44 is the last one the template filled, so its 25000-character string
                // shows that the template's content survives in the export.
                Assert.Equal(25000, sheet.GetRow(44).GetCell(0).StringCellValue.Length);
            }
            File.Delete(path);
            manager.DocumentClose(report, true);
            manager.DocumentClose(form, true);
            manager.Logout();
        }

        /// <summary>
        /// A form whose table grows from its repeating first row R1 and has a second row R2: the export writes
        /// each data row once, R1's on R1's line and R2's on the line below it.
        /// </summary>
        [Fact]
        public void AGrowingTableWithTwoStructureRowsIsExportedRowByRow()
        {
            byte[] template;
            using (var book = new XSSFWorkbook())
            {
                var sheet = book.CreateSheet("P1");
                // Rows 0 to 2 each get a numeric 0 in column A, giving a small sheet for R1 and R2
                // to be written over.
                for (int r = 0; r < 3; r++)
                    sheet.CreateRow(r).CreateCell(0).SetCellValue(0);
                using (var stream = new MemoryStream())
                {
                    book.Write(stream, true);
                    template = stream.ToArray();
                }
            }
            var manager = SiteFile.LogIn();
            // Marks R1 as a Repeated row, which makes the table grow from it; Single throws unless
            // exactly one row has DBCode R1.
            var form = FormOf(manager, template, piece => piece.LORRANIA_REPORT_TABLECollection[0, true].LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows
                .Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().Single(r => r.DBCode == "R1").RowType = PRIVONEX.enumIXRIFEN_ROWTYPE.Repeated);
            var formInfo = form.PRIVONEXCollection[0, true];

            // C1 is set to 7 on R1 and to 8 on R2.
            var report = ReportOf(manager, form, formInfo, ("R1", 7), ("R2", 8));

            var exported = ExportedSheet(report);
            // R1 has ExcelIndex 2 and C1 ExcelIndex 1 (1-based).
            Assert.Equal(7d, exported.GetRow(1).GetCell(0).NumericCellValue);
            // R2's value lands on index 2, the line right below R1's, so the repeated R1 did not
            // push it down or write it twice.
            Assert.Equal(8d, exported.GetRow(2).GetCell(0).NumericCellValue);
            manager.DocumentClose(report, true);
            manager.DocumentClose(form, true);
            manager.Logout();
        }

        /// <summary>A new form, saved, whose workbook is the template and whose piece reads its first sheet; shape changes
        /// the piece's tables before the save.</summary>
        static PRIVONEX.Document FormOf(DocumentManager manager, byte[] template, Action<PRIVONEX.RALDEVIK_PIECE> shape)
        {
            // Each call uses a new code, so forms from earlier runs do not collide with this one.
            var form = ReportDefinitionTests.NewForm(manager, ReportDefinitionTests.NewCode());
            var piece = form.RALDEVIK_PIECECollection[0, true];
            // Sheet 1 is the first sheet of the workbook, the one the tests' templates hold.
            piece.ExcelSheet = 1;
            Assert.True(piece.Save(), form.LastError?.Message);
            // shape runs after the piece's own save, and its changes are stored by the
            // DocumentSave below.
            shape(piece);
            var formInfo = form.PRIVONEXCollection[0, true];
            // The template bytes become the form's Excel file, which the export starts from.
            formInfo.FIELD_ExcelFile.Value = template;
            Assert.True(formInfo.Save(), form.LastError?.Message);
            Assert.True(manager.DocumentSave(form), form.LastError?.Message);
            return form;
        }

        /// <summary>The first sheet of the workbook the report is exported to (the file is deleted).</summary>
        static ISheet ExportedSheet(RALDEVIK.Document report)
        {
            string path = TempFile(".xlsx");
            Assert.True(new ExcelDirectExport().UnloadReport(report, path));
            using (var stream = File.OpenRead(path))
            {
                // The workbook is read from the stream here, and the returned sheet comes from
                // that workbook.
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                File.Delete(path);
                return sheet;
            }
        }

        /// <summary>A new report of the form for March 2024 with its data as the builder makes it, C1 of the given rows set.</summary>
        static RALDEVIK.Document ReportOf(DocumentManager manager, PRIVONEX.Document form, PRIVONEX.PRIVONEX formInfo, params (string row, int value)[] c1)
        {
            // Same steps as NewReport, but for the given form and with C1 set instead of C3 and
            // C4.
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", form.Name);
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = form;
            info.Code = formInfo.ObjectTypeName;
            info.Year = 2024;
            info.Month = RALDEVIK.enumMonths.March;
            Assert.True(info.Save());
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                .CreateReportJSONs(form, formInfo, out JsonableElement structure, out JsonableElement data);
            // For each pair, for example ("R1", 7), the row whose Code is R1 gets C1 = 7 in the
            // data tree.
            foreach (var (row, value) in c1)
                ((JsonableElement)JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE_ROW", "Code", row)).PropertiesDictionary["C1"].Value = value;
            var dataRow = report.RALDEVIK_DATACollection.NewRow();
            dataRow.ReportJSONData = data.GetJSON();
            dataRow.JSONStruct = structure.GetJSON();
            Assert.True(dataRow.Save(), report.LastError?.Message);
            return report;
        }

        [Fact]
        public void ChangedValueOfAWorkbookIsImportedIntoTheReport()
        {
            var manager = SiteFile.LogIn();
            var report = NewReport(manager, out var templateInfo);
            string path = TempFile(".xlsx");
            // The imported workbook holds only R2's C3 and C4 cells, at 0-based row 2 and cells 2
            // and 3.
            using (var book = new XSSFWorkbook())
            {
                var sheet = book.CreateSheet("P1");
                // R2 is Excel row 3, C3 is column 3.
                sheet.CreateRow(2).CreateCell(2).SetCellValue(77);
                sheet.GetRow(2).CreateCell(3).SetCellValue(500.25);
                using (var file = File.Create(path))
                    book.Write(file);
            }

            // With IsReturnRepotJSON set, the test reads the imported tree from
            // BaseReportJSONData.
            var imp = new ExcelDirectImport { IsReturnRepotJSON = true };
            imp.LoadReport(report, path, false);

            var row = (JsonableElement)JSONHelper.FindElement(imp.BaseReportJSONData, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
            // Convert is used because the JSON value may be stored as any numeric type.
            Assert.Equal(77, Convert.ToInt32(row.GetPropertyValue("C3")));
            Assert.Equal(500.25m, Convert.ToDecimal(row.GetPropertyValue("C4")));
            // The report's own data row is parsed again to show that the import wrote 77 into the
            // report as well as into the returned tree.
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

            // The whole document is loaded before SaveXML, so the XML is written from every loaded
            // collection.
            report.LoadAll();
            Assert.True(report.SaveXML(path), report.LastError?.Message);

            string xml = File.ReadAllText(path);
            // Checks for the name, the info table's tag, the form's type name and the year 2024.
            Assert.Contains(report.Name, xml);
            Assert.Contains("RALDEVIK_INFO", xml);
            Assert.Contains(templateInfo.ObjectTypeName, xml);
            Assert.Contains("2024", xml);
            File.Delete(path);
            manager.DocumentClose(report, true);
            manager.Logout();
        }

        /// <summary>
        /// The report's export action (ExportReport), on a report of the form that has no data yet: the file is
        /// chosen in its save dialog, and the user is told why nothing was exported.
        /// </summary>
        [Fact]
        public void ExportActionOnAReportWithoutDataTellsTheUserWhy()
        {
            var manager = SiteFile.LogIn();
            var template = SummaryTests.Template(manager);
            // The report has an info row but no data row, which is the case the action reports as
            // an error.
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = template;
            Assert.True(info.Save());
            string path = TempFile(".xlsx"), shown = null;
            // These flags reach the private instance fields of the WinForms dialog and message box
            // used below.
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;

            // The action is loaded by assembly and type name and then called through
            // IGUIDocumentAction.
            var action = (IGUIDocumentAction)SystemUtils.GetAssembly("IXRIFEN.GUI.ExcelExport", "IXRIFEN.GUI.ExcelExport.ExportReport");
            action.Init(null, manager, report, null, false);
            // A WinForms Timer ticks on the UI thread, so it keeps firing every 200 ms inside the
            // modal loops that RunAction opens.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // Dialogs are found by type name among the visible forms.
                var dialog = open.FirstOrDefault(f => f.GetType().Name == "DialogForm");
                var box = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (dialog != null)
                {
                    // The dialog form's owner field holds the FileDialog; the test types the temp
                    // path into its file name box and clicks its save button.
                    var save = (FileDialog)dialog.GetType().GetField("owner", hidden).GetValue(dialog);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(save)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", hidden).GetValue(save)).PerformClick();
                }
                else if (box != null)
                {
                    // Keeps the text of the message box, then closes it with OK so that RunAction
                    // can return.
                    shown = (string)box.GetType().GetField("msgbox_text", hidden).GetValue(box);
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            // RunAction blocks while its dialogs are open, and the timer's ticks answer them.
            action.RunAction();
            timer.Dispose();

            // The user is shown the no-data resource message with the error prefix.
            Assert.Equal("Ошибка: " + IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_DATA_RALDEVIK_DATA, shown);
            File.Delete(path);
            manager.DocumentClose(report, true);
            manager.Logout();
        }
    }
}
