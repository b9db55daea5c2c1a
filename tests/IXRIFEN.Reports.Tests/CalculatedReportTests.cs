/*
 * Creates two organisations, each with a saved report of the template, and adds a SUM methodic for
 * cell R2 C3 over their codes to the template's rules. It then builds a calculated report in a new
 * session and checks the sum. The rules are changed in one login and read in another, so the
 * builder sees only what was stored. The finally block removes the methodic again, which returns
 * the shared rules to their seeded state.
 */
using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using Xunit;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>A calculated report of the seeded template МЭО-1, as CalculateRepoortCreator builds it.</summary>
    [Collection("database")]
    public class CalculatedReportTests
    {
        [Fact]
        public void CalculatedReportSumsItsMethodicCellOverTheOrganisationsItNames()
        {
            var manager = SiteFile.LogIn();
            var template = SummaryTests.Template(manager);
            int year = DateTime.Now.Year, month = DateTime.Now.Month;
            string codes = "";
            foreach (int c3 in new[] { 30, 12 })
            {
                // Each code looks like 8123456: the digit 8 followed by six random digits from
                // 100000 to 999998, so every run uses new organisation codes.
                string code = "8" + new Random().Next(100000, 999999);
                var organisation = (QUAVEVIA.Document)manager.DocumentNew(Guid.NewGuid(), "QUAVEVIA", code);
                var org = organisation.QUAVEVIACollection.NewRow();
                org.Code = code;
                org.Name = "МО " + code;
                Assert.True(org.Save());
                Assert.True(manager.DocumentSave(organisation), organisation.LastError?.Message);
                // The two reports carry 30 and 12 in the cell, so the methodic's sum must come to
                // 42.
                SummaryTests.SaveReport(manager, template, organisation.DocumentID, c3);
                // codes collects each code with a trailing semicolon, and the last separator is
                // trimmed when the codes are stored.
                codes += code + ";";
            }

            // The methodic of the rules: R2 C3 is the sum of R2 C3 of the organisations' reports.
            Guid rulesID = StaticHelpers.GetReportRules(manager, template.DocumentID, false).DocumentID;
            manager.DocumentClose(manager.DocumentById("BRARELOR", rulesID), true);
            var rules = (BRARELOR.Document)manager.DocumentById("BRARELOR", rulesID, false);
            var table = (PRIVONEX.LORRANIA_REPORT_TABLE)template.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            var methodic = rules.IXRIFEN_RULE_CALCULATIONSCollection.NewRow();
            methodic.Name = "{P1;T1;R2;C3}";
            methodic.TableRef = table;
            // First throws if the table has no row coded R2, so a changed template fails here
            // rather than at the sum.
            methodic.RowRef = table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().First(r => r.DBCode == "R2");
            methodic.HeaderRef = table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_HEADER>().First(h => h.DBCode == "C3");
            methodic.IsActive = BRARELOR.enumBoolean.Yes;
            methodic.CalculateType = BRARELOR.enumIXRIFEN_CALCULATE_TYPE.SUM;
            methodic.DRAROLIORefCodes = codes.TrimEnd(';');
            Assert.True(methodic.Save());
            // The ID is kept because the cleanup has to find this row again in a later session.
            Guid methodicID = methodic.ID;
            // As the rebuild action does after the rules change: the prepared methodics are made again.
            rules.BRARELORCollection[0, true].PreparedJSONMethodics = null;
            Assert.True(rules.BRARELORCollection[0, true].Save());
            Assert.True(manager.DocumentSave(rules), rules.LastError?.Message);
            manager.Logout();
            // The creator's session: the rules are read afresh, their references resolved from the database.
            manager = SiteFile.LogIn();
            template = SummaryTests.Template(manager);
            // The finally block runs even when an assertion fails, so the methodic does not stay
            // in the rules for later tests.
            try
            {
                var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
                var period = new ReportPeriodInfo { Year = year, Month = month, TemplateReportID = template.DocumentID };
                report = new CalculateReportBuilder().BuildReport(period, template, report);

                Assert.Equal(RALDEVIK.enumBoolean.Yes, report.RALDEVIK_INFOCollection[0, true].IsCalculated);
                // The report data is parsed with Code as its key, and the table row whose Code is
                // R2 is looked up so that its C3 property can be read.
                var row = (JsonableElement)JSONHelper.FindElement(JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0, true].ReportJSONData, "Code"),
                    "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
                Assert.Equal(42, Convert.ToInt32(row.GetPropertyValue("C3")));
                manager.DocumentClose(report, true);
            }
            finally
            {
                // The rules are fetched again because the earlier instance belongs to the session
                // that was logged out.
                rules = (BRARELOR.Document)manager.DocumentById("BRARELOR", rulesID, false);
                rules.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredRows.Cast<BRARELOR.IXRIFEN_RULE_CALCULATIONS>().First(m => m.ID == methodicID).Delete();
                rules.BRARELORCollection[0, true].PreparedJSONMethodics = null;
                rules.BRARELORCollection[0, true].Save();
                manager.DocumentSave(rules);
                manager.Logout();
            }
        }
    }
}
