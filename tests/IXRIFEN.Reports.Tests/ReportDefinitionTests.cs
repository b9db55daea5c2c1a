/*
 * Tests for report form definitions: building a saved form with one piece P1 and one table TB1
 * through helpers that other test classes share (NewForm, AddRow, NewCode), reading it back,
 * reading NPOI-written workbooks into a table through TelleMex's wizard and extra-cell loader,
 * cumulative-total (NIT) copies of tables, the header tree action and the preview grid. The
 * TelleMex forms are driven through reflection: their private excelApp field gets an Excel interop
 * instance, their private boxes get typed values, and their private handler is invoked, so a
 * renamed field breaks these tests. Each test logs in through SiteFile and logs out at its end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using NPOI.XSSF.UserModel;
using Xunit;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>
    /// xUnit runs classes that share a collection name one after another, so these tests and
    /// ReportCheckTests never use the database at the same time.
    /// </summary>
    [Collection("database")]
    public class ReportDefinitionTests
    {
        /// <summary>A saved report form with piece P1 and table TB1 of integer columns C1, C2 and rows R1, R2.</summary>
        internal static PRIVONEX.Document NewForm(DocumentManager manager, string code)
        {
            // The document stays unsaved until DocumentSave below; each child row's Save is
            // asserted with the document's last error so a failing row names its cause.
            var form = (PRIVONEX.Document)manager.DocumentNew(Guid.NewGuid(), "PRIVONEX", "Form " + code);
            var info = form.PRIVONEXCollection.NewRow();
            info.Name = "Form " + code;
            // ObjectTypeName holds the code: the reload test compares it, and the NIT
            // recalculation test copies it into the report's Code.
            info.ObjectTypeName = code;
            info.IsActive = PRIVONEX.enumBoolean.Yes;
            Assert.True(info.Save(), form.LastError?.Message);
            var piece = form.RALDEVIK_PIECECollection.NewRow();
            piece.Sequence = 1; piece.Name = "Piece"; piece.Code = "P1"; piece.IsActive = PRIVONEX.enumBoolean.Yes;
            Assert.True(piece.Save(), form.LastError?.Message);
            var table = piece.LORRANIA_REPORT_TABLECollection.NewRow();
            table.Sequence = 1; table.Name = "Table"; table.DBCode = "TB1"; table.IsActive = PRIVONEX.enumBoolean.Yes;
            Assert.True(table.Save(), form.LastError?.Message);
            // With firstRow 1, row R1 goes on Excel row 2 and R2 on row 3, below the single header
            // row of the workbooks these tests write.
            AddColumnsAndRows(form, table, 1);
            Assert.True(manager.DocumentSave(form), form.LastError?.Message);
            return form;
        }

        /// <summary>Integer columns C1, C2 and rows R1, R2 (the first on Excel row firstRow + 1) added to a table.</summary>
        static void AddColumnsAndRows(PRIVONEX.Document form, PRIVONEX.LORRANIA_REPORT_TABLE table, int firstRow)
        {
            // Each pass adds one column and one row, so column Ci and row Ri share the sequence i
            // and the table always gets two of each.
            for (int i = 1; i <= 2; i++)
            {
                var header = table.LORRANIA_REPORT_TABLE_HEADERCollection.NewRow();
                header.Sequence = i; header.Name = "Column " + i; header.DBCode = "C" + i; header.IsActive = PRIVONEX.enumBoolean.Yes;
                header.ExcelIndex = i; header.DataType = PRIVONEX.enumIXRIFEN_RDATATYPE.Integer; header.HeaderType = PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Normal;
                Assert.True(header.Save(), form.LastError?.Message);
                // Excel row is i + firstRow: with firstRow 5, as the NIT copy uses, R1 lands on
                // row 6 and R2 on row 7.
                AddRow(form, table, i, i + firstRow);
            }
        }

        /// <summary>An active single row R{sequence}, on Excel row excelIndex, added to a table.</summary>
        internal static void AddRow(PRIVONEX.Document form, PRIVONEX.LORRANIA_REPORT_TABLE table, int sequence, int excelIndex)
        {
            // Every row starts as Single; tests that need a repeating row change RowType on the
            // rows afterwards.
            var row = table.LORRANIA_REPORT_TABLE_ROWCollection.NewRow();
            row.Sequence = sequence; row.Name = "Row " + sequence; row.DBCode = "R" + sequence; row.IsActive = PRIVONEX.enumBoolean.Yes;
            row.ExcelIndex = excelIndex; row.RowType = PRIVONEX.enumIXRIFEN_ROWTYPE.Single;
            Assert.True(row.Save(), form.LastError?.Message);
        }

        /// <summary>
        /// "F" and the first eight hex digits of a new Guid, nine characters, so each test's form
        /// has its own code in the shared database.
        /// </summary>
        internal static string NewCode() => "F" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void FormWithATableOfRowsAndColumnsIsSavedAndReadBack()
        {
            // The form is made in one session and read in a fresh one, so the asserts see what the
            // database holds, not the document kept by the first session.
            string code = NewCode();
            var manager = SiteFile.LogIn();
            Guid id = NewForm(manager, code).DocumentID;
            manager.Logout();

            manager = SiteFile.LogIn();
            var form = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", id);
            Assert.Equal(code, form.PRIVONEXCollection[0, true].ObjectTypeName);
            var table = form.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            Assert.Equal("TB1", table.DBCode);
            // Sorted before comparing, as the order of UnfilteredRows is not part of what is
            // checked.
            Assert.Equal(new[] { "C1", "C2" }, table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_HEADER>().Select(h => h.DBCode).OrderBy(c => c));
            Assert.Equal(new[] { "R1", "R2" }, table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().Select(r => r.DBCode).OrderBy(c => c));
            manager.Logout();
        }

        /// <summary>
        /// Reads the workbook at <paramref name="path"/> into the table through TelleMex's wizard, as its OK does: one
        /// header row over columns A..<paramref name="lastColumn"/>, rows 2..3 named in column A. Deletes the file.
        /// </summary>
        static void ReadWithTheWizard(PRIVONEX.LORRANIA_REPORT_TABLE table, string path, string lastColumn)
        {
            // The wizard reads through Excel interop; this instance holds the opened workbook and
            // is handed to the wizard's private excelApp field below.
            var excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            excel.Workbooks.Open(path);

            // Setting row tells the wizard which table to fill; the using block disposes the form
            // once the read is done.
            using (var wizard = new TelleMex.TableReaderWizard { row = table })
            {
                typeof(TelleMex.TableReaderWizard).GetField("excelApp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(wizard, excel);
                // The values match the workbooks the tests write: one header row, columns from A
                // up to lastColumn, data in rows 2 and 3 with row names in column A.
                Type(wizard, "textBoxHCount", 1); Type(wizard, "textBoxLastY", lastColumn);
                Type(wizard, "textBoxCollumnStart", 1); Type(wizard, "numericUpDownFirstColumn", 1);
                Type(wizard, "textBoxRowStart", 2); Type(wizard, "textBoxFirtsRow", 2); Type(wizard, "textBoxLastRow", 3);
                Type(wizard, "textBoxExtraRow", 1); Type(wizard, "textBoxFirstHWithData", 2);
                // doReadTable is the private step behind the wizard's OK; its boolean result must
                // be true for the read to count.
                Assert.True((bool)typeof(TelleMex.TableReaderWizard).GetMethod("doReadTable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(wizard, null));
            }
            // Excel keeps an opened workbook locked, so the file is deleted only after Excel has
            // quit.
            excel.Quit();
            File.Delete(path);
        }

        /// <summary>Types a value into a parameter box of the TelleMex wizard, as its user does.</summary>
        static void Type(object wizard, string box, object value)
        {
            // The box is read from the wizard's private field of that name; a missing name makes
            // GetField return null and the call fail.
            var control = typeof(TelleMex.TableReaderWizard).GetField(box, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(wizard);
            // A NumericUpDown takes a decimal Value (1 becomes 1m); any other control takes the
            // value's text, e.g. "C" or "2".
            if (control is NumericUpDown number) number.Value = Convert.ToDecimal(value); else ((Control)control).Text = value.ToString();
        }

        [Fact]
        public void TelleMexReadsAWorkbookIntoTheTableStructure()
        {
            // A random temp name keeps runs apart; ReadWithTheWizard deletes the file after
            // reading.
            string path = Path.Combine(Path.GetTempPath(), "form-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new XSSFWorkbook())
            {
                var sheet = book.CreateSheet("P1");
                // A header row and two data rows, each three cells wide; column A holds the row
                // names the wizard reads.
                string[][] cells = { new[] { "Строка", "Графа 1", "Графа 2" }, new[] { "Строка 1", "1", "2" }, new[] { "Строка 2", "3", "4" } };
                for (int r = 0; r < cells.Length; r++)
                {
                    var row = sheet.CreateRow(r);
                    for (int c = 0; c < 3; c++)
                        row.CreateCell(c).SetCellValue(cells[r][c]);
                }
                // The NPOI workbook is written to disk because Excel opens it from the path.
                using (var file = File.Create(path))
                    book.Write(file);
            }
            var manager = SiteFile.LogIn();
            var form = NewForm(manager, NewCode());
            var table = form.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            // "C" makes the read cover columns A to C, the three written above.
            ReadWithTheWizard(table, path, "C");

            // NewForm's columns are named "Column 1" and "Column 2", so only names starting with
            // «Графа» are the ones read from the workbook.
            Assert.Equal(new[] { "Графа 1", "Графа 2" }, table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_HEADER>().Select(h => h.Name).Where(n => n.StartsWith("Графа")).OrderBy(n => n));
            Assert.Equal(new[] { "Строка 1", "Строка 2" }, table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().Select(r => r.Name).OrderBy(n => n));
            manager.DocumentClose(form, true);
            manager.Logout();
        }

        [Fact]
        public void TelleMexReadsAColumnOfDatesAsDate()
        {
            string path = Path.Combine(Path.GetTempPath(), "form-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new XSSFWorkbook())
            {
                var sheet = book.CreateSheet("P1");
                var dateStyle = book.CreateCellStyle();
                // The "dd.mm.yyyy" format makes these cells dates in Excel, which the read is
                // expected to turn into a Date column.
                dateStyle.DataFormat = book.CreateDataFormat().GetFormat("dd.mm.yyyy");
                var header = sheet.CreateRow(0);
                header.CreateCell(0).SetCellValue("Строка");
                header.CreateCell(1).SetCellValue("Дата");
                for (int r = 1; r <= 2; r++)
                {
                    var row = sheet.CreateRow(r);
                    row.CreateCell(0).SetCellValue("Строка " + r);
                    var cell = row.CreateCell(1);
                    // r = 1 and 2 give the dates 1 and 2 January 2026.
                    cell.SetCellValue(new DateTime(2026, 1, r));
                    cell.CellStyle = dateStyle;
                }
                using (var file = File.Create(path))
                    book.Write(file);
            }
            var manager = SiteFile.LogIn();
            var form = NewForm(manager, NewCode());
            var table = form.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            // "B" because this workbook has only the row-name column and the date column.
            ReadWithTheWizard(table, path, "B");

            // Single fails if the read made no column named «Дата» or more than one.
            var dates = table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_HEADER>().Single(h => h.Name == "Дата");
            Assert.Equal(PRIVONEX.enumIXRIFEN_RDATATYPE.Date, dates.DataType);
            manager.DocumentClose(form, true);
            manager.Logout();
        }

        /// <summary>
        /// A column of dates ("dd.mm.yyyy") and one of times ("hh:mm") read through the wizard, then the mask check
        /// of «Подготовить предустановленные значения» (FormExtraCellLoader, filled cells left unlocked) over the same
        /// workbook: their cells have the format and type of their columns, so none of them is written as an extra cell.
        /// </summary>
        [Fact]
        public void MaskCheckLeavesDateAndTimeCellsOfTheirColumnsAlone()
        {
            // again is a second copy of the workbook for the loader, needed because
            // ReadWithTheWizard deletes path.
            string path = Path.Combine(Path.GetTempPath(), "form-" + Guid.NewGuid().ToString("N") + ".xlsx"), again = path + ".xlsx";
            using (var book = new XSSFWorkbook())
            {
                var sheet = book.CreateSheet("P1");
                var dateStyle = book.CreateCellStyle();
                dateStyle.DataFormat = book.CreateDataFormat().GetFormat("dd.mm.yyyy");
                var timeStyle = book.CreateCellStyle();
                timeStyle.DataFormat = book.CreateDataFormat().GetFormat("hh:mm");
                var header = sheet.CreateRow(0);
                header.CreateCell(0).SetCellValue("Строка");
                header.CreateCell(1).SetCellValue("Дата");
                header.CreateCell(2).SetCellValue("Время");
                for (int r = 1; r <= 2; r++)
                {
                    var row = sheet.CreateRow(r);
                    row.CreateCell(0).SetCellValue("Строка " + r);
                    var cell = row.CreateCell(1);
                    cell.SetCellValue(new DateTime(2026, 1, r));
                    cell.CellStyle = dateStyle;
                    cell = row.CreateCell(2);
                    // The "hh:mm" format shows only the time of day: r = 1 gives 09:30 and r = 2
                    // gives 10:30.
                    cell.SetCellValue(new DateTime(1899, 12, 31, 8 + r, 30, 0));
                    cell.CellStyle = timeStyle;
                }
                using (var file = File.Create(path))
                    book.Write(file);
            }
            // Copied before the wizard runs, since the wizard's helper deletes the original.
            File.Copy(path, again);
            var manager = SiteFile.LogIn();
            var form = NewForm(manager, NewCode());
            var table = form.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            ReadWithTheWizard(table, path, "C");

            var excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            excel.Workbooks.Open(again);
            // Table names the form table whose extra cells the loader writes.
            using (var loader = new TelleMex.FormExtraCellLoader { Table = table })
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // The loader gets Excel through its private field like the wizard; the three boxes
                // then leave filled cells unlocked, colour disabled cells and turn the mask check
                // on, and buttonDo_Click runs it with the loader as sender.
                typeof(TelleMex.FormExtraCellLoader).GetField("excelApp", flags).SetValue(loader, excel);
                ((CheckBox)typeof(TelleMex.FormExtraCellLoader).GetField("checkBoxLockFilled", flags).GetValue(loader)).Checked = false;
                ((CheckBox)typeof(TelleMex.FormExtraCellLoader).GetField("checkBoxColoredDisable", flags).GetValue(loader)).Checked = true;
                ((CheckBox)typeof(TelleMex.FormExtraCellLoader).GetField("checkBoxCheckMask", flags).GetValue(loader)).Checked = true;
                typeof(TelleMex.FormExtraCellLoader).GetMethod("buttonDo_Click", flags).Invoke(loader, new object[] { loader, EventArgs.Empty });
            }
            // The copy is deleted only after Excel has quit and let go of the file.
            excel.Quit();
            File.Delete(again);

            // Ordering by ExcelIndex puts the date column (B) before the time column (C), the
            // order of the expected types.
            var headers = table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_HEADER>().Where(h => h.Name == "Дата" || h.Name == "Время").ToList();
            Assert.Equal(new[] { PRIVONEX.enumIXRIFEN_RDATATYPE.Date, PRIVONEX.enumIXRIFEN_RDATATYPE.Time }, headers.OrderBy(h => h.ExcelIndex).Select(h => h.DataType).ToArray());
            // No extra cell may point at either column: a cell's header reference RowID is matched
            // against each header's ID.
            Assert.Empty(table.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows.Cast<PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS>()
                .Where(c => headers.Any(h => h.ID == c.FIELD_HeaderRef.RowID)).Select(c => c.DataType));
            manager.DocumentClose(form, true);
            manager.Logout();
        }

        /// <summary>
        /// A table made the cumulative-total copy of another (its NITTableFor set, then the field action that the form's
        /// UI events run on that change, in the table's row panel): the copy's name marks the leading table number only,
        /// not the same digits later in the name.
        /// </summary>
        [Fact]
        public void NITCopyOfATableMarksOnlyItsLeadingNumber()
        {
            var manager = SiteFile.LogIn();
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            var form = NewForm(manager, NewCode());
            var piece = form.RALDEVIK_PIECECollection[0, true];
            var source = piece.LORRANIA_REPORT_TABLECollection[0, true];
            // The name holds 12 twice, as the leading number in brackets and inside 2012, so
            // marking every match would show up in the year.
            source.Name = "(12) Выручка за 2012 год";
            Assert.True(source.Save(), form.LastError?.Message);
            var copy = piece.LORRANIA_REPORT_TABLECollection.NewRow();
            copy.Sequence = 2; copy.Name = "Copy"; copy.DBCode = "TB2"; copy.IsActive = PRIVONEX.enumBoolean.Yes;
            // The copy is left unsaved; the row panel below edits it.
            copy.NITTableFor = source;

            // The row panel is loaded by assembly and type name, as the UI loads it, and used only
            // through IRowControl.
            var panel = (BELLERIA.GUI.Win.IRowControl)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Objects.PRIVONEX", "BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLERowControl");
            // The panel gets the unsaved copy and the collection it belongs to.
            panel.Init(null, copy, piece.LORRANIA_REPORT_TABLECollection, null, false);
            var action = (BELLERIA.GUI.Win.IGUIFieldAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_NITChanged");
            var edited = (PRIVONEX.LORRANIA_REPORT_TABLE)panel.Row; // the panel edits its own copy of the row
            // The action is bound to the NITTableFor field of the panel's row, the change that
            // fires it in the UI.
            action.Init(null, manager, edited.FIELD_NITTableFor, panel, false);
            action.RunAction();

            // Only the bracketed leading number gets NIT, "(12)" to "(12NIT)", and 2012 stays; the
            // code is the source table's TB1 with NIT appended.
            Assert.Equal("(12NIT) Выручка за 2012 год", edited.Name);
            Assert.Equal("TB1NIT", edited.DBCode);
            manager.DocumentClose(form, true);
            manager.Logout();
        }

        /// <summary>
        /// A January report of a form whose second table is the cumulative-total copy of the first, recalculated
        /// as its approval does when it was not opened in the report grid: the copy takes the first table's value.
        /// </summary>
        [Fact]
        public void NITRecalculationOfAReportNotOpenedInTheGridFillsTheCopyTable()
        {
            var manager = SiteFile.LogIn();
            var form = NewForm(manager, NewCode());
            var piece = form.RALDEVIK_PIECECollection[0, true];
            var copy = piece.LORRANIA_REPORT_TABLECollection.NewRow();
            copy.Sequence = 2; copy.Name = "Copy"; copy.DBCode = "TB2"; copy.IsActive = PRIVONEX.enumBoolean.Yes;
            // IsAutoNIT and NITTableFor make TB2 the cumulative-total copy of TB1.
            copy.IsAutoNIT = PRIVONEX.enumBoolean.Yes; copy.NITTableFor = piece.LORRANIA_REPORT_TABLECollection[0, true];
            Assert.True(copy.Save(), form.LastError?.Message);
            // firstRow 5 puts the copy's rows on Excel rows 6 and 7, apart from TB1's rows 2 and
            // 3.
            AddColumnsAndRows(form, copy, 5);
            Assert.True(manager.DocumentSave(form), form.LastError?.Message);
            var formInfo = form.PRIVONEXCollection[0, true];
            // The report is built by hand instead of through CreateReport, so it has no data row
            // until one is added below.
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", form.Name);
            var info = report.RALDEVIK_INFOCollection.NewRow();
            // The info row links the form and takes its code and the same January 2024 period that
            // the JSON builder is given.
            info.PrivoNexRef = form;
            info.Code = formInfo.ObjectTypeName;
            info.Year = 2024;
            info.Month = RALDEVIK.enumMonths.January;
            Assert.True(info.Save());
            // The builder gives the form's empty structure and data; only TB1's R1 C1 is then set,
            // to 5.
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 1 }, false)
                .CreateReportJSONs(form, formInfo, out JsonableElement structure, out JsonableElement data);
            ((JsonableElement)JSONHelper.FindElement(StaticHelpers.GetTableJSON(data, "P1", "TB1"), "LORRANIA_REPORT_TABLE_ROW", "Code", "R1")).PropertiesDictionary["C1"].Value = 5;
            // The JSON strings go into the report's only data row, so the recalculation works on
            // this report alone and not on an opened grid.
            var dataRow = report.RALDEVIK_DATACollection.NewRow();
            dataRow.ReportJSONData = data.GetJSON();
            dataRow.JSONStruct = structure.GetJSON();
            Assert.True(dataRow.Save(), report.LastError?.Message);

            // RecalculateNIT reports success and hands back the recalculated data; the copy table
            // TB2 must then hold 5 in R1 C1.
            Assert.True(IXRIFEN.GUI.Helper.Actions.NIT.GUINITUpdate.RecalculateNIT(report, out JsonableElement recalculated));
            var copied = (JsonableElement)JSONHelper.FindElement(StaticHelpers.GetTableJSON(recalculated, "P1", "TB2"), "LORRANIA_REPORT_TABLE_ROW", "Code", "R1");
            Assert.Equal(5, Convert.ToInt32(copied.GetPropertyValue("C1")));
            manager.DocumentClose(report, true);
            manager.DocumentClose(form, true);
            manager.Logout();
        }

        /// <summary>
        /// The header tree the table's action «HTreeBuilder» builds from columns named by levels ("A{\}x"), entered
        /// out of their order: it follows the columns' Sequence, so the columns under one caption share its node.
        /// </summary>
        [Fact]
        public void HeaderTreeFollowsTheColumnsSequence()
        {
            // NewForm's columns are removed first so only the three level-named columns feed the
            // tree; ToList takes a snapshot before rows are deleted.
            var manager = SiteFile.LogIn();
            var form = NewForm(manager, NewCode());
            var table = form.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            foreach (var header in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_HEADER>().ToList())
                header.Delete();
            // Entered in the order 1, 3, 2: "A{\}x" and "A{\}y" share caption A but are not
            // entered next to each other.
            foreach (var (sequence, name) in new[] { (1, "A{\\}x"), (3, "B{\\}z"), (2, "A{\\}y") })
            {
                var header = table.LORRANIA_REPORT_TABLE_HEADERCollection.NewRow();
                header.Sequence = sequence; header.Name = name; header.DBCode = "C" + sequence; header.IsActive = PRIVONEX.enumBoolean.Yes;
                header.ExcelIndex = sequence; header.DataType = PRIVONEX.enumIXRIFEN_RDATATYPE.Integer; header.HeaderType = PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Normal;
                Assert.True(header.Save(), form.LastError?.Message);
            }

            // The row action is loaded by assembly and type name and run on the table as its row.
            var action = (BELLERIA.GUI.Win.IGUIRowAction)SystemUtils.GetAssembly("IXRIFEN.GUI.StatReportTree", "IXRIFEN.GUI.StatReportTree.HTreeBuilder");
            action.Init(null, manager, table, null, false);
            action.RunAction();

            // Top-level nodes by Sequence must be A then B, and A alone must hold x and y, so y
            // did not start a second A.
            var top = table.RALDEVIK_TREEHEADERCollection.UnfilteredRows.Cast<PRIVONEX.RALDEVIK_TREEHEADER>().OrderBy(h => h.Sequence).ToList();
            Assert.Equal(new[] { "A", "B" }, top.Select(h => h.Caption));
            Assert.Equal(new[] { "x", "y" }, top[0].RALDEVIK_TREEHEADERCollection.UnfilteredRows.Cast<PRIVONEX.RALDEVIK_TREEHEADER>().OrderBy(h => h.Sequence).Select(h => h.Caption));
            manager.DocumentClose(form, true);
            manager.Logout();
        }

        /// <summary>
        /// The preview of the seeded form МЭО-1 (ReportControl over its structure and data, as the form's preview
        /// shows it): every row of its table gets its cells, so a cell of the second row is highlighted when chosen.
        /// </summary>
        [Fact]
        public void PreviewHighlightsACellOfTheSecondRow()
        {
            var manager = SiteFile.LogIn();
            // SummaryTests supplies the seeded template; its piece P1 and table T1 are the codes
            // SelectCell uses below.
            var template = SummaryTests.Template(manager);
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                .CreateReportJSONs(template, template.PRIVONEXCollection[0, true], out JsonableElement structure, out JsonableElement data);
            using (var preview = new IXRIFEN.GUI.Helper.ReportControl { Manager = manager, SelectMode = true })
            {
                preview.Init(structure, data, null);
                // The codes name piece P1, table T1, row R2 and column C3; the first argument is
                // empty.
                preview.SelectCell("", "P1", "T1", "R2", "C3");

                // The grid sits inside nested controls, so the recursive Controls helper is
                // searched, and exactly one DataGridView must turn up.
                var grid = Controls(preview).OfType<DataGridView>().Single();
                // Each grid row carries its JSON row element in Tag, and its Code picks out R2.
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((JsonableElement)r.Tag).PropertiesDictionary["Code"].Value.ToString() == "R2");
                // The third cell of row R2 must be painted LightGreen after the selection.
                Assert.Equal(System.Drawing.Color.LightGreen, row.Cells[2].Style.BackColor);
            }
            manager.Logout();
        }

        /// <summary>
        /// Depth-first: each child control comes before its own descendants, and nested panels at
        /// any depth are walked.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
    }
}
