/*
 * Tests of how report forms are linked through their rules, run against the seeded database. Each
 * test logs in and builds new forms with new codes through the ReportDefinitionTests helpers. It
 * then drives a GUI action or the Excel loader directly and checks the stored result. A GUI
 * action's RunAction opens its form and returns only once that form is closed. So before each run
 * a WinForms timer is started on the same thread: it waits for the form to appear, invokes the
 * form's private button handler by reflection and closes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.Win;
using IXRIFEN.Report.Helper;
using IXRIFEN.Report.Helper.LinkedWasNow;
using NPOI.XSSF.UserModel;
using Xunit;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>The search for the report forms whose rules name a report form's code.</summary>
    [Collection("database")]
    public class LinkedReportTests
    {
        /// <summary>
        /// Form B's rules get a control whose left side names form A's code. The search run from A
        /// must then add exactly one link row, pointing to B.
        /// </summary>
        [Fact]
        public void AFormWhoseControlNamesTheCodeIsFoundAsLinked()
        {
            var manager = SiteFile.LogIn();
            string codeA = ReportDefinitionTests.NewCode(), codeB = ReportDefinitionTests.NewCode();
            var formA = ReportDefinitionTests.NewForm(manager, codeA);
            var formB = ReportDefinitionTests.NewForm(manager, codeB);
            // The control's left side names a cell in braces as code;P1;TB1;R1;C1, the same piece,
            // table and row codes that the change record in the next test uses.
            var rules = StaticHelpers.GetReportRules(manager, formB.DocumentID, true);
            var control = rules.RALDEVIK_CONTROLSCollection.NewRow();
            control.Sequence = 1; control.Name = codeA + " R1 <= 10";
            control.LeftRuleCode = "{" + codeA + ";P1;TB1;R1;C1}";
            control.ComparsionOp = BRARELOR.enumComparison_Operator.LessOrEqual;
            control.RuleCode = "10";
            control.IsActive = BRARELOR.enumBoolean.Yes;
            Assert.True(control.Save(), rules.LastError?.Message);
            Assert.True(manager.DocumentSave(rules), rules.LastError?.Message);

            // Form A open for editing; the action of its part PRIVONEX_REF, loaded as the form's tab does,
            // opens the search form: "Найти", closed.
            manager.DocumentClose(formA, true);
            // Form A is closed and fetched again by its ID. The action and the asserts below work
            // on this reloaded document, not on formA.
            var report = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", formA.DocumentID, false);
            // The action is created by its type name. Init gets the manager and A's PRIVONEX_REF
            // collection; the other arguments are null or false.
            var action = (IGUIRowCollectionAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_SearchLinked");
            action.Init(null, manager, report.PRIVONEX_REFCollection, null, null, false);
            // The timer ticks every 200 ms and stops on the first tick that finds the search form,
            // so Найти is pressed only once. Closing the form lets RunAction return.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<IXRIFEN.GUI.Helper.FormSearchLinked>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                form.GetType().GetMethod("buttonSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                form.Close();
            };
            timer.Start();
            action.RunAction();
            timer.Dispose();

            // Single fails if the search added no link or more than one. Both codes are new, so B
            // is the only form whose rules name codeA.
            var link = report.PRIVONEX_REFCollection.UnfilteredRows.Cast<PRIVONEX.PRIVONEX_REF>().Single();
            Assert.Equal(formB.DocumentID, link.FIELD_StatReportRef.DocumentID);
            // B names A in a control row, so the link is marked as depending by control. The rule
            // test below marks its link as depending by formula instead.
            Assert.Equal(PRIVONEX.enumBoolean.Yes, link.IsControleDepends);
            manager.DocumentClose(report, true);
            manager.Logout();
        }
        /// <summary>
        /// A row code changed in form A (its table's change record: R1 became R3) is carried over, through the
        /// action of A's links part and its form («Выполнить»), into the rule of linked form B that names it.
        /// </summary>
        [Fact]
        public void ARowCodeChangeIsCarriedOverToTheLinkedFormsRule()
        {
            var manager = SiteFile.LogIn();
            string codeA = ReportDefinitionTests.NewCode(), codeB = ReportDefinitionTests.NewCode();
            var formA = ReportDefinitionTests.NewForm(manager, codeA);
            var formB = ReportDefinitionTests.NewForm(manager, codeB);
            // The first table of B's first piece. The rule is set on that table's first row and
            // first header.
            var tableB = formB.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            var rules = StaticHelpers.GetReportRules(manager, formB.DocumentID, true);
            var rule = rules.BRARELOR_ITEMCollection.NewRow();
            rule.Sequence = 1; rule.IsActive = BRARELOR.enumBoolean.Yes; rule.IsSummary = BRARELOR.enumBoolean.No;
            rule.TableRef = tableB; rule.RowRef = tableB.LORRANIA_REPORT_TABLE_ROWCollection[0, true];
            rule.HeaderRef = tableB.LORRANIA_REPORT_TABLE_HEADERCollection[0, true];
            // The formula adds 1 to A's cell in row R1. After the action, only the row code in it
            // should read R3.
            rule.RuleCode = "{" + codeA + ";P1;TB1;R1;C1}+1";
            Assert.True(rule.Save(), rules.LastError?.Message);
            Assert.True(manager.DocumentSave(rules), rules.LastError?.Message);

            // Form A: the change record of its table (row R1 is now R3) and the link to B, depending by formula.
            var tableA = formA.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            // A table change record whose piece, table and control codes stay the same. Only its
            // row record (below) changes a code.
            var tablePrev = tableA.RALDEVIK_TABLE_PREVCollection.NewRow();
            tablePrev.CreatedDT = DateTime.Now.AddMinutes(-1); tablePrev.PreviouseTable = tableA;
            tablePrev.OldPieceCode = tablePrev.NewPieceCode = "P1"; tablePrev.OldTableCode = tablePrev.NewCodeTable = "TB1";
            tablePrev.OldControleCode = tablePrev.NewControleCode = "TB1";
            Assert.True(tablePrev.Save(), formA.LastError?.Message);
            // The row record shares the table record's creation time and maps R1 to R3 for both
            // the code and the control code.
            var rowPrev = tablePrev.RALDEVIK_ROW_PREVCollection.NewRow();
            rowPrev.CreatedDT = tablePrev.CreatedDT; rowPrev.IsPrevDeleted = PRIVONEX.enumBoolean.No;
            rowPrev.OldCode = rowPrev.OldControleCode = "R1"; rowPrev.NewCode = rowPrev.NewControleCode = "R3";
            Assert.True(rowPrev.Save(), formA.LastError?.Message);
            var link = formA.PRIVONEX_REFCollection.NewRow();
            // The link depends by formula only, since B names A in an item rule, not in a control.
            link.StatReportRef = formB; link.IsFormulaDepends = PRIVONEX.enumBoolean.Yes;
            link.IsControleDepends = link.IsMethodicDepends = link.IsForceCreateCopy = PRIVONEX.enumBoolean.No;
            Assert.True(link.Save(), formA.LastError?.Message);
            Assert.True(manager.DocumentSave(formA), formA.LastError?.Message);

            // This follows the search test's pattern, here pressing Выполнить on the fix form.
            var action = (IGUIRowCollectionAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_Was2NowLinked");
            action.Init(null, manager, formA.PRIVONEX_REFCollection, null, null, false);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<IXRIFEN.GUI.Helper.FormFixLinked>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                form.GetType().GetMethod("buttonDo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                form.Close();
            };
            timer.Start();
            action.RunAction();
            timer.Dispose();

            // The link is marked as applied on the in-memory form A.
            Assert.Equal(PRIVONEX.enumBoolean.Yes, link.IsChangesApplied);
            // Logging out and in again makes the rules below be read anew through a fresh manager.
            manager.Logout();
            manager = SiteFile.LogIn();
            rules = StaticHelpers.GetReportRules(manager, formB.DocumentID, false);
            // Only R1 is replaced by R3; the codes and the +1 around it stay the same.
            Assert.Equal("{" + codeA + ";P1;TB1;R3;C1}+1", rules.BRARELOR_ITEMCollection[0, true].RuleCode);
            manager.Logout();
        }

        /// <summary>
        /// A change list line of the form's workbook renumbers row 1.2 of table T1 to 1.3 at order 1 (the second
        /// part of the dotted code): the row is linked, and the previous edition's row 1.3 after it is linked to 1.4.
        /// </summary>
        [Fact]
        public void ARenumberedDottedRowShiftsTheRowsAfterIt()
        {
            var manager = SiteFile.LogIn();
            // This builds a form whose first table has control code T1 and rows added for i = 3 up
            // to rows. Each row's local control code becomes "1." plus its DBCode without the
            // first character, so R2 becomes 1.2 and R3 becomes 1.3.
            PRIVONEX.Document Form(int rows)
            {
                var document = ReportDefinitionTests.NewForm(manager, ReportDefinitionTests.NewCode());
                var table = document.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
                table.ControlCode = "T1";
                Assert.True(table.Save(), document.LastError?.Message);
                // With rows = 3 one row is added; with rows = 4 two rows are added, so only the
                // newer form has R4, that is 1.4.
                for (int i = 3; i <= rows; i++)
                    ReportDefinitionTests.AddRow(document, table, i, i + 1);
                foreach (PRIVONEX.LORRANIA_REPORT_TABLE_ROW row in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                {
                    row.ControlCodeLocal = "1." + row.DBCode.Substring(1);
                    Assert.True(row.Save(), document.LastError?.Message);
                }
                Assert.True(manager.DocumentSave(document), document.LastError?.Message);
                return document;
            }
            var previous = Form(3);
            var form = Form(4);
            // The three-row form is set as the previous edition. Its row 1.3 has to be linked to
            // the new form's 1.4.
            form.PRIVONEXCollection[0, true].PreviouseStatReport = previous;
            Assert.True(form.PRIVONEXCollection[0, true].Save(), form.LastError?.Message);
            Assert.True(manager.DocumentSave(form), form.LastError?.Message);

            string path = Path.Combine(Path.GetTempPath(), "changes-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new XSSFWorkbook())
            {
                // Only sheet row 1 is filled; row 0 is left empty. The cells are the kind, table
                // T1 twice, an empty cell, the old code 1.2, the new code 1.3 and the order 1.
                var line = book.CreateSheet("Changes").CreateRow(1);
                string[] cells = { "renumber", "T1", "T1", "", "1.2", "1.3", "1" };
                for (int i = 0; i < cells.Length; i++) line.CreateCell(i).SetCellValue(cells[i]);
                using (var stream = File.Create(path)) book.Write(stream);
            }
            // The loader returns true when it loaded the workbook. The temporary file is deleted
            // afterwards.
            Assert.True(new LoadExcelLinkedReports().LoadLinkedReportsExcel(path, form));
            File.Delete(path);

            // The row links are read from the first change record of the new form's first table.
            var links = form.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true].RALDEVIK_TABLE_PREVCollection[0, true]
                .RALDEVIK_ROW_PREVCollection.UnfilteredRows.Cast<PRIVONEX.RALDEVIK_ROW_PREV>();
            // Each link reads as old control code, old code, then new control code, new code. The
            // strings are sorted, so the assert does not depend on the order in which the rows
            // were stored.
            Assert.Equal(new[] { "1.2 R2 > 1.3 R3", "1.3 R3 > 1.4 R4" },
                links.Select(l => l.OldControleCode + " " + l.OldCode + " > " + l.NewControleCode + " " + l.NewCode).OrderBy(l => l));
            manager.Logout();
        }
    }
}
