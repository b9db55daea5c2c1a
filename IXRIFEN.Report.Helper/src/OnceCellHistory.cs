/*
 * Builds the trail behind one report cell's value, either as structured data or as display text.
 * For a report flagged as summary or sub-summary, it reads the same cell from each linked report
 * of the matching link subtype and combines the values it finds. The cell is addressed by its
 * piece, table, row and header codes. For a calculated report, it finds the cell's methodic in the
 * methodics JSON and runs CalculateOneMethodics once. GetCellHistoryEx returns a tuple that
 * CellHistoryExToString turns into text, while GetCellHistory produces text directly along the
 * same paths.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.JSON;
using BELLERIA.BLL.Document;
using enumBoolean = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// All members are static, so nothing is read from or stored in an IXRIFENInformerBase
    /// instance.
    /// </summary>
    public class OnceCellHistory : IXRIFENInformerBase
    {
        /// <summary>
        /// Получение истори сложения для ячейки
        /// </summary>
        /// <returns>Item1 = Resulting value , 
        /// 
        /// set of items - SUBJECT_NAME,VALUE
        /// Item = RESULT,VALUE</returns>
        public static Tuple<decimal?, List<Tuple<string,decimal?>>> GetCellHistoryEx(BELLERIA.BLL.Objects.RALDEVIK.Document report, DataReadHelper DataReadHelper, JsonableElement data_root, JsonableElement struct_root, JsonableElement rules_root, JsonableElement methodics_root, IXRIFENCellItem cell)
        {
            // Collects one (subject name, value) pair per matching link, or a single (text,
            // result) pair in the calculated branch; the list is returned even when the total is
            // null.
            List<Tuple<string, decimal?>> setValues = new List<Tuple<string, decimal?>>();

            // Only the first info row is read, and its flags are tested in order: a report marked
            // both summary and sub-summary takes the summary branch, and the calculated branch
            // runs only when neither flag is set.
            var repInfo = report.RALDEVIK_INFOCollection[0, true];
            if (repInfo.IsSummary == enumBoolean.Yes)  
            {
                object total = null;

                // UnfilteredRows walks every linked row, but only links of subtype SUMMARY count,
                // so a report with none gives an empty list and a null result.
                foreach (RALDEVIK_LINKED link in report.RALDEVIK_LINKEDCollection.UnfilteredRows)
                {
                    if (link.IXRIFENSubType == enumMRI_LNK_TYPE.SUMMARY)
                    {
                        {
                            string subjectName = link.FIELD_DRAROLIORef.Summary;
                            decimal? val = null;
                            Guid linkedReportId = link.FIELD_ReportRef.DocumentID;
                            // Fetches the row directly from the linked report by its document ID.
                            // A null row, a missing header code or a null value all leave val
                            // null, but the subject is still added, so every SUMMARY link appears
                            // once in the list.
                            JsonableElement rangeCell = StaticHelpers.GetReportJSONRowDirect(report.Manager, linkedReportId, cell.PieceCode, cell.TableCode, cell.RowCode);
                            if (rangeCell != null)
                            {
                                if (rangeCell.PropertiesDictionary.ContainsKey(cell.HeaderCode))
                                {
                                    object obj = rangeCell.PropertiesDictionary[cell.HeaderCode].Value;
                                    if (obj != null)
                                    {
                                       // total stays null until the first non-null value, after
                                       // which AppendDigital folds each value into it; the list
                                       // entry gets the same value as a decimal. Example: links
                                       // A=10, B with no row and C=5 give [(A,10),(B,null),(C,5)],
                                       // and Item1 is built from 10 and 5 through AppendDigital.
                                       total = StaticHelpers.AppendDigital(total, obj);
                                       val = StaticHelpers.FastObject2Decimal(obj);
                                    }
                                }
                            }
                            setValues.Add(new Tuple<string, decimal?>(subjectName, val));
                        }
                    }
                }

                // The list is returned in both cases; only Item1 depends on whether any value was
                // found.
                if (total != null)
                {
                    decimal? resultVal = StaticHelpers.FastObject2Decimal(total);
                    return new Tuple<decimal?, List<Tuple<string, decimal?>>>(resultVal, setValues);
                }
                return new Tuple<decimal?, List<Tuple<string, decimal?>>>(null, setValues);
            }
            else if (repInfo.IsSubSummary == enumBoolean.Yes)
            {
                // Same steps as the summary branch but filtered to SUBSUMMARY links; a change to
                // one branch has to be repeated in the other, and in GetCellHistory, to keep the
                // outputs consistent.
                object total = null;
                foreach (RALDEVIK_LINKED link in report.RALDEVIK_LINKEDCollection.UnfilteredRows)
                {
                    if (link.IXRIFENSubType == enumMRI_LNK_TYPE.SUBSUMMARY)
                    {
                        {
                            string subjectName = link.FIELD_DRAROLIORef.Summary;
                            decimal? val = null;
                            Guid linkedReportId = link.FIELD_ReportRef.DocumentID;
                            JsonableElement rangeCell = StaticHelpers.GetReportJSONRowDirect(report.Manager, linkedReportId, cell.PieceCode, cell.TableCode, cell.RowCode);
                            if (rangeCell != null)
                            {
                                if (rangeCell.PropertiesDictionary.ContainsKey(cell.HeaderCode))
                                {
                                    object obj = rangeCell.PropertiesDictionary[cell.HeaderCode].Value;
                                    if (obj != null)
                                    {
                                        total = StaticHelpers.AppendDigital(total, obj);
                                        val = StaticHelpers.FastObject2Decimal(obj);
                                    }
                                }
                            }
                            setValues.Add(new Tuple<string, decimal?>(subjectName, val));
                        }
                    }
                }

                if (total != null)
                {
                    decimal? resultVal = StaticHelpers.FastObject2Decimal(total);
                    return new Tuple<decimal?, List<Tuple<string, decimal?>>>(resultVal, setValues);
                }
                return new Tuple<decimal?, List<Tuple<string, decimal?>>>(null, setValues);
            }
            else if (repInfo.IsCalculated == enumBoolean.Yes && methodics_root != null)
            {
                // Looks up the methodics entry whose Cell property equals cell.To4String(); with
                // no match the method falls through to the final return null.
                JsonableElement mcell = (JsonableElement)JSONHelper.FindElementOneLevelRevers(methodics_root.CollectionsDictionary["RALDEVIK_CALC_METHODICS"],
                                "RALDEVIK_CALC_METHODICS", "Cell", cell.To4String());
                if (mcell != null)
                {
                    string methodic = mcell.PropertiesDictionary["Methodic"].Value.ToString();
                    // Operator is unboxed as int before the enum cast, so the stored value must be
                    // a boxed int for the cast to succeed.
                    enumIXRIFEN_CALCULATE_TYPE op = (enumIXRIFEN_CALCULATE_TYPE)(int)mcell.PropertiesDictionary["Operator"].Value;
                    string subject = mcell.PropertiesDictionary["Subject"].Value.ToString();
                    string preset = mcell.PropertiesDictionary["Preset"].Value.ToString();

                    Dictionary<string, IDocumentInfo> foundedDoc = new Dictionary<string, IDocumentInfo>();
                    Dictionary<string, List<IDocumentInfo>> foundedDocAdd = new Dictionary<string, List<IDocumentInfo>>();
                    // DONOT returns null before any calculation, the same result as a report with
                    // no matching flag, so callers cannot tell these cases apart from the return
                    // value.
                    if (op == enumIXRIFEN_CALCULATE_TYPE.DONOT)
                    {
                        return null;
                    }

                    // Both dictionaries start empty on each call and are handed to
                    // CalculateOneMethodics; they are cleared and released right afterwards, so
                    // nothing recorded in them carries over to the next cell.
                    Tuple<decimal?, string> res =  CalculateReportBuilder.CalculateOneMethodics(DataReadHelper, DataReadHelper.Period, op,
                        methodic, subject, preset, foundedDoc, foundedDocAdd, true);

                    foundedDoc.Clear();
                    foundedDocAdd.Clear();
                    foundedDoc = null;
                    foundedDocAdd = null;

                    // The text part of the calculation result becomes the only list entry, paired
                    // with the same value that is returned as Item1.
                    setValues.Add(new Tuple<string,decimal?>(res.Item2,res.Item1));

                    return new Tuple<decimal?, List<Tuple<string, decimal?>>>(res.Item1, setValues);
                }
            }
            // Reached when no flag matches, when methodics_root is null, or when the cell has no
            // methodic entry.
            return null;
        }


        /// <summary>
        /// Конвертация результата функции GetCellHistoryEx в строку
        /// </summary>
        public static string CellHistoryExToString(BELLERIA.BLL.Objects.RALDEVIK.Document report, Tuple<decimal?, List<Tuple<string, decimal?>>> historyEx, JsonableElement methodics_root)
        {
            // The report's flags decide the layout, so pass the same report that produced
            // historyEx; when no flag matches, the result stays empty.
            string history = string.Empty;
            var repInfo = report.RALDEVIK_INFOCollection[0, true];
            if (repInfo.IsSummary == enumBoolean.Yes || repInfo.IsSubSummary == enumBoolean.Yes)  
            {
                if (historyEx.Item2 != null)
                {
                    foreach (var hitem in historyEx.Item2)
                    {
                        // Each entry becomes "name : value" on its own line, with nothing after
                        // the colon for a null value. Example: [(A,10),(B,null)] with Item1 10
                        // gives the lines "A : 10", "B : " and "= 10".
                        history += hitem.Item1+" : ";
                        if (hitem.Item2 != null && hitem.Item2.HasValue)
                        {
                            history += hitem.Item2.ToString();
                        }
                        history += Environment.NewLine;
                    }
                    // The result line has no trailing newline, and a null Item1 prints "= null".
                    if (historyEx.Item1 != null && historyEx.Item1.HasValue) history += "= "+historyEx.Item1.ToString();
                    else history += "= null";
                }
                else
                {
                    // A null list prints only "null", without a result line.
                    history = "null";
                }
            }
            else if (repInfo.IsCalculated == enumBoolean.Yes && methodics_root != null)
            {
                if (historyEx.Item2 != null)
                {
                    foreach (var hitem in historyEx.Item2)
                    {
                        // In the calculated layout the newline comes right after the colon, so the
                        // value starts the next line and the "= " result line follows it with no
                        // separator in between.
                        history += hitem.Item1+" : "+Environment.NewLine;
                        if (hitem.Item2 != null && hitem.Item2.HasValue)
                        {
                            history += hitem.Item2.ToString();
                        }
                    }
                    if (historyEx.Item1 != null && historyEx.Item1.HasValue) history += "= " + historyEx.Item1.ToString();
                    else history += "= null";
                }
                else
                {
                    history = "null";
                }
            }
            return history;
        }




        // Получить историю вычисления для ячейки (в виде строки) 
        public static string GetCellHistory(BELLERIA.BLL.Objects.RALDEVIK.Document report, DataReadHelper DataReadHelper, JsonableElement data_root, JsonableElement struct_root, JsonableElement rules_root, JsonableElement methodics_root, IXRIFENCellItem cell)
        {
            // Takes the same branches as GetCellHistoryEx but builds the text while reading, so
            // its format differs. Values are written as decimal text, but the final line uses
            // total.ToString() on the combined object rather than a decimal conversion.
            var repInfo = report.RALDEVIK_INFOCollection[0, true];
            if (repInfo.IsSummary == enumBoolean.Yes)  
            {
                object total = null;
                string history = string.Empty;

                foreach (RALDEVIK_LINKED link in report.RALDEVIK_LINKEDCollection.UnfilteredRows)
                {
                    if (link.IXRIFENSubType == enumMRI_LNK_TYPE.SUMMARY)
                    {
                        // The subject label is written before the lookup, so a link whose row,
                        // header or value is missing still produces "name : " with an empty value.
                        history += link.FIELD_DRAROLIORef.Summary + " : ";
                        Guid linkedReportId = link.FIELD_ReportRef.DocumentID;
                        JsonableElement rangeCell = StaticHelpers.GetReportJSONRowDirect(report.Manager, linkedReportId, cell.PieceCode, cell.TableCode, cell.RowCode);
                        if (rangeCell != null)
                        {
                            if (rangeCell.PropertiesDictionary.ContainsKey(cell.HeaderCode))
                            {
                                object obj = rangeCell.PropertiesDictionary[cell.HeaderCode].Value;
                                if (obj != null)
                                {
                                    total = StaticHelpers.AppendDigital(total, obj);
                                    history += StaticHelpers.FastObject2Decimal(obj).ToString();
                                }
                            }
                        }
                        history += Environment.NewLine;
                    }
                }

                // A null total, meaning no link had a value, ends the text with "= null".
                if (total != null) history += "= " + total.ToString();
                else history += "= null";
                return history;
            }
            else if (repInfo.IsSubSummary == enumBoolean.Yes)  
            {
                // Sub-summary twin of the branch above, limited to SUBSUMMARY links.
                object total = null;
                string history = string.Empty;

                foreach (RALDEVIK_LINKED link in report.RALDEVIK_LINKEDCollection.UnfilteredRows)
                {
                    if (link.IXRIFENSubType == enumMRI_LNK_TYPE.SUBSUMMARY)
                    {
                        history += link.FIELD_DRAROLIORef.Summary + " : ";
                        Guid linkedReportId = link.FIELD_ReportRef.DocumentID;
                        JsonableElement rangeCell = StaticHelpers.GetReportJSONRowDirect(report.Manager, linkedReportId, cell.PieceCode, cell.TableCode, cell.RowCode);
                        if (rangeCell != null)
                        {
                            if (rangeCell.PropertiesDictionary.ContainsKey(cell.HeaderCode))
                            {
                                object obj = rangeCell.PropertiesDictionary[cell.HeaderCode].Value;
                                if (obj != null)
                                {
                                    total = StaticHelpers.AppendDigital(total, obj);
                                    history += StaticHelpers.FastObject2Decimal(obj).ToString();
                                }
                            }
                        }
                        history += Environment.NewLine;
                    }
                }

                if (total != null) history += "= " + total.ToString();
                else history += "= null";
                return history;
            }
            else if (repInfo.IsCalculated == enumBoolean.Yes && methodics_root != null)
            {
                JsonableElement mcell = (JsonableElement)JSONHelper.FindElementOneLevelRevers(methodics_root.CollectionsDictionary["RALDEVIK_CALC_METHODICS"],
                                "RALDEVIK_CALC_METHODICS", "Cell", cell.To4String());

                if (mcell != null)
                {
                    string methodic = mcell.PropertiesDictionary["Methodic"].Value.ToString();
                    enumIXRIFEN_CALCULATE_TYPE op = (enumIXRIFEN_CALCULATE_TYPE)(int)mcell.PropertiesDictionary["Operator"].Value;
                    string subject = mcell.PropertiesDictionary["Subject"].Value.ToString();
                    string preset = mcell.PropertiesDictionary["Preset"].Value.ToString();

                    Dictionary<string, IDocumentInfo> foundedDoc = new Dictionary<string, IDocumentInfo>();
                    Dictionary<string, List<IDocumentInfo>> foundedDocAdd = new Dictionary<string, List<IDocumentInfo>>();
                    if (op == enumIXRIFEN_CALCULATE_TYPE.DONOT)
                    {
                        // DONOT yields an empty string here, the same as the no-history result at
                        // the end of the method.
                        return string.Empty;
                    }

                    Tuple<decimal?, string> res = CalculateReportBuilder.CalculateOneMethodics(DataReadHelper, DataReadHelper.Period, op,
                        methodic, subject, preset, foundedDoc, foundedDocAdd, true);

                    foundedDoc.Clear();
                    foundedDocAdd.Clear();
                    foundedDoc = null;
                    foundedDocAdd = null;

                    // The text starts with a "Результат" line holding the value or null, then
                    // appends the text returned by CalculateOneMethodics unchanged.
                    if (res.Item1 != null)
                    {
                        string resHist = "Результат : " + res.Item1.Value.ToString() + Environment.NewLine;
                        resHist += res.Item2;

                        return resHist;
                    }
                    else
                    {
                        return "Результат : null" + Environment.NewLine + res.Item2;
                    }
                }
            }
            return string.Empty;
        }




    }
}
