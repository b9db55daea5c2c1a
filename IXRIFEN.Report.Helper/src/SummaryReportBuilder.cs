/*
 * Merges several source report documents into one summary report built from a template, then
 * recalculates, saves and sets the status of that summary. CreateReport first has
 * JSONReportBuilder produce the summary document, then walks the selected reports in order and,
 * for each one, the template's pieces and tables, locating the matching JSON nodes by their Code
 * in both the source data and the summary data. Tables set to ROWWISE get each source row appended
 * under a new code from ChangeRowCodeBySequence, with cloned row structures, rules rewritten by
 * ReplaceRuleRowCodes and formula controls multiplied to follow the new rows; other tables have
 * their cell values added together. Progress and failures are reported through the counter and
 * cancel events, and SelectedReports must be filled before CreateReport is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using IXRIFEN;
using IXRIFEN.Resources.IXRIFEN.Report.Helper;
using Document = BELLERIA.BLL.Objects.RALDEVIK.Document;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// Oтчет МО (сводный Отчет)
    /// </summary>
    public class SummaryReportBuilder : IMEIInformer
    {
        public event EventHandler OnClearInfo;

        /// <summary>
        /// Document manager used to find the active rule document, to open each source report and
        /// close it after merging, and handed on to the JSONReportBuilder that creates the summary
        /// document.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager { get; set; }

        /// <summary>
        /// Защита отчета
        /// </summary>
        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
        /// <summary>
        /// Status given to the summary document as the very last step of a successful CreateReport,
        /// after its data row has been saved.
        /// </summary>
        protected Guid StatusID_Utverzhdenie = new Guid("672f159b-8939-4247-99db-bec5f0afa266");


        /// <summary>
        /// Source reports to merge, in merge order. CreateReport cancels when this is null or
        /// empty. The position of each entry sets the sequence index embedded in appended row
        /// codes, so rows from the first entry get codes like R1_0_1 and rows from the second
        /// R1_1_1.
        /// </summary>
        public List<IRowInfo> SelectedReports = null;

        public SummaryReportBuilder(BELLERIA.BLL.IDocumentManager manager)
        {
            Manager = manager;
        }

        /// <summary>
        /// Создание сводного отчета
        /// </summary>
        /// <param name="summary_report"></param>
        /// <param name="template"></param>
        /// <param name="addReportLink"></param>
        /// <param name="year"></param>
        /// <param name="quarter"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public Document CreateReport(Document summary_report, BELLERIA.BLL.Objects.PRIVONEX.Document template, bool addReportLink,
            int year, int quarter, int month, DateTime? dateOn, int weeknumber, bool IsYearSummary)
        {
            // Forwards all arguments with allow_uncomplete set to false.
            return CreateReport(summary_report, template, addReportLink, year, quarter, month, dateOn, weeknumber, IsYearSummary, false);
        }

        /// <summary>
        /// Создание сводного отчета с учетом ограничения на обязательность заполнения всех данных
        /// </summary>
        /// <param name="summary_report"></param>
        /// <param name="template"></param>
        /// <param name="addReportLink"></param>
        /// <param name="year"></param>
        /// <param name="quarter"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public Document CreateReport(Document summary_report, BELLERIA.BLL.Objects.PRIVONEX.Document template, bool addReportLink,
            int year, int quarter, int month, DateTime? dateOn, int weeknumber, bool IsYearSummary, bool allow_uncomplete)
        {
            // A missing template or an empty selection cancels before any document is created or
            // changed, and the method returns null in both cases.
            if (template == null)
            {
                Rise_OnCancel(Resource.ERROR_TEMPLATE_NULL);
                return null;
            }
            if(SelectedReports == null ||!(SelectedReports.Count > 0))
            {
                Rise_OnCancel(Resource.ERROR_NO_REPORTS);
                return null;
            }
            // The counter total is the report count plus two: step 1 is preparation, steps 2
            // through Count+1 are the reports (reportIndex starts at 1 and is incremented before
            // use), and the last step covers rules and completion. With three reports the ticks
            // run 1, 2, 3, 4 and 5.
            Rise_OnCounterSet(SelectedReports.Count + 2);
            Rise_OnCounterTick(1, Resource.PREPARE);
            //создаю отчет
            var flt = FilterHelper.CreateSimpleFilter("ReportTemplate_ID", FDFilter_operand.equal, template.DocumentID);
            ((BELLERIA.IFDFilterGroup)flt).AddFilter("IsActive_ID", FDFilter_operand.equal, -1);
            // Looks up BRARELOR rule documents bound to this template with IsActive_ID equal to
            // -1. Only the first returned row is opened; with no match rep_rule stays null and the
            // builder receives null.
            var rule_rows = Manager.RowDefView("BRARELOR", flt);
            BELLERIA.BLL.Objects.BRARELOR.Document rep_rule = null;
            if (rule_rows.Count > 0)
            {
                var doc_info = BELLERIA.BLL.Common.Utils.PropertiesHelper.DocumentInfoFromRowView(rule_rows[0]);
                rep_rule = (BELLERIA.BLL.Objects.BRARELOR.Document)Manager.DocumentById(doc_info, true);
            }
            // The builder carries the period arguments, and its CreateReport returns the summary
            // document filled from the template, which replaces the summary_report reference
            // passed in.
            var builder = new JSONReportBuilder();
            builder.Manager = Manager;
            builder.Year = year;
            builder.Quarter = quarter;
            builder.Month = month;
            builder.IsYearSummary = IsYearSummary;
            builder.WeekNumber = weeknumber;
            builder.DateOn = dateOn;

            summary_report = (Document)builder.CreateReport(template, null, rep_rule, summary_report);

            //создаю данные 
            var data = summary_report.RALDEVIK_DATACollection[0, true];
            //парсим данные
            var summ_data_struct = BELLERIA.JSON.JSONHelper.ParseJSON(data.ReportJSONData, "Code");
            // Both strings are parsed with Code as the key property: summ_data_struct holds the
            // cell values, summ_data_struct_struct holds the piece, table, row and header
            // structure. Both trees are edited in memory and serialized back at the end.
            var summ_data_struct_struct = BELLERIA.JSON.JSONHelper.ParseJSON(data.JSONStruct, "Code");
            var summ_data_rules = (BELLERIA.JSON.JsonableElement)null;
            var summ_data_controles = (BELLERIA.JSON.JsonableElement)null;
            // The summary's top-level Code serves as the report part of every cell mapping and is
            // passed to ControlesMultiply.
            var row_code = ((summ_data_struct as BELLERIA.JSON.JsonableElement).PropertiesDictionary["Code"].Value).ToString();

            // Rules and controls are optional: blank JSON leaves them null, which later turns off
            // rule replication, summary rules and control multiplication.
            if (!string.IsNullOrWhiteSpace(data.JSONRules))
                summ_data_rules = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(data.JSONRules, "Code");
            if (!string.IsNullOrWhiteSpace(data.JSONControles))
                summ_data_controles = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(data.JSONControles, "Code");

            //запоминаем период сводного отчета
            BELLERIA.JSON.JsonableElement baseJson = null;
            // The info row supplies the manager and context for the DataReadHelper used in the
            // final recalculation.
            var infoRow = summary_report.RALDEVIK_INFOCollection[0, true];
            var rep_year = infoRow.Year;
            var rep_month = (int)infoRow.Month;
            var rep_quarter = (int)infoRow.Quarter;
            var rep_date = (DateTime?)null;
            if (!infoRow.FIELD_DateOn.IsEmpty)
            {
                rep_date = infoRow.DateOn;
            }
            if (summ_data_struct != null)
                baseJson = (JsonableElement)summ_data_struct;
            // baseJson is the summary data tree that merged values go into. Without it nothing can
            // be merged, so the counter jumps to its final step and the build is cancelled with a
            // null result.
            if (baseJson == null)
            {
                Rise_OnCounterTick(SelectedReports.Count + 2, Resource.ERROR_FIRST_REPORT);
                Rise_OnCancel(Resource.ERROR_FIRST_REPORT);
                return null;
            }
            int reportIndex = 1;
            bool needDataRebuilding = true;
            // Maps a reference row code to its original row structure element. It is needed
            // because on the first report that element is removed from the table's row structures,
            // so later reports must clone new row structures from the instance kept here.
            var therapy = new Dictionary<string, BELLERIA.JSON.JsonableElement>();
            // Prepared rules per reference row code for Header and RepeatedWithFreeSumm tables,
            // built once by PrepareRules4Multiple and then replicated for each appended row of
            // every report.
            Dictionary<string, List<BELLERIA.JSON.JsonableElement>> multiplied_rules = new Dictionary<string, List<JsonableElement>>();
            Dictionary<string, List<BELLERIA.JSON.JsonableElement>> full_summary_add_rules = new Dictionary<string, List<JsonableElement>>();
            // Per table code, the accumulator for the table's summary row: its rule node, the
            // appended row codes to sum and the headers to sum. It is read after the main loop to
            // add the summary rules.
            var multiply_and_add_summ_rules_headers = new Dictionary<string, TableRuleSummStab>();
            // Counts rows within one table. It is reset to 0 per table and incremented before use,
            // so the first appended row is numbered 1.
            int num = -1;
            // Incremented once per report, including reports whose data failed to parse, so the
            // first report is 0. Index 0 triggers the one-time reset of each ROWWISE summary
            // table: clearing its rows, removing the reference row structure and clearing its
            // rules.
            int rowSequenceIndex = -1;
            // Becomes true once any ROWWISE table is processed; it decides whether structure,
            // rules and controls are written back and whether summary rules are added after the
            // loop.
            bool needRebuildControles = false;
            // Collects, per table, the row codes and headers of the appended rows and the cell
            // mappings that ControlesMultiply uses to copy formula controls onto the new rows.
            IXRIFENCellItemList ixriFenCellItemList = new IXRIFENCellItemList();
            bool controlsHasChange = false;
            //основной цикл
            foreach (var report_info in SelectedReports)
            {
                reportIndex++;
                // Each source report is opened here and closed at the end of its own iteration,
                // before the next one is opened.
                var doc = (Document)Manager.DocumentById(PropertiesHelper.DocumentInfoFromRowInfo(report_info), true);
                var report_data = doc.RALDEVIK_DATACollection[0, true];
                var struct_json = BELLERIA.JSON.JSONHelper.ParseJSON(report_data.ReportJSONData, "Code");
                JsonableElement struct_obj_layer = null;
                if (struct_json != null)
                    struct_obj_layer = (JsonableElement)struct_json;
                // The tick message is EMPTY when the source data did not parse, otherwise the
                // document's Summary.
                if (struct_obj_layer == null)
                    Rise_OnCounterTick(reportIndex, Resource.EMPTY);
                else
                    Rise_OnCounterTick(reportIndex, doc.Summary);

                var rules_obj_layer = (JsonableElement)null;
                // The source report's own rules are parsed only when present; they supply the
                // rules copied into the summary for Repeated and RepeatedWithSumm tables.
                if (!string.IsNullOrWhiteSpace(report_data.JSONRules))
                    rules_obj_layer = (JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(report_data.JSONRules, "Code");

                // Incremented before the pieces are visited, so all tables of one report share the
                // same sequence index.
                rowSequenceIndex++;
                // Template pieces drive the walk. Each is matched by Code to a piece in the source
                // data and to one in the summary data; a piece missing from the source only
                // produces a counter message.
                foreach (BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE report_piece_info in template.RALDEVIK_PIECECollection.UnfilteredRows)
                {
                    //объект куска в мне
                    var report_piece = (BELLERIA.JSON.JsonableElement)null;
                    var base_report_piece = (BELLERIA.JSON.JsonableElement)null;
                    // A source report whose data JSON failed to parse leaves struct_obj_layer
                    // null. Its pieces are then skipped, as a tick showing EMPTY was raised just
                    // before.
                    if (struct_obj_layer == null)
                        continue;
                    // Linear search by Code; the first match wins.
                    foreach (BELLERIA.JSON.JsonableElement obj3 in struct_obj_layer.CollectionsDictionary["RALDEVIK_PIECE"].Items)
                    {
                        if (((obj3.PropertiesDictionary["Code"].Value)).ToString() == report_piece_info.Code)
                        {
                            report_piece = (BELLERIA.JSON.JsonableElement)obj3;
                            break;
                        }
                    }
                    //объект куска итогового отчета
                    if (report_piece == null)
                    {
                        // The message is the resource text with the piece code appended. The piece
                        // is skipped for this report only, and the counter step stays at the
                        // current report index.
                        Rise_OnCounterTick(reportIndex, $"{Resource.ERROR_NO_PIECE}{report_piece_info.Code}");
                        continue;
                    }
                    else
                    {
                        // The summary piece with the same Code is located the same way and becomes
                        // the target for this piece's tables.
                        foreach (BELLERIA.JSON.JsonableElement obj3 in baseJson.CollectionsDictionary["RALDEVIK_PIECE"].Items)
                        {
                            if (((obj3.PropertiesDictionary["Code"].Value)).ToString() == report_piece_info.Code)
                            {
                                base_report_piece = (BELLERIA.JSON.JsonableElement)obj3;
                                break;
                            }
                        }
                    }
                    // Template tables are matched by DBCode against the Code of the table nodes in
                    // the JSON.
                    foreach (LORRANIA_REPORT_TABLE tableInfo in report_piece_info.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                    {
                        var multiple_table = (BELLERIA.JSON.JsonableElement)null;
                        var base_multiple_table = (BELLERIA.JSON.JsonableElement)null;
                        var tableSystemSettings = (BELLERIA.JSON.JsonableElement)null;
                        bool isMultipleTable = false;

                        // System settings are optional JSON. Without them, or without
                        // SUMMARY_TYPE, the table is treated as one whose cells are summed.
                        if(!string.IsNullOrWhiteSpace(tableInfo.JSystemSettings))
                        {
                            tableSystemSettings = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(tableInfo.JSystemSettings, "Code");
                            if (tableSystemSettings.PropertiesDictionary.ContainsKey("SUMMARY_TYPE"))
                            {
                                // SUMMARY_TYPE is stored as a boxed int, which is unboxed before
                                // the cast to the enum. Only ROWWISE makes the table one that
                                // appends rows instead of summing cells.
                                var summValue = (TableInDG.SummaryTypeInTable)(int)(object)tableSystemSettings.PropertiesDictionary["SUMMARY_TYPE"].Value;
                                if (summValue == TableInDG.SummaryTypeInTable.ROWWISE)
                                {
                                    isMultipleTable = true;
                                }
                            }
                        }
                        //ищем json объект таблицы в объекте подеа
                        foreach (BELLERIA.JSON.JsonableElement _object in report_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                        {
                            // Finds the source table node by matching its Code to the template
                            // table's DBCode; the first match wins.
                            if (((_object.PropertiesDictionary["Code"].Value)).ToString() == tableInfo.DBCode)
                            {
                                multiple_table = (BELLERIA.JSON.JsonableElement)_object;
                                break;
                            }
                        }
                        if (multiple_table == null)
                        {
                            // The message is the resource text with the table code appended, and
                            // the table is skipped for this report.
                            Rise_OnCounterTick(reportIndex, $"{Resource.ERROR_NO_TABLE}{tableInfo.DBCode}");
                            continue;
                        }
                        else
                        {
                            //получаем json объект таблицы в итоговом сводном отчете
                            foreach (BELLERIA.JSON.JsonableElement _object in base_report_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                            {
                                // The summary table with the same code is the node that receives
                                // appended rows or summed values.
                                if (((_object.PropertiesDictionary["Code"].Value)).ToString() == tableInfo.DBCode)
                                {
                                    base_multiple_table = (BELLERIA.JSON.JsonableElement)_object;
                                    break;
                                }
                            }
                        }
                        // num and all the locals below are reset for each table.
                        num = 0;
                        var preps_rules = (List<BELLERIA.JSON.JsonableElement>)null;
                        var summ_rules = (List<BELLERIA.JSON.JsonableElement>)null;
                        var src_rule = (BELLERIA.JSON.JsonableElement)null;
                        var summarizable_source_row = string.Empty; 
                        var basic_row_code = string.Empty;
                        var piece_code = string.Empty;
                        var rowRuleOne = (JsonableElement)null;
                        var rowRuleObject = (JsonableElement)null;

                        //если это строка может размножаться
                        if (isMultipleTable)
                        {
                            //подготовляем для первого выхода (копируем каркас структуры строк) 
                            if (!base_multiple_table.PropertiesDictionary.ContainsKey("IsAppendRow"))
                            {
                                // Marks the summary table as one that appends rows. The property
                                // is added only when absent, so later reports leave it as it is.
                                base_multiple_table.AddProperty("IsAppendRow", DbType.Boolean, typeof(bool), true);
                            }
                            needRebuildControles = true;
                            JsonableElement first_row__copy = null;
                            var table_multiple_rows = (JsonableCollection)base_multiple_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"];
                            // On the first report only, a deep copy of the summary table's first
                            // row is kept as the template for the summary row, and all existing
                            // rows are removed so the table holds only appended rows.
                            if (rowSequenceIndex == 0)
                            {
                                first_row__copy = (table_multiple_rows[0] as BELLERIA.JSON.JsonableElement).Copy(true);
                                table_multiple_rows.RemoveAll();
                            }
                            //calculation row data
                            var multiple_row_info = tableInfo.LORRANIA_REPORT_TABLE_ROWCollection[0, true];

                            //структура столбцов данной строки
                            if (rowRuleOne == null)
                                rowRuleOne = (JsonableElement)BELLERIA.JSON.JSONHelper.FindElementOneLevel(summ_data_struct_struct, "RALDEVIK_PIECE_STRUCT", "Code", report_piece_info.Code);
                            // The structure nodes for this piece and table are found one level
                            // deep in the summary structure by Code. rowRuleObject holds the
                            // ROW_STRUCT and HEADER_STRUCT collections edited below.
                            if (rowRuleObject == null)
                                rowRuleObject = (JsonableElement)BELLERIA.JSON.JSONHelper.FindElementOneLevel(rowRuleOne, "LORRANIA_REPORT_TABLE", "Code", tableInfo.DBCode);
                           

                            //поулчаем код эталонной строки
                            if (rowRuleObject.PropertiesDictionary.ContainsKey("TherapyRowOneCode"))
                                summarizable_source_row = (rowRuleObject.PropertiesDictionary["TherapyRowOneCode"].Value).ToString();
                            else
                                summarizable_source_row = (((multiple_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as JsonableCollection).ItemsDictionary).First().Value.PropertiesDictionary["Code"].Value).ToString();

                            //сначала нужно обновить сами строки таблицы
                            if (rowRuleObject.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_TABLE_ROW_TREE"))
                                rowRuleObject.RemoveCollection("LORRANIA_REPORT_TABLE_ROW_TREE");

                            // The reference row code comes from TherapyRowOneCode in the table
                            // structure when present, otherwise from the first row of the source
                            // table. Its structure element comes from the cache or, the first
                            // time, from the first element of ROW_STRUCT, and it is cached before
                            // the reference structure is removed by code on the first report.
                            if (therapy.ContainsKey(summarizable_source_row) == true)
                            {
                                src_rule = therapy[summarizable_source_row];
                            }
                            else
                            {
                                src_rule = (BELLERIA.JSON.JsonableElement)((rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items).ElementAt(0));
                                therapy.Add(summarizable_source_row, src_rule);
                            }

                            // Holds the table structure's Code, and it keys the per-table
                            // dictionaries below. piece_code is the piece structure's Code.
                            basic_row_code = ((rowRuleObject.PropertiesDictionary["Code"].Value).ToString());
                            piece_code = ((rowRuleOne.PropertiesDictionary["Code"].Value).ToString());

                            string start_row_code = StaticHelpers.GetPartialRowCode(0, row_code, piece_code, basic_row_code, summarizable_source_row);
                            start_row_code = start_row_code.Substring(1);
                            Dictionary<string, string> rowCodesMap = new Dictionary<string, string>();
                            var tableRules = (BELLERIA.JSON.JsonableElement)null;
                            bool need_add_summary_row = false;
                            bool newCycle = false;
                            // On the first report the reference row's own structure is removed by
                            // code. One cloned structure per appended row takes its place, and on
                            // the Repeated paths the summary row structure is added as well.
                            if (rowSequenceIndex == 0)
                                ((BELLERIA.JSON.JsonableCollection)rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"]).RemoveItem(summarizable_source_row);
                            need_add_summary_row = false;
                            newCycle = false;
                            // Codes of appended rows flagged IsRepeatRowFullSummary or
                            // IsRepeatRowSummary; these are the rows later summed into the summary
                            // row.
                            List<string> fullSummaryCodes = new List<string>();
                            List<string> repeatRowCodes = new List<string>();

                            // Each source row is cloned, given a sequence-based code and appended
                            // to the summary table, and a clone of the reference structure is
                            // added under the same code. With reference row R1 and report index 1,
                            // rows R1 and X5 become R1_1_1 and X5_1_2.
                            foreach (BELLERIA.JSON.JsonableElement row in multiple_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                            {
                                num++;
                                var insideRulerow = row.Copy();
                                var oldRowCode = (row.PropertiesDictionary["Code"].Value).ToString();
                                var newRowCode = ChangeRowCodeBySequence(summarizable_source_row, oldRowCode, rowSequenceIndex, num);
                                insideRulerow.PropertiesDictionary["Code"].Value = newRowCode;
                                table_multiple_rows.AddRow(insideRulerow);
                                // Maps each source code to its new code for rewriting rule
                                // references. Dictionary.Add throws if one source table repeats a
                                // row code.
                                rowCodesMap.Add(oldRowCode, newRowCode);
                                
                                // The flag value is cast straight to bool, so a flag that is
                                // present must hold a boolean.
                                if (row.PropertiesDictionary.ContainsKey("IsRepeatRowFullSummary") && ((bool)(row.PropertiesDictionary["IsRepeatRowFullSummary"].Value)) == true)
                                {
                                    fullSummaryCodes.Add(newRowCode);
                                }
                                if (row.PropertiesDictionary.ContainsKey("IsRepeatRowSummary") && ((bool)(row.PropertiesDictionary["IsRepeatRowSummary"].Value)) == true)
                                {
                                    repeatRowCodes.Add(newRowCode);
                                }
                                var rule = (BELLERIA.JSON.JsonableElement)src_rule.Copy(true);
                                rule.PropertiesDictionary["Code"].Value = newRowCode;
                                ((BELLERIA.JSON.JsonableCollection)rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"]).AddRow(rule);
                            }
                            // Rule handling depends on the first template row's type. Other
                            // RowType values add the rows without touching any rules.
                            switch (multiple_row_info.RowType)
                            {
                                case enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm:
                                case enumIXRIFEN_ROWTYPE.Header:
                                    // Header and RepeatedWithFreeSumm tables reuse the summary's
                                    // own rules for the table. These are prepared once per
                                    // reference row, cached in multiplied_rules and replicated for
                                    // every new row code of every report.
                                    if (summ_data_rules != null)
                                    {
                                        if (multiplied_rules.ContainsKey(summarizable_source_row))
                                            summ_rules = multiplied_rules[summarizable_source_row];
                                        if (summ_rules == null)
                                        {
                                            // Rules are prepared only on a cache miss. A null
                                            // result is not cached, so the lookup is tried again
                                            // for the next report.
                                            tableRules = JSONReportBuilder.GetOrCreateTableRules(ref summ_data_rules, piece_code, basic_row_code, null, null, false);
                                            if (tableRules != null)
                                            {
                                                summ_rules = JSONReportBuilder.PrepareRules4Multiple(tableRules, summarizable_source_row, need_add_summary_row);
                                                if (summ_rules != null)
                                                    multiplied_rules.Add(summarizable_source_row, summ_rules);
                                            }
                                        }

                                        if (summ_rules != null && summ_rules.Count > 0)
                                        {
                                            // On a cache hit tableRules is still null, so the
                                            // table's rule node is fetched before replication.
                                            if (tableRules == null)
                                                tableRules = JSONReportBuilder.GetOrCreateTableRules(ref summ_data_rules, piece_code, basic_row_code, null, null, false);

                                            foreach (var newRowCode in rowCodesMap.Values)
                                            {
                                                JSONReportBuilder.ReplicateRules(tableRules, summ_rules, newRowCode);
                                            }
                                        }
                                    }
                                    break;
                                case enumIXRIFEN_ROWTYPE.Repeated:
                                case enumIXRIFEN_ROWTYPE.RepeatedWithSumm:
                                    // Repeated and RepeatedWithSumm tables take their rules from
                                    // the source report rather than from the summary. Each source
                                    // rule is copied, its row references are rewritten to the new
                                    // codes, and the copy is added to the summary table's rules.
                                    // This path runs only when the summary itself has rules.
                                    if (summ_data_rules != null)
                                    {
                                        var total_review_object_rule = JSONReportBuilder.GetOrCreateTableRules(ref rules_obj_layer, piece_code, basic_row_code, null, null, false);
                                        if (total_review_object_rule != null)
                                        {
                                            TableRuleSummStab new_rule_to_add_summ_and_headers = null;
                                            // A table already seen in an earlier report reuses its
                                            // accumulator and only adds this report's row codes.
                                            // Full-summary codes take precedence; repeat-summary
                                            // codes are used only when no row had the full-summary
                                            // flag.
                                            if (multiply_and_add_summ_rules_headers.ContainsKey(basic_row_code))
                                            {
                                                new_rule_to_add_summ_and_headers = multiply_and_add_summ_rules_headers[basic_row_code];
                                                tableRules = new_rule_to_add_summ_and_headers.TableRule;
                                                if(fullSummaryCodes.Count > 0)
                                                    new_rule_to_add_summ_and_headers.RowCodes.AddRange(fullSummaryCodes);
                                                else if (repeatRowCodes.Count > 0)
                                                {
                                                    new_rule_to_add_summ_and_headers.RowCodes.AddRange(repeatRowCodes);
                                                }
                                            }
                                            else
                                            {
                                                // First time for this table: the summary rule node
                                                // is fetched with the structure nodes and true
                                                // passed along, and a new accumulator is registered
                                                // whose summary row code is the reference code plus
                                                // _SUMM, for example R1_SUMM.
                                                tableRules = JSONReportBuilder.GetOrCreateTableRules(ref summ_data_rules, piece_code, basic_row_code, rowRuleObject, rowRuleOne, true);
                                                if(tableRules != null)
                                                {
                                                    new_rule_to_add_summ_and_headers = new TableRuleSummStab();
                                                    new_rule_to_add_summ_and_headers.Key = basic_row_code;
                                                    new_rule_to_add_summ_and_headers.NeedBuildSummary = true;
                                                    new_rule_to_add_summ_and_headers.TableRule = tableRules;
                                                    new_rule_to_add_summ_and_headers.RowSummaryCode = $"{summarizable_source_row}_SUMM";
                                                    
                                                    if (fullSummaryCodes.Count > 0)
                                                        new_rule_to_add_summ_and_headers.RowCodes.AddRange(fullSummaryCodes);
                                                    else if (repeatRowCodes.Count > 0)
                                                    {
                                                        new_rule_to_add_summ_and_headers.RowCodes.AddRange(repeatRowCodes);
                                                    }
                                                    multiply_and_add_summ_rules_headers.Add(basic_row_code, new_rule_to_add_summ_and_headers);
                                                    // first_row__copy exists only on the first report,
                                                    // so the summary row and its structure are inserted
                                                    // once, both at position 0, ahead of the appended
                                                    // rows.
                                                    if(first_row__copy != null)
                                                    {
                                                        first_row__copy.PropertiesDictionary["Code"].Value = new_rule_to_add_summ_and_headers.RowSummaryCode;
                                                        table_multiple_rows.AddRow(first_row__copy, 0);
                                                        //нужно создать структуру строки
                                                        var sumStructRow = src_rule.Copy(true);
                                                        sumStructRow.PropertiesDictionary["Code"].Value = new_rule_to_add_summ_and_headers.RowSummaryCode;
                                                        ((BELLERIA.JSON.JsonableCollection)rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"]).AddRow(sumStructRow, 0);
                                                    }
                                                }
                                            }

                                            if (tableRules != null && new_rule_to_add_summ_and_headers != null)
                                            {
                                                // On the first report the summary table's existing
                                                // rules are cleared, so only the rewritten rules of
                                                // the merged reports remain; later reports add
                                                // theirs to the same collection.
                                                if (rowSequenceIndex == 0)
                                                {
                                                    ((BELLERIA.JSON.JsonableCollection)tableRules.CollectionsDictionary["LORRANIA_REPORT_RULE"]).RemoveAll();
                                                }
                                                foreach(BELLERIA.JSON.JsonableElement rule in total_review_object_rule.CollectionsDictionary["LORRANIA_REPORT_RULE"] .Items)
                                                {
                                                    var rulecopy = rule.Copy();
                                                    // Rewrites the Row property and the references in
                                                    // the Rule text from source codes to appended codes.
                                                    // Rules that mention none of the codes are added
                                                    // unchanged.
                                                    var wasRepled = ReplaceRuleRowCodes(rulecopy, rowCodesMap);
                                                    ((BELLERIA.JSON.JsonableCollection)tableRules.CollectionsDictionary["LORRANIA_REPORT_RULE"]).AddRow(rulecopy);
                                                }
                                                // Summed headers are computed once per table, by the
                                                // first report that gets here. If none are found,
                                                // NeedBuildSummary is turned off and no summary
                                                // rules are added after the loop.
                                                if(new_rule_to_add_summ_and_headers.SummarizebleHeaders.Count == 0)
                                                {
                                                    var realSummHeaders = JSONReportBuilder.GetSummarylHeadersCode(rowRuleObject, tableRules, true);
                                                    if(realSummHeaders != null && realSummHeaders.Count > 0)
                                                    {
                                                        new_rule_to_add_summ_and_headers.NeedBuildSummary = true;
                                                        new_rule_to_add_summ_and_headers.SummarizebleHeaders.AddRange(realSummHeaders);
                                                    }
                                                    else
                                                    {
                                                        new_rule_to_add_summ_and_headers.NeedBuildSummary = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                            //end of case - row type
                            //после цикла по всем строкам
                            //надо разложить таблицу по индексам
                            JSONReportBuilder.RebuildRowsIndexes(rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"] as JsonableCollection);
                            //таблица уже размножена (новая структура строк)
                            rowRuleObject.PropertiesDictionary["RowsCount"].Value = ((rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"] as JsonableCollection).Items).Count();
                        }
                        else //таблица не множителная
                        {
                            //строка просто суммируется в обычную колонку
                            foreach (LORRANIA_REPORT_TABLE_HEADER header in tableInfo.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                            {
                                //пропускаем заголовки под подтаблицы
                                if (header.HeaderType != enumIXRIFEN_COLUMN_TYPE.Normal) continue;
                                // For each Normal header and each template row, the source value
                                // is found by row code and header code and added to the summary
                                // cell with the same row and header. A cell that is missing or
                                // null in the source leaves the summary cell unchanged.
                                foreach (LORRANIA_REPORT_TABLE_ROW row in tableInfo.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                                {
                                    object defValue = null;
                                    //ищем в загреузке
                                    foreach (BELLERIA.JSON.JsonableElement base_row in multiple_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                                    {
                                        if (base_row.Code == row.DBCode && base_row.PropertiesDictionary.ContainsKey(header.DBCode))
                                        {
                                            defValue = base_row.PropertiesDictionary[header.DBCode].Value;
                                            break;
                                        }
                                    }

                                    if (defValue != null)
                                    {
                                        //ищем в итоговом
                                        foreach (BELLERIA.JSON.JsonableElement summ_row in base_multiple_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                                        {
                                            if (summ_row.Code == row.DBCode)
                                            {
                                                // The summary row is expected to hold the header
                                                // key, since the value is read through the indexer
                                                // directly.
                                                var summ_value = summ_row.PropertiesDictionary[header.DBCode].Value;
                                                if (summ_value != null)
                                                {
                                                    // For a decimal summary cell the source value is
                                                    // unboxed as decimal. If the boxed type differs, for
                                                    // example an int, the cast throws and the value's
                                                    // text is parsed instead, with 0 on failure: 10.5m
                                                    // plus a boxed 3 parses "3" and stores 13.5.
                                                    if (summ_value is decimal)
                                                    {
                                                        decimal dec_sum = ((decimal)summ_value);
                                                        try
                                                        {
                                                            dec_sum += ((decimal)defValue);
                                                        }
                                                        catch
                                                        {
                                                            decimal def_dec = 0;
                                                            if (defValue != null)
                                                            {
                                                                decimal.TryParse(defValue.ToString(), out def_dec);
                                                            }
                                                            dec_sum += def_dec;
                                                        }
                                                        summ_row.PropertiesDictionary[header.DBCode].Value = dec_sum;
                                                    }
                                                    else if (summ_value is float && defValue is float)
                                                    {
                                                        // Float addition is used only when both the summary
                                                        // value and the source value are float.
                                                        float next_float_value = (float)summ_value;
                                                        next_float_value += ((float)defValue);
                                                        summ_row.PropertiesDictionary[header.DBCode].Value = next_float_value;
                                                    }
                                                    else
                                                    {
                                                        //работаем со строками
                                                        var str_def_value = defValue.ToString();
                                                        // Any other mix is parsed as decimal text, with
                                                        // unparsable text counting as 0, and the cell
                                                        // becomes a decimal: "7" plus "2" stores 9.
                                                        // decimal.TryParse without a culture argument uses
                                                        // the current culture, so decimal separators follow
                                                        // the running thread's settings.
                                                        var str_sum_value = summ_value.ToString();
                                                        var dec_def_value = 0m;
                                                        var dec_assum_value = 0m;
                                                        decimal.TryParse(str_def_value, out dec_def_value);
                                                        decimal.TryParse(str_sum_value, out dec_assum_value);
                                                        var sum_value = dec_def_value + dec_assum_value;
                                                        summ_row.PropertiesDictionary[header.DBCode].Value = sum_value;
                                                    }
                                                }
                                                else
                                                    summ_row.PropertiesDictionary[header.DBCode].Value = defValue;
                                                // Only the first summary row with a matching code is
                                                // updated.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        //размножение колонок
                        if (isMultipleTable)
                        {
                            // Control mapping for ROWWISE tables runs only when the summary has
                            // formula controls.
                            if (summ_data_controles != null)
                            {
                                // Holds the row structures, whose codes are the rows that controls
                                // must be copied to.
                                var table_headers_structures = (BELLERIA.JSON.JsonableCollection)rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"];
                                bool needCreateMap = false;
                                if (!ixriFenCellItemList.RowCodesMap.ContainsKey(basic_row_code))
                                {
                                    needCreateMap = true;
                                }
                                // The first report to reach this table builds its map. All current
                                // row structure codes are recorded under the reference row, and
                                // for each header structure a cell item made of report, piece,
                                // table, reference row and header is registered and mapped to that
                                // header on every row.
                                if (needCreateMap)
                                {
                                    List<string> rows = new List<string>();
                                    foreach (BELLERIA.JSON.JsonableElement item in table_headers_structures.Items)
                                    {
                                        rows.Add((item.PropertiesDictionary["Code"].Value).ToString());
                                    }
                                    var rowsMap = new Dictionary<string, List<string>>();
                                    rowsMap.Add(summarizable_source_row, rows);
                                    ixriFenCellItemList.RowCodesMap.Add(basic_row_code, rowsMap);
                                    ixriFenCellItemList.HeadersList.Add(basic_row_code, new List<string>());
                                    foreach (BELLERIA.JSON.JsonableElement item in rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                                    {
                                        //HEADER STRUCT
                                        ixriFenCellItemList.HeadersList[basic_row_code].Add((item.PropertiesDictionary["Code"].Value)
                                            .ToString());

                                        var ixriFenCellItem = new IXRIFENCellItem();
                                        ixriFenCellItem.ReportCode = row_code;
                                        ixriFenCellItem.PieceCode = piece_code;
                                        ixriFenCellItem.TableCode = basic_row_code;
                                        ixriFenCellItem.RowCode = summarizable_source_row;
                                        ixriFenCellItem.HeaderCode = (item.PropertiesDictionary["Code"].Value).ToString();
                                        IXRIFENCellItemMap mapping = null;
                                        foreach (BELLERIA.JSON.JsonableElement rowItem in table_headers_structures.Items)
                                        {
                                            //HEADER STRUCT -> ROW 
                                            string rowCode = (rowItem.PropertiesDictionary["Code"].Value).ToString();
                                            // UniqueAdd runs once per header, with the first row
                                            // code. All rows, the first included, are then added
                                            // to that mapping at index 0.
                                            if (mapping == null)
                                                mapping = ixriFenCellItemList.UniqueAdd(ixriFenCellItem, rowCode);

                                            mapping.AddMapItem(0, row_code, piece_code, basic_row_code, rowCode, ixriFenCellItem.HeaderCode);
                                        }
                                    }
                                }
                                else
                                {
                                    // Later reports add only row codes not yet recorded; for each
                                    // one, every header's existing mapping is fetched with
                                    // UniqueGet and extended. The inner lookup is keyed by the
                                    // reference row code recorded when this table's map was built.
                                    foreach (BELLERIA.JSON.JsonableElement rowItem in table_headers_structures.Items)
                                    {
                                        string rowCode = (rowItem.PropertiesDictionary["Code"].Value).ToString();
                                        if (!ixriFenCellItemList.RowCodesMap[basic_row_code][summarizable_source_row].Contains(rowCode))
                                        {
                                            ixriFenCellItemList.RowCodesMap[basic_row_code][summarizable_source_row].Add(rowCode);
                                            foreach (BELLERIA.JSON.JsonableElement item in rowRuleObject.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                                            {
                                                //HEADER STRUCT
                                                var ixriFenCellItem = new IXRIFENCellItem();
                                                ixriFenCellItem.ReportCode = row_code;
                                                ixriFenCellItem.PieceCode = piece_code;
                                                ixriFenCellItem.TableCode = basic_row_code;
                                                ixriFenCellItem.RowCode = summarizable_source_row;
                                                ixriFenCellItem.HeaderCode = (item.PropertiesDictionary["Code"].Value).ToString();

                                                var mapping = ixriFenCellItemList.UniqueGet(ixriFenCellItem);
                                                mapping.AddMapItem(0, row_code, piece_code, basic_row_code, rowCode, ixriFenCellItem.HeaderCode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                

                //в сводный отчет добавляем ссылку
                if (addReportLink)
                {
                    // When links are requested, each source report gets a SUMMARY link row in the
                    // summary document, saved right away with the source's QUAVEVIA_Ref.
                    var reportLink = summary_report.RALDEVIK_LINKEDCollection.NewRow();
                    reportLink.ReportRef = doc;
                    reportLink.IXRIFENSubType = enumMRI_LNK_TYPE.SUMMARY;
                    reportLink.DRAROLIORef = doc.RALDEVIK_INFOCollection[0, true].QUAVEVIA_Ref;
                    reportLink.Save();
                }
                //документ больше не нужен 
                Manager.DocumentClose(doc);
                needDataRebuilding = false;
            }
            //after cycle 
            if (summ_data_controles != null && ixriFenCellItemList.IXRIFENCellItemsMap.Count > 0)
            {
                var remove_the_rule = new List<JsonableElement>();
                foreach (BELLERIA.JSON.JsonableElement col in summ_data_controles.CollectionsDictionary["RALDEVIK_FORMULA_CONTROLES"].Items)
                {
                    if(col.PropertiesDictionary.ContainsKey("IsCopy"))
                    {
                        if ((bool)(col.PropertiesDictionary["IsCopy"].Value))
                        {
                            continue;
                        }
                    }
                    
                    if(JSONReportBuilder.IsControleUnderTherapy(col, ixriFenCellItemList))
                        remove_the_rule.Add(col);
                }
                var realIXRIFENControles = (JsonableCollection)summ_data_controles.CollectionsDictionary["RALDEVIK_FORMULA_CONTROLES"];
                // Removal happens after the scan, so the collection is not changed while it is
                // being enumerated.
                foreach(var rule in remove_the_rule)
                {
                    realIXRIFENControles.RemoveItem(rule);
                }
                JSONReportBuilder.ControlesMultiply(summ_data_controles, remove_the_rule, ixriFenCellItemList, row_code);
                if (remove_the_rule.Count > 0)
                    controlsHasChange = true;
            }
            // The controls JSON is written back here only if at least one control was replaced.
            if (controlsHasChange)
            {
                data.JSONControles = summ_data_controles.GetJSON();
            }
            
            // Summary rules are added only for tables that still need a summary, have summed
            // headers and have collected row codes. The target is the summary row code, for
            // example R1_SUMM summing R1_0_1 and R1_1_1 when both rows were flagged.
            if (needRebuildControles)
            {

                if(multiply_and_add_summ_rules_headers != null && multiply_and_add_summ_rules_headers.Count >0)
                {
                    foreach(var pair in multiply_and_add_summ_rules_headers)
                    {
                        if (pair.Value.NeedBuildSummary)
                            if (pair.Value.SummarizebleHeaders?.Count > 0)
                                if (pair.Value.RowCodes?.Count > 0)
                                {
                                    JSONReportBuilder.AddSummaryRules(true, pair.Value.TableRule, pair.Value.SummarizebleHeaders, pair.Value.RowCodes, pair.Value.RowSummaryCode, 0,
                                        "full summary");
                                }
                    }
                }
            }
            Rise_OnCounterTick(SelectedReports.Count + 2, Resource.REPORT_RULES);
            // When ROWWISE tables were processed, the edited structure, rules and controls are
            // serialized first, and the recalculation runs on the in-memory trees.
            if (needRebuildControles)
            {
                data.JSONStruct = summ_data_struct_struct.GetJSON();
                if (summ_data_rules != null)
                    data.JSONRules = summ_data_rules.GetJSON();
                if (summ_data_controles != null)
                    data.JSONControles = summ_data_controles.GetJSON();
                var total_data_helper = new DataReadHelper(infoRow.Manager, infoRow, summ_data_struct as BELLERIA.JSON.JsonableElement, false);
                StaticHelpers.RecalculateData(total_data_helper, summ_data_struct, summ_data_struct_struct, summ_data_rules, null);
            }
            else
            {
                // Otherwise the rules are re-read from the stored JSONRules before the
                // recalculation.
                if (!string.IsNullOrWhiteSpace(data.JSONRules))
                    summ_data_rules = (JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(data.JSONRules, "Code");
                var total_data_helper = new DataReadHelper(infoRow.Manager, infoRow, summ_data_struct as BELLERIA.JSON.JsonableElement, false);
                StaticHelpers.RecalculateData(total_data_helper, summ_data_struct, summ_data_struct_struct, summ_data_rules, null);
            }
            // The recalculated values are serialized into the data row and saved, and then the
            // final tick reports completion.
            data.ReportJSONData = summ_data_struct.GetJSON();
            data.Save();
            Rise_OnCounterTick(SelectedReports.Count + 2, Resource.DONE);
            //устанавиваем статус - защищен
            summary_report.DocumentStatus.ChangeStatus(StatusID_Utverzhdenie);
            return summary_report;
        }
        /// <summary>
        /// Переименование кодов строк в правилах
        /// </summary>
        /// <param name="new_rule"></param>
        /// <param name="code_map"></param>
        /// <returns></returns>
        private bool ReplaceRuleRowCodes(BELLERIA.JSON.JsonableElement new_rule, Dictionary<string,string> code_map)
        {
            bool res = false;
            bool hasChanges = false;

            // The rule must carry Row and Rule properties. Row holds a single code, which is
            // replaced only on an exact match in the map.
            var rowCode = (new_rule.PropertiesDictionary["Row"].Value).ToString();
            if (code_map.ContainsKey(rowCode))
            {
                new_rule.PropertiesDictionary["Row"].Value = code_map[rowCode];
                res = true;
            }

            var ruleString = ((new_rule.GetPropertyValue("Rule"))).ToString();
            hasChanges = false;
            // Rule text refers to rows between delimiters: a code right after { and before ;, or a
            // code between two semicolons. Matching with the delimiters keeps R1 from hitting R10:
            // with R1 mapped to R1_0_1, "{R1;C2}" becomes "{R1_0_1;C2}" while "{R10;C2}" is
            // unchanged.
            foreach (var oldCode in code_map)
            {
                var codeToFindLast = "{" + oldCode.Key + ";";
                var codeReplacementLast = "{" + oldCode.Value + ";";
                var codeToFindFisrt = ";" + oldCode.Key + ";";
                var codeReplacementFirst = ";" + oldCode.Value + ";";
                if (ruleString.Contains(codeToFindLast))
                {
                    res = true;
                    hasChanges = true;
                    ruleString =
                            ruleString.Replace(codeToFindLast, codeReplacementLast);
                }
                if (ruleString.Contains(codeToFindFisrt))
                {
                    res = true;
                    hasChanges = true;
                    ruleString =
                            ruleString.Replace(codeToFindFisrt, codeReplacementFirst);
                }
            }
            
            // The Rule text is written back only when at least one replacement happened.
            if (hasChanges)
            {
                
                new_rule.PropertiesDictionary["Rule"].Value = ruleString;
            }
            // True when either the Row property or the Rule text changed.
            return res;
        }

        /// <summary>
        /// Новый код строки с учетом номера отчета и номера строки
        /// </summary>
        private string ChangeRowCodeBySequence(string base_row_code, string row_code, int curretReportIndex, int curretRowIndex)
        {
            // Codes that start with the reference code collapse to the reference code itself, and
            // other codes keep their own; both get the report index and row index appended. With
            // base R1 and report 0, R1 at row 1 gives R1_0_1, R1b at row 2 gives R1_0_2, and X5 at
            // row 3 gives X5_0_3.
            if (row_code.StartsWith(base_row_code))
                return base_row_code + "_" + curretReportIndex.ToString() + "_" + curretRowIndex.ToString();
            return row_code + "_" + curretReportIndex.ToString() + "_" + curretRowIndex.ToString();
        }

        /// <summary>
        /// Returns true when SelectedReports is null; otherwise returns whether any entry's ID
        /// equals rid.
        /// </summary>
        bool hasRIDInSelectedReports(Guid rid)
        {
            if(SelectedReports != null)
            {
                foreach(var r in SelectedReports)
                {
                    if (r.ID == rid) return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each Rise_ method raises its event only when there are subscribers. They are protected
        /// virtual, so a derived builder can override them.
        /// </summary>
        protected virtual void Rise_OnDone()
        {
            if (OnDone != null) OnDone.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Carries the reason text; CreateReport returns null right after raising it.
        /// </summary>
        protected virtual void Rise_OnCancel(string info_message)
        {
            if (OnCancel != null) OnCancel.Invoke(this, new IXRIFEN.EventArgumentString(info_message));
        }

        protected virtual void Rise_OnCounterSet(int info_counts)
        {
            if (OnCounterSet != null) OnCounterSet.Invoke(this, new IXRIFEN.EventArgumentInt(info_counts));
        }

        /// <summary>
        /// Carries the step number and a message. The same step can be ticked more than once, since
        /// a missing piece or table ticks the current report index again.
        /// </summary>
        protected virtual void Rise_OnCounterTick(int info_counts, string info_message)
        {
            if (OnCounterTick != null) OnCounterTick.Invoke(this, new IXRIFEN.EventArgumentIntString(info_counts, info_message));
        }

        public event EventHandler OnDone;
        public event EventHandler<IXRIFEN.EventArgumentString> OnCancel;
        public event EventHandler<IXRIFEN.EventArgumentInt> OnCounterSet;
        public event EventHandler<IXRIFEN.EventArgumentIntString> OnCounterTick;
        public event EventHandler<IXRIFEN.EventArgumentString> OnExtraInfo;
        public event EventHandler<IXRIFEN.EventArgumentString> OnShortInfo;
    }
}
