using System;
using System.IO;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.Common;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using Xunit;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA;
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

        /// <summary>An organisation «МО с участком» (not saved) with one department and one active therapeutic district.</summary>
        static QUAVEVIA.Document OrganisationWithADistrict(DocumentManager manager)
        {
            var organisation = (QUAVEVIA.Document)manager.DocumentNew(Guid.NewGuid(), "QUAVEVIA", "МО с участком");
            var main = organisation.QUAVEVIACollection.NewRow();
            main.Name = "МО с участком";
            Assert.True(main.Save(), organisation.LastError?.Message);
            var department = organisation.QUAVEVIA_DEPARTMENTSCollection.NewRow();
            department.Name = "Отделение";
            Assert.True(department.Save(), organisation.LastError?.Message);
            var district = organisation.IXRIFEN_THERAP_DISTRICTCollection.NewRow();
            district.ThDRAROLIO = department; district.IsActive = QUAVEVIA.enumBoolean.Yes; district.Code = "1";
            Assert.True(district.Save(), organisation.LastError?.Message);
            return organisation;
        }

        /// <summary>
        /// A form whose table has a repeating row R2 between ordinary rows R1 and R3, made into a report for an
        /// organisation with one therapeutic district: R2 gives way to the district's row, and R3 stays in the
        /// table's structure as it stays in its data.
        /// </summary>
        [Fact]
        public void ARowAfterTheRepeatingRowStaysInTheReportsStructure()
        {
            var manager = SiteFile.LogIn();
            var form = ReportDefinitionTests.NewForm(manager, ReportDefinitionTests.NewCode());
            var table = form.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true];
            var rows = table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().ToList();
            rows.Single(r => r.DBCode == "R2").RowType = PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm;
            ReportDefinitionTests.AddRow(form, table, 3, 4);
            Assert.True(manager.DocumentSave(form), form.LastError?.Message);

            var organisation = OrganisationWithADistrict(manager);

            var report = (RALDEVIK.Document)new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 5 }, false)
                .CreateReport(form, organisation, StaticHelpers.GetReportRules(manager, form.DocumentID));
            var reportData = report.RALDEVIK_DATACollection[0, true];
            var data = (JsonableElement)JSONHelper.ParseJSON(reportData.ReportJSONData, "Code");
            var structure = (JsonableElement)JSONHelper.ParseJSON(reportData.JSONStruct, "Code");
            string[] Codes(JsonableElement root, string pieces, string rows) =>
                ((JsonableElement)((JsonableElement)root.CollectionsDictionary[pieces].Items.Single()).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items.Single())
                    .CollectionsDictionary[rows].Items.Cast<JsonableElement>().Select(r => r.Code).ToArray();
            Assert.Equal(new[] { "R1", "R2_2", "R3" }, Codes(data, "RALDEVIK_PIECE", "LORRANIA_REPORT_TABLE_ROW"));
            Assert.Equal(new[] { "R1", "R2_2", "R3" }, Codes(structure, "RALDEVIK_PIECE_STRUCT", "LORRANIA_REPORT_TABLE_ROW_STRUCT"));
            manager.DocumentClose(report, true);
            manager.DocumentClose(organisation, true);
            manager.Logout();
        }

        /// <summary>
        /// A form whose first table has a repeating row and whose second table TB2 has a cell preset to the
        /// organisation's name: the report made for an organisation has that name in TB2's cell.
        /// </summary>
        [Fact]
        public void APresetCellIsFilledInATableWithoutRepeatingRowsWhenAnotherTableHasOne()
        {
            var manager = SiteFile.LogIn();
            var form = ReportDefinitionTests.NewForm(manager, ReportDefinitionTests.NewCode());
            var piece = form.RALDEVIK_PIECECollection[0, true];
            piece.LORRANIA_REPORT_TABLECollection[0, true].LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows.Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>()
                .Single(r => r.DBCode == "R2").RowType = PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm;
            var table = piece.LORRANIA_REPORT_TABLECollection.NewRow();
            table.Sequence = 2; table.Name = "Table 2"; table.DBCode = "TB2"; table.IsActive = PRIVONEX.enumBoolean.Yes;
            Assert.True(table.Save(), form.LastError?.Message);
            var header = table.LORRANIA_REPORT_TABLE_HEADERCollection.NewRow();
            header.Sequence = 1; header.Name = "Column 1"; header.DBCode = "C1"; header.IsActive = PRIVONEX.enumBoolean.Yes;
            header.ExcelIndex = 1; header.DataType = PRIVONEX.enumIXRIFEN_RDATATYPE.String; header.HeaderType = PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Normal;
            Assert.True(header.Save(), form.LastError?.Message);
            ReportDefinitionTests.AddRow(form, table, 1, 5);
            var cell = table.IXRIFEN_RPORT_EXTRA_CELLSCollection.NewRow();
            cell.HeaderRef = header; cell.RowRef = table.LORRANIA_REPORT_TABLE_ROWCollection[0, true];
            cell.IsActive = PRIVONEX.enumBoolean.Yes; cell.PresetDRAROLIOData = PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.FIO;
            Assert.True(cell.Save(), form.LastError?.Message);
            Assert.True(manager.DocumentSave(form), form.LastError?.Message);
            var organisation = OrganisationWithADistrict(manager);

            var report = (RALDEVIK.Document)new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 5 }, false)
                .CreateReport(form, organisation, StaticHelpers.GetReportRules(manager, form.DocumentID));
            var data = (JsonableElement)JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0, true].ReportJSONData, "Code");
            Assert.Equal("МО с участком", StaticHelpers.GetJSONDataCellProperty(data, "P1", "TB2", "R1", "C1")?.Value);
            manager.DocumentClose(report, true);
            manager.DocumentClose(organisation, true);
            manager.Logout();
        }

        /// <summary>
        /// A form whose row R2 repeats with a group row per department, made into a report for an organisation
        /// with districts in two departments: each department's group row is flagged as a group summary, and the
        /// form's full summary row R2 is not.
        /// </summary>
        [Fact]
        public void EachDepartmentsGroupRowOfARepeatingRowIsFlaggedAsAGroupSummary()
        {
            var manager = SiteFile.LogIn();
            var form = ReportDefinitionTests.NewForm(manager, ReportDefinitionTests.NewCode());
            form.RALDEVIK_PIECECollection[0, true].LORRANIA_REPORT_TABLECollection[0, true].LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows
                .Cast<PRIVONEX.LORRANIA_REPORT_TABLE_ROW>().Single(r => r.DBCode == "R2").RowType = PRIVONEX.enumIXRIFEN_ROWTYPE.Repeated;
            Assert.True(manager.DocumentSave(form), form.LastError?.Message);
            var organisation = OrganisationWithADistrict(manager);
            var department = organisation.QUAVEVIA_DEPARTMENTSCollection.NewRow();
            department.Name = "Второе отделение";
            Assert.True(department.Save(), organisation.LastError?.Message);
            var district = organisation.IXRIFEN_THERAP_DISTRICTCollection.NewRow();
            district.ThDRAROLIO = department; district.IsActive = QUAVEVIA.enumBoolean.Yes; district.Code = "2";
            Assert.True(district.Save(), organisation.LastError?.Message);

            var report = (RALDEVIK.Document)new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, Month = 5 }, false)
                .CreateReport(form, organisation, StaticHelpers.GetReportRules(manager, form.DocumentID));
            var data = (JsonableElement)JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0, true].ReportJSONData, "Code");
            var rows = ((JsonableElement)((JsonableElement)data.CollectionsDictionary["RALDEVIK_PIECE"].Items.Single()).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items.Single())
                .CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items.Cast<JsonableElement>();
            Assert.Equal(new[] { "R2_2_SUM", "R2_3_SUM" }, rows.Where(r => r.PropertiesDictionary.ContainsKey("IsRepeatRowSummary")
                && (bool)r.PropertiesDictionary["IsRepeatRowSummary"].Value).Select(r => r.Code).ToArray());
            manager.DocumentClose(report, true);
            manager.DocumentClose(organisation, true);
            manager.Logout();
        }

        /// <summary>
        /// A day form made into a report for a week number and a year with no date: the report has that year and
        /// week, and the week's date.
        /// </summary>
        [Fact]
        public void ADayReportForAWeekWithoutADateTakesTheWeeksYearAndDate()
        {
            var manager = SiteFile.LogIn();
            var form = ReportDefinitionTests.NewForm(manager, ReportDefinitionTests.NewCode());
            form.PRIVONEXCollection[0, true].TheIntervalStyle = PRIVONEX.enumRaldeVikInterval.Day;
            Assert.True(manager.DocumentSave(form), form.LastError?.Message);
            var organisation = OrganisationWithADistrict(manager);

            var report = (RALDEVIK.Document)new JSONReportBuilder(manager, new ReportPeriodInfo { Year = 2024, WeekNumber = 10 }, false)
                .CreateReport(form, organisation, StaticHelpers.GetReportRules(manager, form.DocumentID));
            var info = report.RALDEVIK_INFOCollection[0, true];
            Assert.Equal(2024, info.Year);
            Assert.Equal(10, info.WeekNumber);
            Assert.Equal(SystemUtils.WeekNumber2Date(2024, 10).Date, info.DateOn);
            manager.DocumentClose(report, true);
            manager.DocumentClose(organisation, true);
            manager.Logout();
        }

        /// <summary>
        /// An approver who holds two rows of the report's approval chain approves it twice: the first approval
        /// hands the report on to the second row, the second approval takes that row and approves the report.
        /// </summary>
        [Fact]
        public void AnApproverOnTwoRowsOfTheChainApprovesTheReportTheSecondTime()
        {
            Guid utverzhdenie = new Guid("672f159b-8939-4247-99db-bec5f0afa266"), utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
            var manager = SiteFile.LogIn();
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", "approval chain test");
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.FIELD_ApproverRef.AssignValue(manager.CurrentAccountRowInfo);
            Assert.True(info.Save());
            for (int sequence = 1; sequence <= 2; sequence++)
            {
                var approver = report.RALDEVIK_ApproverCollection.NewRow();
                approver.Sequence = sequence;
                approver.FIELD_ApproverRef.AssignValue(manager.CurrentAccountRowInfo);
                approver.IsApproved = RALDEVIK.enumBoolean.No;
                Assert.True(approver.Save());
            }
            Assert.True(manager.DocumentSave(report), report.LastError?.Message);

            Assert.True(report.DocumentStatus.ChangeStatus(utverzhdenie));
            Assert.False(report.DocumentStatus.ChangeStatus(utverzhdyon));
            Assert.True(report.DocumentStatus.ChangeStatus(utverzhdyon));
            Assert.Equal(utverzhdyon, report.DocumentStatus.StatusID);
            Assert.All(report.RALDEVIK_ApproverCollection.UnfilteredRows.Cast<RALDEVIK.RALDEVIK_Approver>(), a => Assert.Equal(RALDEVIK.enumBoolean.Yes, a.IsApproved));
            manager.DocumentClose(report);
            Assert.True(manager.DocumentDelete("RALDEVIK", report.DocumentID));
            manager.Logout();
        }

        /// <summary>
        /// A report worker that logs to the event log at level Error writes its errors there, and nothing of a
        /// lower level (Mono keeps the event log in files of the folder that MONO_EVENTLOG_TYPE names).
        /// </summary>
        [Fact]
        public void AWorkerLoggingErrorsToTheEventLogLeavesItsInfoOut()
        {
            string store = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
            string type = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            try
            {
                var manager = SiteFile.LogIn();
                var worker = new IXRIFEN.Report.Helper.FDWorkers.IXRIFENWorkerBase();
                Assert.True(worker.Init(manager, IFDWorkerLogLevel.error, true));
                worker.WriteLog("info message", IFDWorkerLogLevel.info);
                worker.WriteLog("warning message", IFDWorkerLogLevel.warning);
                worker.WriteLog("error message", IFDWorkerLogLevel.error);
                manager.Logout();
                using (var log = new System.Diagnostics.EventLog("Application"))
                {
                    var entry = Assert.Single(log.Entries.Cast<System.Diagnostics.EventLogEntry>());
                    Assert.Equal(System.Diagnostics.EventLogEntryType.Error, entry.EntryType);
                    Assert.EndsWith("error message", entry.Message);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", type);
                if (Directory.Exists(store)) Directory.Delete(store, true);
            }
        }
    }
}
