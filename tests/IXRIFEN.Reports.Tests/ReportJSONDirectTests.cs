using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using Xunit;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.Reports.Tests
{
    /// <summary>The report helper's direct reads of a stored report's rows (a summary cell's «История» reads them).</summary>
    [Collection("database")]
    public class ReportJSONDirectTests
    {
        /// <summary>
        /// GetReportJSONRowDirect and GetReportJSONTableDirect give the stored row R2 (C3 = 42) through the stored
        /// functions; the document read they fall back to would give the unsaved edit of the report open in the session.
        /// </summary>
        [Fact]
        public void DirectReadsGiveTheStoredRowOfTheReport()
        {
            var manager = SiteFile.LogIn();
            Guid organisation = Guid.NewGuid();
            SummaryTests.SaveReport(manager, SummaryTests.Template(manager), organisation, 42);
            Guid id = PropertiesHelper.RowInfoListFromDataView(manager.RowDefView("RALDEVIK_INFO",
                FilterHelper.CreateSimpleFilter("quavevia_ref_id", FDFilter_operand.equal, organisation)))[0].DocumentID;

            var report = (RALDEVIK.Document)manager.DocumentById("RALDEVIK", id, false);
            var data = (JsonableElement)JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0].ReportJSONData, "Code");
            ((JsonableElement)JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2")).PropertiesDictionary["C3"].Value = 99;
            report.RALDEVIK_DATACollection[0].ReportJSONData = data.GetJSON();

            Assert.Equal(42, StaticHelpers.GetReportJSONRowDirect(manager, id, "P1", "T1", "R2").GetPropertyValue("C3"));
            var rows = StaticHelpers.GetReportJSONTableDirect(manager, id, "P1", "T1");
            Assert.Equal(new[] { "R1", "R2", "R3" }, rows.Select(r => r.Code));
            Assert.Equal(42, rows[1].GetPropertyValue("C3"));
            manager.DocumentClose(report, true);
            manager.Logout();
        }
    }
}
