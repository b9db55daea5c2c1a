using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using Xunit;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.Reports.Tests
{
    [Collection("database")]
    public class ReportCheckTests
    {
        /// <summary>
        /// The program's join: a report made from a form (JSONReportBuilder.CreateReport) takes the
        /// controls of the form's rule set, written by its author, and its check reports a value
        /// that breaks them.
        /// </summary>
        [Fact]
        public void AReportMadeFromAFormIsCheckedAgainstTheRuleOfItsRuleSet()
        {
            var manager = SiteFile.LogIn();
            var form = ReportDefinitionTests.NewForm(manager, ReportDefinitionTests.NewCode());
            var rules = StaticHelpers.GetReportRules(manager, form.DocumentID, true);
            Assert.Equal("admin", rules.BRARELORCollection[0, true].CreatedByAcc_Summary);
            var control = rules.RALDEVIK_CONTROLSCollection.NewRow();
            control.Sequence = 1; control.Name = "R1 <= 10";
            control.LeftRuleCode = "{P1;TB1;R1;C1}";
            control.ComparsionOp = BRARELOR.enumComparison_Operator.LessOrEqual;
            control.RuleCode = "10";
            control.IsActive = BRARELOR.enumBoolean.Yes;
            Assert.True(control.Save(), rules.LastError?.Message);
            Assert.True(manager.DocumentSave(rules), rules.LastError?.Message);

            var report = (RALDEVIK.Document)new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 5 }, false)
                .CreateReport(form, null, StaticHelpers.GetReportRules(manager, form.DocumentID));
            var reportData = report.RALDEVIK_DATACollection[0, true];
            var data = (JsonableElement)JSONHelper.ParseJSON(reportData.ReportJSONData, "Code");
            var controls = (JsonableElement)JSONHelper.ParseJSON(reportData.JSONControles, "Code");
            var check = new ReportControleItem(new DataReadHelper(manager, report.RALDEVIK_INFOCollection[0, true], data, false), data,
                (JsonableElement)controls.CollectionsDictionary["RALDEVIK_FORMULA_CONTROLES"].Items.Single());
            var cell = ((JsonableElement)JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE_ROW", "Code", "R1")).PropertiesDictionary["C1"];
            cell.Value = 15;
            Assert.Equal(ReportControleItem.controleResult.Failed, check.IsControleOK());
            cell.Value = 5;
            Assert.Equal(ReportControleItem.controleResult.OK, check.IsControleOK());
            manager.DocumentClose(report, true);
            manager.Logout();
        }
    }
}
