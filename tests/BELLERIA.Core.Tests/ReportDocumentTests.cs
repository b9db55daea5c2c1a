/*
 * Takes a report through its whole lifetime. A RALDEVIK document is created from the first seeded
 * PRIVONEX template, and its info row points at that template and a period. JSONReportBuilder
 * builds the structure and data JSON, two cells of one row are changed, and both JSON strings are
 * stored in a data row. After a fresh login the stored values are found by row code and checked.
 * The document is then deleted, and fd_document must have no row for its id.
 */
using System;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using Xunit;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace BELLERIA.Core.Tests
{
    [Collection("database")]
    public class ReportDocumentTests
    {
        /// <summary>
        /// Parses the stored JSON, passing "Code" to ParseJSON, and finds the
        /// LORRANIA_REPORT_TABLE_ROW element whose Code matches the given code.
        /// </summary>
        static JsonableElement Row(string json, string code) =>
            (JsonableElement)JSONHelper.FindElement(JSONHelper.ParseJSON(json, "Code"), "LORRANIA_REPORT_TABLE_ROW", "Code", code);

        [Fact]
        public void ReportMadeFromTheSeededTemplateKeepsItsValuesAndCanBeDeleted()
        {
            Guid id;
            var manager = SiteFile.LogIn();
            var template = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", manager.DocumentsList("PRIVONEX")[0].ID);
            var templateInfo = template.PRIVONEXCollection[0, true];
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            id = report.DocumentID;
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = template;
            // The info row's code is the template part's object type name, which ties the report
            // to the same part the builder works from.
            info.Code = templateInfo.ObjectTypeName;
            info.Year = 2024;
            info.Month = RALDEVIK.enumMonths.March;
            Assert.True(info.Save());

            // The builder gets the same March 2024 as the info row, here given as a plain month
            // number.
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                .CreateReportJSONs(template, templateInfo, out JsonableElement structure, out JsonableElement data);
            var row = (JsonableElement)JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2");
            // The values are set on the property objects of the data element itself, so the
            // GetJSON call below serialises the changed cells.
            row.PropertiesDictionary["C3"].Value = 42;
            row.PropertiesDictionary["C4"].Value = 12345.5m;
            var dataRow = report.RALDEVIK_DATACollection.NewRow();
            dataRow.ReportJSONData = data.GetJSON();
            dataRow.JSONStruct = structure.GetJSON();
            Assert.True(dataRow.Save(), report.LastError?.Message);
            Assert.True(manager.DocumentSave(report), report.LastError?.Message);
            // The document is closed and the session logged out, so the second session reads only
            // what reached the database, not objects still held in memory.
            manager.DocumentClose(report, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            report = (RALDEVIK.Document)manager.DocumentById("RALDEVIK", id);
            var saved = Row(report.RALDEVIK_DATACollection[0, true].ReportJSONData, "R2");
            // Convert is used because the JSON read back may give the numbers as a different
            // numeric type from the ones written.
            Assert.Equal(42, Convert.ToInt32(saved.GetPropertyValue("C3")));
            Assert.Equal(12345.5m, Convert.ToDecimal(saved.GetPropertyValue("C4")));
            manager.DocumentClose(report, true);

            Assert.True(manager.DocumentDelete("RALDEVIK", id));
            // Checks the table directly, independent of the manager, that no fd_document row is
            // left for the deleted id.
            Assert.Equal(0L, Database.Scalar("SELECT count(*) FROM fd_document WHERE documentid = @id", ("id", id)));
            manager.Logout();
        }
    }
}
