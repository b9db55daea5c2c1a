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

        /// <summary>
        /// A SUM of a formula keeps the operators inside its arguments: SUM(5-2,3) is 6. The cells
        /// of a range, which a rule lists with ';', are still added up.
        /// </summary>
        [Fact]
        public void SumOfAFormulaKeepsTheOperatorsOfItsArguments()
        {
            Assert.Equal(6m, CommonCalculator.CalculateDataWithFormulas("SUM(5-2,3)", false));
            Assert.Equal(7m, CommonCalculator.CalculateDataWithFormulas("SUM(1;2;4)", false));
        }

        /// <summary>ROUND of a midpoint rounds away from zero, as a spreadsheet does: ROUND(2.5,0) is 3.</summary>
        [Fact]
        public void RoundOfAMidpointGoesAwayFromZero()
        {
            Assert.Equal(3m, CommonCalculator.CalculateDataWithFormulas("ROUND(2.5,0)", false));
        }

        /// <summary>
        /// A rule of a table reads a cell of its own table by row and header alone ({R2;C3}), as the
        /// rules of a report's table are written.
        /// </summary>
        [Fact]
        public void ARuleReadsACellOfItsOwnTableByRowAndHeader()
        {
            var manager = SiteFile.LogIn();
            var template = SummaryTests.Template(manager);
            var templateInfo = template.PRIVONEXCollection[0, true];
            var period = new ReportPeriodInfo { Year = 2024, Month = 5 };
            new JSONReportBuilder(manager, period, false)
                .CreateReportJSONs(template, templateInfo, out JsonableElement structure, out JsonableElement data);
            ((JsonableElement)JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE_ROW", "Code", "R2")).PropertiesDictionary["C3"].Value = 42;

            var reportHelper = new DataReadHelper(manager, period, data, false, false, false, false, Guid.NewGuid());
            var tableHelper = new DataReaderTableHelper(reportHelper, StaticHelpers.GetTableJSON(data, "P1", "T1"), false, "P1", "T1");
            Assert.Equal(42, Convert.ToInt32(tableHelper.GetCellValue("{R2;C3}")));
            Assert.Equal(43m, CommonCalculator.CalculateUnparsed("{R2;C3}+1", tableHelper));
            manager.Logout();
        }
    }
}
