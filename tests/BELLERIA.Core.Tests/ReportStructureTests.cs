using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using Xunit;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;

namespace BELLERIA.Core.Tests
{
    [Collection("database")]
    public class ReportStructureTests
    {
        // The report grid (IXRIFEN.ReportPartExtender) unboxes a column's DataType and HeaderType read back from the stored
        // structure as int, and takes DataType as its own cell type (0 is a number cell).
        [Fact]
        public void StoredStructureGivesTheReportGridIntsAndItsCellTypes()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect(SiteFile.Write()));
            Assert.Equal(LoginResult.Success, manager.Login("local", "admin", "admin", false, out ExecutionResult result));
            var template = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", manager.DocumentsList("PRIVONEX")[0].ID);
            new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 3 }, false)
                .CreateReportJSONs(template, template.PRIVONEXCollection[0, true], out JsonableElement structure, out JsonableElement data);
            var header = (JsonableElement)JSONHelper.FindElement(JSONHelper.ParseJSON(structure.GetJSON(), "Code"), "LORRANIA_REPORT_TABLE_HEADER_STRUCT", "Code", "C3");
            Assert.Equal((int)PRIVONEX.enumIXRIFEN_RDATATYPE.Decimal, (int)header.PropertiesDictionary["DataType"].Value);
            Assert.Equal((int)PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Normal, (int)header.PropertiesDictionary["HeaderType"].Value);
            manager.Logout();
        }
    }
}
