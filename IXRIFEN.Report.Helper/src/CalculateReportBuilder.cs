/*
 * Fills a built report with values from calculation methodics and saves it. BuildReport creates
 * the report from a template and its rules, then hands it to CalculateReportMethodics. That method
 * reads the methodics JSON written by CalculateMethodics2JSON and computes each entry in one of
 * two ways: as a numeric aggregate over a set of DRAROLIO documents, or as a joined raw value. It
 * writes each result into the report's JSON data cell, reruns the formula rules and saves the
 * serialized data. DRAROLIO and preset lookups go through two caches held by the builder, and
 * progress goes through the informer base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IXRIFEN.Resources.IXRIFEN.Strings;
using IXRIFEN.Report.Helper;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.JSON;
using StaticHelpers = IXRIFEN.Report.Helper.StaticHelpers;

using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.RALDEVIK;


using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;
using SELTAREN = BELLERIA.BLL.Objects.SELTAREN;

namespace IXRIFEN.Report.Helper

{
    public class CalculateReportBuilder : IXRIFENInformerBase
    {
        protected Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
        protected Guid StatusID_Utverzhdenie = new Guid("672f159b-8939-4247-99db-bec5f0afa266");

        // For cache
        Dictionary<string, IDocumentInfo> drarolio_chache = new Dictionary<string, IDocumentInfo>();
        /// <summary>
        /// Both caches live as long as this builder, so DRAROLIO and preset lookups are shared across
        /// every methodic and every report it builds.
        /// </summary>
        Dictionary<string, List<IDocumentInfo>> drarolio_preset_chache = new Dictionary<string, List<IDocumentInfo>>();



        /// <summary>
        /// The counter is set to 10, but only tick 1 is sent here; CalculateReportMethodics resets
        /// the counter for the rest of the progress. A null result from CreateReport cancels with a
        /// common error and returns null without calculating. A DataReadHelper already stored on
        /// the report document is reused, so data read while building is not read again.
        /// </summary>
        public RALDEVIK.Document BuildReport(ReportPeriodInfo period, PRIVONEX.Document Template, RALDEVIK.Document report)
        {
            BRARELOR.Document rules = null;

            Rise_OnCounterSet(10);

            Rise_OnCounterTick(1, period.ToString() + Environment.NewLine + Template.Summary);
            JSONReportBuilder jsonto = new JSONReportBuilder(Template.Manager, period, true);
            rules = StaticHelpers.GetReportRules(Template.Manager, Template.DocumentID);
            
            RALDEVIK.Document reportdoc = (RALDEVIK.Document)jsonto.CreateReport(Template, null, rules, report);
            
            if (reportdoc == null)
            {
                Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR);
                return reportdoc;
            }

            var RowInfo = (RALDEVIK.RALDEVIK_INFO)reportdoc.RALDEVIK_INFOCollection[0, true]; 
            var DataReadHelper = (DataReadHelper)RowInfo.Document.CustomObject("DataReadHelper");
            if (DataReadHelper == null)
            {
                DataReadHelper = new DataReadHelper(Template.Manager, RowInfo, true);
            }

            CalculateReportMethodics(DataReadHelper, reportdoc);

            return reportdoc;
        }



        /// <summary>
        /// Passes a null helper, so the overload below takes the helper stored on the document or
        /// creates a new one.
        /// </summary>
        public void CalculateReportMethodics(RALDEVIK.Document report)
        {
            CalculateReportMethodics(null, report);
        }

        /// <summary>
        /// Works on the first DATA and INFO rows of the report. The methodics JSON is parsed once
        /// and stored on the document under JSON_Methodics, so later calls on the same document
        /// reuse the parsed tree. If neither that object nor the JSONMethodics text exists, the
        /// informer is cancelled and nothing is written or saved. Each entry's result replaces its
        /// cell value in BaseReportData, and the data is saved only after all entries and the rule
        /// recalculation are done.
        /// </summary>
        public void CalculateReportMethodics(DataReadHelper DataReadHelper, RALDEVIK.Document report)
        {
            RALDEVIK.RALDEVIK_DATA ReportData = (RALDEVIK.RALDEVIK_DATA)report.RALDEVIK_DATACollection[0, true];
            RALDEVIK.RALDEVIK_INFO ReportRow = (RALDEVIK.RALDEVIK_INFO)report.RALDEVIK_INFOCollection[0, true];

            if (DataReadHelper == null)
            {
                DataReadHelper = (DataReadHelper)ReportRow.Document.CustomObject("DataReadHelper");
                if (DataReadHelper == null)
                {
                    DataReadHelper = new DataReadHelper(report.Manager, ReportRow, true);
                }
            }
            String reportCode = ReportRow.Code;

            JsonableElement jsonReportData, jsonCalcs = null;
            jsonReportData = DataReadHelper.BaseReportData;
            var jco = ReportData.Document.CustomObject("JSON_Methodics");
            if (jco == null)
            {
                if (String.IsNullOrWhiteSpace(ReportData.JSONMethodics))
                {
                    Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_JSONMETHODICS);
                    return;
                }
            }
            else
            {
                jsonCalcs = (JsonableElement)jco;
            }


            if (jsonCalcs == null)
            {
                jsonCalcs = (JsonableElement)JSONHelper.ParseJSON(ReportData.JSONMethodics, "Code");
                ReportData.Document.CustomObjectAdd(jsonCalcs, "JSON_Methodics");
            }

            // The counter range is the number of entries, while ticks use the idx field. This
            // method increments idx but does not reset it, so a second call on the same builder
            // sends ticks that start after the previous count.
            Rise_OnCounterSet(jsonCalcs.CollectionsDictionary["RALDEVIK_CALC_METHODICS"].Items.Count());
            foreach (JsonableElement jsonCalc in jsonCalcs.CollectionsDictionary["RALDEVIK_CALC_METHODICS"].Items)
            {
                // These are the property names written by CalculateMethodics2JSON, with Operator
                // holding the integer value of the calculate type. The four string values are read
                // with ToString(), so none of them can be null.
                String methodic = jsonCalc.PropertiesDictionary["Methodic"].Value.ToString();
                String user_cell = jsonCalc.PropertiesDictionary["Cell"].Value.ToString();
                BRARELOR.enumIXRIFEN_CALCULATE_TYPE cal_to = (BRARELOR.enumIXRIFEN_CALCULATE_TYPE)jsonCalc.PropertiesDictionary["Operator"].Value;
                String drarolio_set = jsonCalc.PropertiesDictionary["Subject"].Value.ToString();
                String drarolio_preset = jsonCalc.PropertiesDictionary["Preset"].Value.ToString();
                Rise_OnCounterTick(idx, user_cell + Environment.NewLine + "\t" + cal_to.ToString() + "\t" + methodic);

                // CONCAT keeps raw cell values and joins them as text, so it takes the object
                // path. Every other operator goes through the numeric calculator.
                if (cal_to == BRARELOR.enumIXRIFEN_CALCULATE_TYPE.CONCAT)
                {
                    object value = ReadOneMethodicsCell(
                        DataReadHelper, 
                        DataReadHelper.Period, 
                        cal_to,
                        methodic,
                        drarolio_set,
                        drarolio_preset,
                        drarolio_chache,
                        drarolio_preset_chache
                    );

                    // The cell code is split back into piece, table, row and header codes. A cell
                    // with no property in the report data is skipped without error.
                    IXRIFENCellItem ci = IXRIFENCellItem.CreateIXRIFENCellItem(user_cell, reportCode);
                    BELLERIA.JSON.JsonableProperty jp = StaticHelpers.GetJSONDataCellProperty(jsonReportData, ci.PieceCode, ci.TableCode, ci.RowCode, ci.HeaderCode);
                    if (jp != null)
                    {
                        jp.Value = value;
                    }
                }
                else
                {
                    Decimal? res = CalculateOneMethodics(
                        DataReadHelper,
                        DataReadHelper.Period,
                        cal_to,
                        methodic,
                        drarolio_set,
                        drarolio_preset,
                        drarolio_chache,
                        drarolio_preset_chache
                    );

                    IXRIFENCellItem ci = IXRIFENCellItem.CreateIXRIFENCellItem(user_cell, reportCode);
                    BELLERIA.JSON.JsonableProperty jp = StaticHelpers.GetJSONDataCellProperty(jsonReportData, ci.PieceCode, ci.TableCode, ci.RowCode, ci.HeaderCode);
                    if (jp != null)
                    {
                        // A null result is written as null, clearing any value the cell held
                        // before.
                        if (res.HasValue)
                            jp.Value = res.Value;
                        else
                            jp.Value = (Decimal?)null;
                    }
                }

                idx++;
            }

            // Recalculation
            if (!String.IsNullOrWhiteSpace(ReportData.JSONRules))
            {
                var jsonRules = (JsonableElement)JSONHelper.ParseJSON(ReportData.JSONRules, "Code");
                var jsonStruct = (JsonableElement)JSONHelper.ParseJSON(ReportData.JSONStruct, "Code");

                Rise_OnCounterTick(idx, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REBUILD_FORMULAS);

                StaticHelpers.RecalculateData(DataReadHelper, jsonReportData, jsonStruct, jsonRules, this);
            }

            Rise_OnCounterTick(idx, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE);
            Rise_OnDone();

            // The data is serialized only after recalculation, so the saved JSON holds both
            // methodic and formula results.
            ReportData.ReportJSONData = jsonReportData.GetJSON();
            ReportData.Save();
        }

        /// <summary>
        /// Without any DRAROLIO, one value is read with the default context. Otherwise one value is
        /// read per DRAROLIO and nulls are skipped. The first non-null value is kept as is, and
        /// each later one is joined to it as text. For example, values 5, null and "ab" give "5ab",
        /// while a single non-null 5 is returned as the original object, not as text.
        /// </summary>
        public static object ReadOneMethodicsCell(
                    DataReadHelper dataReadHelper,
                    ReportPeriodInfo period,
                    BRARELOR.enumIXRIFEN_CALCULATE_TYPE cal_to,
                    String methodic,
                    String drarolio_set,
                    String drarolio_preset,
                    Dictionary<String, IDocumentInfo> drarolio_chache,
                    Dictionary<string, List<IDocumentInfo>> drarolio_preset_chache)
        {
            Object av = null;

            Dictionary<Guid, IDocumentInfo> DRAROLIOList = CalculateOneMethodicsGetDRAROLIOList(dataReadHelper, drarolio_set, drarolio_preset, drarolio_chache, drarolio_preset_chache);

            if (DRAROLIOList.Count == 0)
            {
                // no MCFs - read with defaults
                av = dataReadHelper.GetCellValue(methodic);
            }
            else
            {
                List<Object> vals = new List<Object>();
                Boolean AllNullable = true;

                foreach (IDocumentInfo m_item in DRAROLIOList.Values)
                {
                    Object val = dataReadHelper.GetCellValue(methodic, m_item.ID, null, null);
                    vals.Add(val);
                    if (val != null) AllNullable = false;
                }
                // Returns null only when every DRAROLIO gave null, so an empty cell differs from an
                // empty string.
                if (AllNullable) return null;

                // append all elements:
                foreach (Object val in vals)
                {
                    if (val != null)
                    {
                        if (av == null)
                            av = val;
                        else
                            av = av.ToString() + val.ToString();
                    }
                }
            }

            return av;
        }


        /// <summary>
        /// Collects the distinct DRAROLIO documents named by semicolon-separated DRAROLIO codes and preset
        /// codes, keyed by ID so an DRAROLIO listed twice is used once.
        /// </summary>
        public static Dictionary<Guid, IDocumentInfo> CalculateOneMethodicsGetDRAROLIOList(
                    DataReadHelper dataReadHelper,
                    String drarolio_set,
                    String drarolio_preset,
                    Dictionary<string, IDocumentInfo> drarolio_chache_ref,
                    Dictionary<string, List<IDocumentInfo>> drarolio_preset_chache_ref)
        {
            Dictionary<Guid, IDocumentInfo> DRAROLIOList = new Dictionary<Guid, IDocumentInfo>();

            // make a list of MCFs
            // by DRAROLIO-Sets
            if (!String.IsNullOrWhiteSpace(drarolio_set))
            {
                var DRAROLIO_codes = drarolio_set.Split(';');
                foreach (var code in DRAROLIO_codes)
                {
                    // Cache keys are trimmed codes. A code that resolves to no document is not
                    // added to the cache, so it is looked up again on each call.
                    if (!drarolio_chache_ref.ContainsKey(code.Trim()))
                    {
                        var doc = StaticHelpers.GetDRAROLIOByCode(dataReadHelper.Manager, code);
                        if (doc != null)
                        {
                            drarolio_chache_ref.Add(code.Trim(), doc);
                            // add data
                            if (!DRAROLIOList.ContainsKey(doc.ID)) DRAROLIOList.Add(doc.ID, doc);
                        }
                    }
                    else
                    {
                        // add data
                        if (!DRAROLIOList.ContainsKey(drarolio_chache_ref[code.Trim()].ID)) DRAROLIOList.Add(drarolio_chache_ref[code.Trim()].ID, drarolio_chache_ref[code.Trim()]);
                    }
                }
            }

            // by DRAROLIO-Presets
            if (!String.IsNullOrWhiteSpace(drarolio_preset))
            {
                // Each preset code adds every DRAROLIO referenced by the rows of its preset
                // document, after those added from the DRAROLIO codes. A DRAROLIO already added by
                // a code or by an earlier preset is kept once.
                var DRAROLIO_preset_codes = drarolio_preset.Split(';');
                foreach (var code in DRAROLIO_preset_codes)
                {
                    if (drarolio_preset_chache_ref.ContainsKey(code.Trim()))
                    {
                        // add data
                        foreach (var item in drarolio_preset_chache_ref[code.Trim()])
                        {
                            if (!DRAROLIOList.ContainsKey(item.ID)) DRAROLIOList.Add(item.ID, item);
                        }
                    }
                    else
                    {
                        var doc = StaticHelpers.GetSELTARENByCode(dataReadHelper.Manager, code); //дает ID и Сode
                        if (doc != null)
                        {
                            var SELTAREN_DocumentRow = (SELTAREN.Document)dataReadHelper.Manager.DocumentById(doc, true); //Загружаем документ SELTAREN.Document с известным ID
                            if (SELTAREN_DocumentRow != null)
                            {
                                List<IDocumentInfo> mls = new List<IDocumentInfo>();

                                foreach (SELTAREN.SELTAREN_LIST row in SELTAREN_DocumentRow.SELTAREN_LISTCollection.UnfilteredRows)//row-отдельный запись предустановки
                                {
                                    // Rows with an empty DRAROLIO reference are skipped and do not
                                    // enter the cached list.
                                    if (!row.FIELD_DRAROLIORef.IsEmpty) //берем из поля DRAROLIO, находящееся в SELTAREN, значение - ID из массива QUAVEVIA
                                    {
                                        var drarolio_row = row.FIELD_DRAROLIORef.DocumentInfo;
                                        mls.Add(drarolio_row); // for cache
                                        //add data
                                        if (!DRAROLIOList.ContainsKey(drarolio_row.ID)) DRAROLIOList.Add(drarolio_row.ID, drarolio_row);
                                    }
                                }

                                // An empty list is also cached, so a preset with no DRAROLIO rows is
                                // not reloaded.
                                drarolio_preset_chache_ref.Add(code.Trim(), mls); // for cache
                            }
                        }
                    }
                }
            }
            return DRAROLIOList;
        }


        /// <summary>
        /// Value-only overload used when the per-DRAROLIO breakdown text is not needed.
        /// </summary>
        public static Decimal? CalculateOneMethodics(
            DataReadHelper dataReadHelper,
            ReportPeriodInfo period,
            BRARELOR.enumIXRIFEN_CALCULATE_TYPE cal_to,
            String methodic,
            String drarolio_set,
            String drarolio_preset,
            Dictionary<string, IDocumentInfo> drarolio_chache_ref,
            Dictionary<string, List<IDocumentInfo>> drarolio_preset_chache_ref)
        {
            // Passes DoInfostring as false, so the text part stays empty and only Item1 is used.
            return CalculateOneMethodics(dataReadHelper, period, cal_to, methodic, drarolio_set, drarolio_preset, drarolio_chache_ref, drarolio_preset_chache_ref, false).Item1;
        }


        /// <summary>
        /// Returns the combined value and, when DoInfostring is set, a text listing each DRAROLIO brief
        /// with its own result.
        /// </summary>
        public static Tuple<Decimal?, String> CalculateOneMethodics(
                    DataReadHelper dataReadHelper,
                    ReportPeriodInfo period,
                    BRARELOR.enumIXRIFEN_CALCULATE_TYPE cal_to,
                    String methodic,
                    String drarolio_set,
                    String drarolio_preset,
                    Dictionary<string, IDocumentInfo> drarolio_chache_ref,
                    Dictionary<string, List<IDocumentInfo>> drarolio_preset_chache_ref,
                    Boolean DoInfostring)
        {

            Decimal? av;
            av = null;
            string infostring = string.Empty;

            Dictionary<Guid, IDocumentInfo> DRAROLIOList = CalculateOneMethodicsGetDRAROLIOList(dataReadHelper, drarolio_set, drarolio_preset, drarolio_chache_ref, drarolio_preset_chache_ref);

            // With no DRAROLIO, the methodic is calculated once with Guid.Empty and cal_to plays
            // no part. The info text then shows a fixed label, the value or null, and the methodic
            // text on the next line.
            if (DRAROLIOList.Count == 0)
            {
                av = CommonCalculator.CalculateUnparsed(methodic, dataReadHelper, null, Guid.Empty);
                if (DoInfostring)
                {
                    infostring = "Этот отчёт: ";
                    if (av.HasValue)
                        infostring += av.Value.ToString();
                    else
                        infostring += "null";
                    infostring = infostring + Environment.NewLine + methodic;
                }
            }
            else
            {
                List<Decimal?> results = new List<decimal?>();
                List<String> infostrings = new List<string>();

                Boolean AllNullable = true;
                // Results and briefs are added in the same pass, so index k of infostrings matches
                // index k of results when the text is built below. AllNullable stays true only if
                // every DRAROLIO gave null.
                foreach (IDocumentInfo m_item in DRAROLIOList.Values)
                {
                    Decimal? res = CommonCalculator.CalculateUnparsed(methodic, dataReadHelper, null, m_item.ID);
                    results.Add(res);
                    if (DoInfostring)
                    {
                        infostrings.Add(m_item.Brief);
                    }
                    if (res.HasValue) AllNullable = false;
                }

                // Any operator without a case here leaves av null. In each case null results are
                // left out, and an all-null set gives null rather than zero.
                switch (cal_to)
                {
                    case BRARELOR.enumIXRIFEN_CALCULATE_TYPE.SUM:
                    // CONCAT is summed here too, for callers that pass it to this numeric path.
                    case BRARELOR.enumIXRIFEN_CALCULATE_TYPE.CONCAT:
                        // Sum of the non-null results: 2, null and 5 give 7.
                        if (AllNullable) av = null; else
                        {
                            av = 0;
                            foreach (Decimal? val in results)
                            {
                                if (val.HasValue)
                                    av += val;
                            }
                        }
                        break;

                    //sqrt 
                    case BRARELOR.enumIXRIFEN_CALCULATE_TYPE.MEANDEV:
                        // Square root of the mean of squares over the non-null results: 3, null
                        // and 4 give 9 + 16 = 25, then 25 / 2 = 12.5, and the square root is about
                        // 3.5355. i is at least 1 here because some result is non-null. The work
                        // is done in double, and a failed conversion back to decimal makes the
                        // result null.
                        if (AllNullable) av = null; else
                        {
                            av = 0;
                            int i = 0;
                            foreach (Decimal? val in results)
                            {
                                if (val.HasValue)
                                {
                                    av += (val * val);
                                    i++;
                                }
                            }
                            try
                            {
                                double d = Convert.ToDouble(av);
                                d = d / i;
                                av = Convert.ToDecimal(Math.Sqrt(d));
                            }
                            catch
                            {
                                av = null;
                            }
                        }
                        break;

                    case BRARELOR.enumIXRIFEN_CALCULATE_TYPE.AVERAGE:
                        // Mean of the non-null results only: 3, null and 4 give 7 / 2 = 3.5, not 7
                        // / 3. i is at least 1 because some result is non-null, and any exception
                        // in the division gives null.
                        if (AllNullable) av = null; else
                        {
                            av = 0;
                            int i = 0;
                            foreach (Decimal? val in results)
                            {
                                if (val.HasValue)
                                {
                                    av += val;
                                    i++;
                                }
                            }
                            try
                            {
                                av = av / (Decimal)i;
                            }
                            catch
                            {
                                av = null;
                            }
                        }
                        break;
                }

                // Writes one line per DRAROLIO as brief, colon and value, with null results shown
                // as the word null.
                if (DoInfostring)
                {
                    int cal_i = 0;
                    foreach (string istr in infostrings)
                    {
                        infostring = infostring + istr + " : " + (results[cal_i].HasValue ? results[cal_i].Value.ToString() : " null ") + Environment.NewLine;
                        cal_i++;
                    }
                }
            }

            return new Tuple<decimal?, string>(av, infostring);
        }



        /// <summary>
        /// Progress position used by CalculateReportMethodics; it starts at 0 on a new builder.
        /// </summary>
        Int32 idx = 0;
    }
}
