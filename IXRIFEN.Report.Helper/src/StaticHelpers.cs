/*
 * Static helpers for statistical report documents. They cover forcing status changes, resetting
 * approvers, and rewriting formula text: changing form codes and turning cell addresses into
 * readable descriptions. They also look up templates, rule sets and existing reports through the
 * document manager, align and shift report periods, navigate parsed report JSON by piece, table
 * and row code, and run rule recalculation in two passes. The class holds no fields. Shared state
 * exists only where callers pass it in, such as the ReportCache dictionary that
 * CellUnparsed2ViewableText fills, or where it is stored on a report document, as the
 * GetReportJSON* methods do with parsed JSON. All the GetExistsReport*, GetExistsReportsByPeriod*
 * and IsReportExists methods reach their query through GetExistsReportsDataViewWithFilter.
 * GetShiftedPeriod4Code combines GetPeriodFromReportCode, SyncReportPeriods and ShiftPeriodInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.BRIVEVEL;
using BELLERIA.BLL.Objects.SELTAREN;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Common;
using BELLERIA.JSON;
using IXRIFEN.Report.JSON;
using IXRIFEN.Report.Helper.RulesProcessor;
using enumRaldeVikInterval = BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    /// The class declares no fields, so each method works only from its arguments, the document
    /// manager it is given, and the documents those reach.
    /// </summary>
    public class StaticHelpers
    {
        /// <summary>
        /// The result is true when no form code is given, when Subjects is missing, or when
        /// Subjects lists fewer than two entries. Only a list of two or more, such as "A;B",
        /// restricts the control to its members.
        /// </summary>
        public static bool IsThisControleForDRAROLIOCode(string DRAROLIOCode, JsonableElement j_elem_one_control)
        {
            bool result = true;

            if (!string.IsNullOrWhiteSpace(DRAROLIOCode))
            {
                if(j_elem_one_control.PropertiesDictionary.ContainsKey("Subjects"))
                {
                    // The null-conditional chain gives null when the Subjects value itself is
                    // null. That skips the membership test and leaves the result true.
                    var ss = j_elem_one_control.PropertiesDictionary["Subjects"].Value?.ToString().Split(';');

                    if(ss != null && ss.Length > 1)
                    {
                        // Contains compares whole entries exactly after the split, without
                        // trimming or case folding. For example, Subjects "A; B" splits into "A"
                        // and " B", so code "B" is not found and the result is false.
                        if(!ss.Contains(DRAROLIOCode))
                        {
                            result = false;
                        }
                    }
                }
            }
            

            return result;
        }
        /// <summary>
        /// The count guard keeps an empty approver list away from ResetApproversCollection. For a
        /// non-empty list, that method needs the report's first info row to exist.
        /// </summary>
        public static void ResetApprovers(BELLERIA.BLL.Objects.RALDEVIK.Document Report)
        {
            if (Report.RALDEVIK_ApproverCollection.UnfilteredCount > 0)
            {
                ResetApproversCollection(Report.RALDEVIK_ApproverCollection);
            }
        }
        public static void ResetApproversCollection(RALDEVIK_ApproverCollection raldeVik_ApproverCollection)
        {
            // Sorting by Sequence makes the first row the first approver, and that approver is
            // copied to the report info.
            raldeVik_ApproverCollection.Sort = "Sequence";
            // This requires the report to have at least one info row.
            var current_info = ((BELLERIA.BLL.Objects.RALDEVIK.Document)raldeVik_ApproverCollection.Document).RALDEVIK_INFOCollection[0];

            bool fillMainInfo = true;
            foreach (RALDEVIK_Approver ixrifen_appr in raldeVik_ApproverCollection.UnfilteredRows)
            {
                // fillMainInfo is true only on the first pass, so only the first row visited is
                // copied into the info row, and the info row is saved once. Every later row only
                // has its approval flag handled below.
                if (fillMainInfo)
                {
                    fillMainInfo = false;

                    current_info.FIELD_ApproverRef.AssignValue(ixrifen_appr.FIELD_ApproverRef.RowInfo);
                    current_info.Save();
                }

                //Обнулить признак одобрения
                if (ixrifen_appr.IsApproved == BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes)
                {
                    // Only rows currently set to Yes are changed and saved, so rows that are
                    // already No are not written again.
                    ixrifen_appr.IsApproved = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;
                    ixrifen_appr.Save();
                }
            }
        }
        /// <summary>
        /// The result is false only when ReadOnly cannot be cleared or a ChangeStatus step fails.
        /// The report is walked through intermediate statuses one at a time rather than set
        /// directly to StatusID_Utverzhdyon.
        /// </summary>
        public static bool ChangeStatusToApprocedForce(IMEIInformerProxy informer, BELLERIA.BLL.Objects.RALDEVIK.Document report)
        {
            bool result = true;

            // Clearing ReadOnly can be refused, so the flag is read again. The method stops if it
            // is still set.
            if (report.ReadOnly)
            {
                report.ReadOnly = false;
                if (report.ReadOnly)
                {
                    informer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_DOCUMENT_READONLY);
                    return false;
                }
            }

            // The processing notice is sent before the StatusID_Utverzhdyon check, so it also
            // appears for reports that need no change.
            informer?.Do_OnExtraInfo(string.Format(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REPORT_PROCESSING, report.Summary));

            // An already approved report counts as success without any change.
            if (report.StatusID == Constants.StatusID_Utverzhdyon)
                return true;

            // There are two paths to approval. A draft goes to approval and then to approved. A
            // refused report goes to rework, then approval, then approved. If a step fails, result
            // becomes false and the later steps do not run. Other statuses return true unchanged.
            if(report.StatusID == Constants.StatusID_CHERNOVIK)
            {
                // Each later block re-reads StatusID after the previous step, so the blocks chain.
                // StatusID_CHERNOVIK becomes StatusID_Utverzhdenie here, and the last block then
                // moves it to StatusID_Utverzhdyon. The order of these blocks must follow the
                // status path.
                result = report.DocumentStatus.ChangeStatus(Constants.StatusID_Utverzhdenie);
            }

            // A report in StatusID_Otkaz moves to StatusID_Dorabotka here, and the next block
            // picks it up in that same call.
            if (report.StatusID == Constants.StatusID_Otkaz)
            {
                result = report.DocumentStatus.ChangeStatus(Constants.StatusID_Dorabotka);
            }

            // The non-short-circuit & evaluates both sides, but no status changes unless result is
            // still true.
            if (report.StatusID == Constants.StatusID_Dorabotka & result)
            {
                result = report.DocumentStatus.ChangeStatus(Constants.StatusID_Utverzhdenie);
            }

            if (report.StatusID == Constants.StatusID_Utverzhdenie & result)
            {
                result = report.DocumentStatus.ChangeStatus(Constants.StatusID_Utverzhdyon);
            }

            return result;
        }

        public static bool ChangeStatusToDoraborkaForce(IMEIInformerProxy informer, BELLERIA.BLL.Objects.RALDEVIK.Document report, bool from_draft)
        {
            // retVal starts false, so any status outside the listed set returns false with no
            // change and no message. For example, a StatusID_CHERNOVIK report with from_draft
            // false returns false.
            bool retVal = false;

            if (report.ReadOnly)
            {
                report.ReadOnly = false;
                if (report.ReadOnly)
                {
                    informer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_DOCUMENT_READONLY);
                    return retVal;
                }
            }

            // A report already in rework counts as success.
            if (report.StatusID == Constants.StatusID_Dorabotka)
                return true;

            // A draft is sent to rework only when from_draft is set. It first passes through
            // approval, and the result of that step is overwritten by the rework step.
            if (report.StatusID == Constants.StatusID_Otkaz || report.StatusID == Constants.StatusID_Utverzhdyon || report.StatusID == Constants.StatusID_Utverzhdenie || (from_draft && report.StatusID == Constants.StatusID_CHERNOVIK))
            {
                // Unlike ChangeStatusToApprocedForce, the processing notice is sent only for
                // reports that this method will try to change.
                informer?.Do_OnExtraInfo(string.Format(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REPORT_PROCESSING, report.Summary));

                if (report.StatusID == Constants.StatusID_CHERNOVIK)
                {
                    retVal = report.DocumentStatus.ChangeStatus(Constants.StatusID_Utverzhdenie);
                }

                // Both a StatusID_CHERNOVIK report that has just moved to StatusID_Utverzhdenie
                // and any report already in a listed status reach this single step to
                // StatusID_Dorabotka.
                retVal = report.DocumentStatus.ChangeStatus(Constants.StatusID_Dorabotka);

                // The approver flags are touched only after the report has actually reached
                // StatusID_Dorabotka. A failed change leaves them as they were and sends the error
                // message.
                if (retVal)
                {
                    // After rework, every approval flag is cleared, so approval starts over.
                    if (report.RALDEVIK_ApproverCollection.UnfilteredCount > 0)
                    {
                        report.RALDEVIK_ApproverCollection.Sort = "Sequence";

                        // Every row is set to No, whatever its current value, and the info row's
                        // approver reference is left unchanged.
                        foreach (RALDEVIK_Approver ixrifen_appr in report.RALDEVIK_ApproverCollection.UnfilteredRows)
                        {
                            ixrifen_appr.IsApproved = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;
                        }
                    }
                }
                else
                {
                    informer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_STATUS_CHANGE);
                }
            }

            return retVal;
        }

        private static void SendMail_SendedToDorabotka(BELLERIA.BLL.Objects.RALDEVIK.Document docuemnt)
        {
            // Every failure, including a missing email or mail errors, is swallowed, so sending
            // mail never affects the caller.
            try
            {
                // Only the first info row and its QUAVEVIA_Ref are used. A reference that is not a
                // QUAVEVIA Document fails the as-cast and sends nothing.
                var info = docuemnt.RALDEVIK_INFOCollection[0];
                var drarolio = info.QUAVEVIA_Ref as BELLERIA.BLL.Objects.QUAVEVIA.Document;
                if (drarolio != null)
                {
                    // The recipient is taken from the first QUAVEVIA row. A blank or
                    // whitespace-only address skips sending.
                    var quavevia = drarolio.QUAVEVIACollection[0];
                    if (!string.IsNullOrWhiteSpace(quavevia.email))
                    {
                        var s = quavevia.email;

                        // The body template receives the report name as argument 0 and the period
                        // text from MailHelper.GetReportPeriodDefinition as argument 1.
                        var body = string.Format(IXRIFEN.Resources.IXRIFEN.MailSubsystem.Resource.SendBodyDorabotka, docuemnt.Name,
                            MailHelper.GetReportPeriodDefinition(docuemnt));

                        MailHelper.SendMessage(docuemnt.Manager, s,  IXRIFEN.Resources.IXRIFEN.MailSubsystem.Resource.SendSubjectDorabortka, body, false, null);
                    }
                }
            }
            catch { }
        }

        public static int GetCloseSymbolPositionIncludeStart(string Text2Search, int start_index, char brasket_open, char brasket_close)
        {
            // start_index points at the opening bracket itself, so the search begins one character
            // after it.
            start_index++;
            return  GetCloseSymbolPositionExcludeStart(Text2Search, start_index, brasket_open, brasket_close);
        }

        public static int GetCloseSymbolPositionExcludeStart(string Text2Search, int start_index, char brasket_open, char brasket_close)
        {

            // The count starts at 1 because the opening bracket is treated as already consumed.
            // The method returns the index of the bracket that balances it, or -1 if none does.
            // For example, in "(a(b)c)" a search from index 1 returns 6.
            int result = -1, brasket_count = 1;

            // Only the balance count decides the result. An opening bracket met on the way raises
            // the count, so its own closing bracket does not end the search. If both bracket
            // characters are the same, each occurrence adds one and then subtracts one, the count
            // stays at 1, and -1 is returned.
            for (int i = start_index; i < Text2Search.Length; i++)
            {
                char myChar = Text2Search[i];

                if (myChar == brasket_open)
                    brasket_count++;
                if (myChar == brasket_close)
                    brasket_count--;

                // A count of zero means the bracket consumed before the search is balanced. The
                // first index where that happens is returned, so later brackets are not examined.
                if (brasket_count == 0)
                {
                    result = i;
                    break;
                }
            }

            return result;

        }
        public static string ChangeViewableFormulaReportCode(string UnparsedFormula, string old_report_controle_code, string new_report_controle_code)
        {
            string SearchPattern = $@"форм. ";
            // IgnoreCase lets the prefix match in any letter case. Because varTo reuses the
            // matched text, the original case of the prefix is kept in the output.
            Regex myRegExSearch = new Regex(SearchPattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            MatchCollection titlesFound = myRegExSearch.Matches(UnparsedFormula);

            Dictionary<string, string> report_change = new Dictionary<string, string>();

            foreach (Match match_found in titlesFound)
            {
                // Each match is the "форм. " prefix. The form code runs from the end of the prefix
                // up to the next comma. For example, with old "12" and new "15", "форм. 12,"
                // becomes "форм. 15,".
                var match_string = UnparsedFormula.Substring(match_found.Index, match_found.Length);

                // The comma is searched from one character past the match start, so it is the
                // first comma after the prefix. A prefix with no later comma leaves that part of
                // the formula untouched.
                var close_comma_index = UnparsedFormula.IndexOf(',', match_found.Index + 1);

                if (close_comma_index > 0)
                {
                    // The code is trimmed only for the comparison. For example, "форм.  12 ," with
                    // old "12" gives varFrom "форм.  12 ," (from the prefix through the comma) and
                    // varTo "форм. 15,", so the spacing around the code is normalised in the
                    // output.
                    var inctance_report_code = UnparsedFormula.Substring(match_found.Index + match_found.Length, close_comma_index - (match_found.Index + match_found.Length));

                    if(inctance_report_code.Trim() == old_report_controle_code)
                    {
                        string varFrom = UnparsedFormula.Substring(match_found.Index,  close_comma_index - match_found.Index + 1);

                        // The trimmed prefix plus one space rebuilds the usual form, however many
                        // spaces the source had after the prefix.
                        string varTo = match_string.Trim() + " " + new_report_controle_code + ",";

                        // Identical fragments are stored once. Replace then rewrites every
                        // occurrence of each fragment at the same time.
                        if (!report_change.ContainsKey(varFrom))
                        {
                            report_change.Add(varFrom, varTo);
                        }
                    }
                }

            }

            foreach (var ppair in report_change)
            {
                // Each key already contains the prefix and its comma, so a replacement only
                // rewrites complete prefix-code-comma fragments and never touches a bare code
                // elsewhere in the formula.
                UnparsedFormula = UnparsedFormula.Replace(ppair.Key, ppair.Value);
            }

            return UnparsedFormula;

        }

        public static string ChangeFormulaReportID(string UnparsedFormula, string old_report_code, string new_report_code)
        {

            int bracket_pos_start = 0, bracket_pos_end = 0;
            string return_string = string.Empty;
            return_string = UnparsedFormula;

            // The first brace is looked up in the input, which still equals return_string because
            // nothing has been replaced yet.
            bracket_pos_start = UnparsedFormula.IndexOf('{');

            if (bracket_pos_start >= 0)
            {
                while (bracket_pos_start >= 0)
                {
                    string return_string_client = string.Empty;

                    // The closing brace is searched from the current opening brace. For "{A;B}" at
                    // index 0 it returns 4, and the address text is "A;B".
                    var close_pos = return_string.IndexOf('}', bracket_pos_start);

                    if (close_pos < 0)
                    {
                        // An opening brace with no closing brace after it is skipped, and scanning
                        // moves to the next '{' instead of ending the method.
                        bracket_pos_start = return_string.IndexOf('{', bracket_pos_start + 1);
                    }
                    else
                    {
                        // The address excludes both braces. It is rebuilt in full by
                        // cell.ToString, so the replacement is whatever text the cell item
                        // produces for that address.
                        string cell_address = return_string.Substring(bracket_pos_start + 1, close_pos - bracket_pos_start - 1);

                        // The old code is passed as the default report, so local addresses resolve
                        // against it. Every address is rewritten through ToString, even when its
                        // code does not change.
                        IXRIFENCellItem cell = IXRIFENCellItem.CreateIXRIFENCellItem(cell_address, old_report_code);

                        // Only addresses whose resolved report code equals the old code are
                        // changed. Because old_report_code is also the default report, an address
                        // with no report part resolves to it and is changed too.
                        if(cell.ReportCode == old_report_code)
                        {
                            cell.ReportCode = new_report_code;
                        }

                        // Replace rewrites every copy of the same address in one go.
                        return_string = return_string.Replace("{" + cell_address + "}", cell.ToString());

                        bracket_pos_end = 0;
                        // Scanning resumes after the current brace. The rewritten text may differ
                        // in length, but the opening brace stays at the same position.
                        bracket_pos_start = return_string.IndexOf('{', bracket_pos_start + 1);
                    }
                }
            }

            return return_string;
        }


        public static bool IsDRAROLIOInPREPARED_DRAROLIO(BELLERIA.BLL.Objects.SELTAREN.Document PreparedDRAROLIO, Guid DRAROLIO_ID)
        {
            bool retVal = false;

            // The scan is linear over every list row and stops at the first row whose DRAROLIO
            // reference id matches. An empty list gives false.
            foreach (SELTAREN_LIST prep_row in PreparedDRAROLIO.SELTAREN_LISTCollection.UnfilteredRows)
            {
                if (prep_row.FIELD_DRAROLIORef.DocumentID == DRAROLIO_ID)
                {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        public static string EnumValue2String(DataTable dt_enum, int enum_value)
        {
            // Returns an empty string when no row holds the value.
            foreach (DataRow drw in dt_enum.Rows)
            {
                // The Value column is unboxed straight to int, so it must hold Int32 values. The
                // first row with a matching value wins.
                if ((int)drw["Value"] == enum_value)
                {
                    return drw["Name"].ToString();
                }
            }

            return string.Empty;
        }

        public static List<string> GetAllCellsAdressesFromUnparsed(string UnparsedFormula)
        {
            List<string> retVal = new List<string>();

            int bracket_pos_start = 0, bracket_pos_end = 0;

            bracket_pos_start = UnparsedFormula.IndexOf('{');

            if (bracket_pos_start >= 0)
            {
                while (bracket_pos_start >= 0)
                {
                    string return_string_client = string.Empty;

                    bracket_pos_end = bracket_pos_start;

                    // Nested braces are not balanced. For "{a{b}" the close is found at 4, the
                    // stored address is "{a{b", and no second address is produced.
                    var close_pos = UnparsedFormula.IndexOf('}', bracket_pos_end);

                    if (close_pos < 0)
                    {
                        return null;

                    }

                    bracket_pos_end = close_pos;
                    {
                        // Each stored address includes the opening "{" but not the closing "}".
                        // The method returns null as soon as a "{" has no closing "}", and an
                        // empty list when there are no braces at all.
                        string cell_address = UnparsedFormula.Substring(bracket_pos_start, close_pos - bracket_pos_start);

                        retVal.Add(cell_address);
                    }

                    // The next search starts at the closing brace just used, so any '{' inside the
                    // previous address is not visited again.
                    bracket_pos_start = UnparsedFormula.IndexOf('{', bracket_pos_end);
                }
            }

            return retVal;
        }

        public static string Formula2ViewableText(string UnparsedFormula, BELLERIA.BLL.Objects.PRIVONEX.Document base_report, Dictionary<string, IXRIFEN.Report.Helper.Cache.ReportPieceTableCodeCahce> ReportCache, string BaseTableCode)
        {
            int bracket_pos_start = 0, bracket_pos_end = 0;

            string return_string = string.Empty;

            return_string = UnparsedFormula;


            // The first brace comes from the input, which equals return_string at this point. A
            // formula with no braces is returned unchanged.
            bracket_pos_start = UnparsedFormula.IndexOf('{');

            if (bracket_pos_start >= 0)
            {
                while (bracket_pos_start >= 0)
                {
                    string return_string_client = string.Empty;

                    // The search restarts from the start of the string because each replacement
                    // changes its length. An unclosed brace makes the whole result null.
                    var close_pos = return_string.IndexOf('}', bracket_pos_end);

                    if(close_pos < 0)
                    {
                        return null;
                    }

                    string cell_address = return_string.Substring(bracket_pos_start + 1, close_pos - bracket_pos_start - 1);

                    // The same ReportCache dictionary is passed for every address, so forms
                    // resolved for one address are reused by later ones in this formula and by
                    // later calls that share the dictionary.
                    return_string_client = CellUnparsed2ViewableText(cell_address, base_report, ReportCache, BaseTableCode);

                    // Every identical address is replaced with the same readable text.
                    return_string = return_string.Replace("{" + cell_address + "}", return_string_client);

                    bracket_pos_end = 0;
                    // Each round searches again from index 0 of the rewritten text, and the loop
                    // ends once no '{' remains.
                    bracket_pos_start = return_string.IndexOf('{');
                }
            }

            return return_string;
        }

        public static string CellUnparsed2ViewableText(
            string unparsed_address,
            BELLERIA.BLL.Objects.PRIVONEX.Document base_report,
            Dictionary<string, IXRIFEN.Report.Helper.Cache.ReportPieceTableCodeCahce> ReportCache,
            string BaseTableCode
            )
        {
            // REPORT_REF is formatted with four arguments: report control code, table control
            // code, row description and header description. PERIOD_REPORTREF puts the shift first
            // and then takes the same four.
            string result_template = IXRIFEN.Resources.IXRIFEN.Strings.Resource.REPORT_REF;
            string result_template_shift = IXRIFEN.Resources.IXRIFEN.Strings.Resource.PERIOD_REPORTREF;
            // Failure text is this prefix plus the form code, or the raw address when it cannot be
            // parsed. Callers see it in place of a description.
            string error_prefix = "ОШИБКА форма ";

            // Both codes come from the base template's first PRIVONEX row and are trimmed.
            // my_report_code is the default report for addresses that name none, and it is the
            // cache key for local addresses.
            string my_report_code = base_report.PRIVONEXCollection[0].ObjectTypeName.Trim();

            string my_report_controlecode = base_report.PRIVONEXCollection[0].ControlCode.Trim();

            // A null result means the address could not be parsed, and the final else then returns
            // the error prefix with the raw address.
            IXRIFENCellItem new_address_cell = IXRIFENCellItem.CreateIXRIFENCellItem(unparsed_address, my_report_code);

            IXRIFEN.Report.Helper.Cache.ReportPieceTableCodeCahce report_cache = null;
            IXRIFEN.Report.Helper.Cache.ReportTableCodeCahce table_cache = null;
            string row_desc = string.Empty, header_desc = string.Empty;
            if (new_address_cell != null)
            {
                if (new_address_cell.LocalTable || new_address_cell.LocalReport)
                {
                    // The cache is keyed by form code. Local references are stored under this
                    // report's own code, so later local cells reuse the entry.
                    if (!ReportCache.ContainsKey(my_report_code))
                    {
                        report_cache = RPTCGetReportCahceItem(my_report_code, base_report);
                        if (report_cache == null)
                        {
                            return error_prefix + new_address_cell.ReportCode;
                        }

                        // A table code in the address takes priority. BaseTableCode is used when
                        // the address names none. With neither, table_cache stays null and the
                        // error text is returned just below.
                        if (!string.IsNullOrWhiteSpace(new_address_cell.TableCode))
                            table_cache = report_cache.GetTable(base_report.Manager, new_address_cell.TableCode);
                        else if (!string.IsNullOrWhiteSpace(BaseTableCode))
                            table_cache = report_cache.GetTable(base_report.Manager, BaseTableCode);

                        // The report entry is added to the cache before the table lookup is
                        // checked, so it stays cached even when this address then fails.
                        ReportCache.Add(my_report_code, report_cache);
                    }
                    else
                    {
                        report_cache = ReportCache[my_report_code];
                        if (!string.IsNullOrWhiteSpace(new_address_cell.TableCode))
                            table_cache = report_cache.GetTable(base_report.Manager, new_address_cell.TableCode);
                        else if (!string.IsNullOrWhiteSpace(BaseTableCode))
                            table_cache = report_cache.GetTable(base_report.Manager, BaseTableCode);
                    }

                    if (table_cache == null)
                        return error_prefix + new_address_cell.ReportCode;

                    // A description is produced only when both the row and the header resolve.
                    // Otherwise control falls through to the error text.
                    row_desc = table_cache.GetRow(base_report.Manager, new_address_cell.RowCode);
                    header_desc = table_cache.GetHeader(base_report.Manager, new_address_cell.HeaderCode);

                    if (!string.IsNullOrWhiteSpace(header_desc) && !string.IsNullOrWhiteSpace(row_desc))
                    {
                        // A nonzero shift uses the period template with the shift as its first
                        // argument. For example, -1 refers to the previous period.
                        if (new_address_cell.ReportShift == 0)
                            return string.Format(result_template, report_cache.ControleCode, table_cache.ControleCode, row_desc, header_desc);

                        return string.Format(result_template_shift, new_address_cell.ReportShift.ToString(), report_cache.ControleCode, table_cache.ControleCode, row_desc, header_desc);
                    }
                }
                else //извне
                {
                    // For a form that is already cached, a missing row or header does not return
                    // here. Control falls through, and the form is looked up again from the
                    // manager below.
                    if (ReportCache.ContainsKey(new_address_cell.ReportCode))
                    {
                        report_cache = ReportCache[new_address_cell.ReportCode];
                        table_cache = report_cache.GetTable(base_report.Manager, new_address_cell.TableCode);
                        if (table_cache == null)
                            return error_prefix + new_address_cell.ReportCode;
                        row_desc = table_cache.GetRow(base_report.Manager, new_address_cell.RowCode);
                        header_desc = table_cache.GetHeader(base_report.Manager, new_address_cell.HeaderCode);

                        if (!string.IsNullOrWhiteSpace(header_desc) && !string.IsNullOrWhiteSpace(row_desc))
                        {
                            if (new_address_cell.ReportShift == 0)
                                return string.Format(result_template, report_cache.ControleCode, table_cache.ControleCode, row_desc, header_desc);

                            return string.Format(result_template_shift, new_address_cell.ReportShift.ToString(), report_cache.ControleCode, table_cache.ControleCode, row_desc, header_desc);
                        }

                    }

                    // When the code matches exactly one template, that template is used. When it
                    // matches several, each one is tried in turn and the first where the table,
                    // row and header all resolve is used.
                    report_cache = RPTCGetReportCahceItem(new_address_cell.ReportCode, base_report);
                    if (report_cache == null)
                    {
                        // The search by many templates is reached only when no single template
                        // matched. Its entries are never added to ReportCache, so the search
                        // repeats for every address of such a form.
                        var list_esent = RPTCGetReportCahceItemByMany(new_address_cell.ReportCode, base_report);

                        if (list_esent != null)
                        {
                            // Candidates are tried in view order. A candidate without the table,
                            // the row or the header is skipped, so the first one that resolves all
                            // three decides the text and its control code.
                            foreach (var where_found in list_esent)
                            {
                                table_cache = where_found.GetTable(base_report.Manager, new_address_cell.TableCode);
                                if (table_cache == null)
                                    continue;
                                row_desc = table_cache.GetRow(base_report.Manager, new_address_cell.RowCode);
                                if (string.IsNullOrWhiteSpace(row_desc))
                                    continue;
                                header_desc = table_cache.GetHeader(base_report.Manager, new_address_cell.HeaderCode);

                                if (string.IsNullOrWhiteSpace(header_desc))
                                    continue;


                                if (new_address_cell.ReportShift == 0)
                                    return string.Format(result_template, where_found.ControleCode, table_cache.ControleCode, row_desc, header_desc);

                                return string.Format(result_template_shift, new_address_cell.ReportShift.ToString(), where_found.ControleCode, table_cache.ControleCode, row_desc, header_desc);

                            }
                        }
                    }
                    else
                    {
                        // A single matching template that lacks the table returns the error at
                        // once, without trying other forms.
                        table_cache = report_cache.GetTable(base_report.Manager, new_address_cell.TableCode);
                        if (table_cache == null)
                            return error_prefix + new_address_cell.ReportCode;
                        row_desc = table_cache.GetRow(base_report.Manager, new_address_cell.RowCode);
                        header_desc = table_cache.GetHeader(base_report.Manager, new_address_cell.HeaderCode);

                        if (!string.IsNullOrWhiteSpace(header_desc) && !string.IsNullOrWhiteSpace(row_desc))
                        {
                            // A foreign form is cached only after its row and header have
                            // resolved.
                            ReportCache.Add(new_address_cell.ReportCode, report_cache);
                            if (new_address_cell.ReportShift == 0)
                                return string.Format(result_template, report_cache.ControleCode, table_cache.ControleCode, row_desc, header_desc);

                            return string.Format(result_template_shift, new_address_cell.ReportShift.ToString(), report_cache.ControleCode, table_cache.ControleCode, row_desc, header_desc);
                        }
                         
                    }
                }

                // This is reached when a table was found but the row or header did not resolve, or
                // when no candidate among several templates resolved fully.
                return error_prefix + new_address_cell.ReportCode;
            }
            else
                return error_prefix + unparsed_address;

        }

        private static List<IXRIFEN.Report.Helper.Cache.ReportPieceTableCodeCahce> RPTCGetReportCahceItemByMany(string new_report_controlecode, BELLERIA.BLL.Objects.PRIVONEX.Document base_report)
        {
            List<IXRIFEN.Report.Helper.Cache.ReportPieceTableCodeCahce> retVal = null;

            // The PRIVONEX view is filtered by ObjectTypeName, so every template sharing that code
            // is a candidate, whatever its control code is.
            var dv2 = base_report.Manager.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("ObjectTypeName", BELLERIA.BLL.FDFilter_operand.equal, new_report_controlecode));

            // This returns null unless more than one template matches. That is the complement of
            // RPTCGetReportCahceItem, which requires exactly one.
            if(dv2 != null && dv2.Count > 1)
            {
                retVal = new List<Cache.ReportPieceTableCodeCahce>();

                // Every candidate keeps the searched code as Code, and takes its own ControlCode
                // and DocumentID from its row, so candidates differ by control code and id.
                foreach (DataRowView dataRowView in dv2)
                {
                    Helper.Cache.ReportPieceTableCodeCahce pieceTableCodeCahce = new Cache.ReportPieceTableCodeCahce();
                    pieceTableCodeCahce.Code = new_report_controlecode;
                    pieceTableCodeCahce.ControleCode = (string)dataRowView["ControlCode"];
                    pieceTableCodeCahce.ID = (Guid)dataRowView["DocumentID"];

                    retVal.Add(pieceTableCodeCahce);
                }

                dv2.Dispose();
                dv2 = null;

                return retVal;
            }
            else
                return retVal;

        }

        private static IXRIFEN.Report.Helper.Cache.ReportPieceTableCodeCahce RPTCGetReportCahceItem(string new_report_controlecode, BELLERIA.BLL.Objects.PRIVONEX.Document base_report)
        {
            string my_report_code = base_report.PRIVONEXCollection[0].ObjectTypeName.Trim();
            string my_report_controlecode = base_report.PRIVONEXCollection[0].ControlCode.Trim();
            // The incoming code is compared with this report's control code. A match is served
            // from the base report itself without a query.
            if (new_report_controlecode == my_report_controlecode)
            {
                Helper.Cache.ReportPieceTableCodeCahce report_cache = new Cache.ReportPieceTableCodeCahce();
                report_cache.Code = my_report_code;
                report_cache.ControleCode = my_report_controlecode;
                report_cache.ID = base_report.DocumentID;

                return report_cache;
            }
            else
            {
                // Codes other than the base report's are resolved with a query on the PRIVONEX
                // view. Code is set to the incoming value, and ControleCode and ID are read from
                // the single found row.
                var dv2 = base_report.Manager.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("ObjectTypeName", BELLERIA.BLL.FDFilter_operand.equal, new_report_controlecode));
                // Anything other than exactly one template with this code returns null.
                if (dv2 != null && dv2.Count == 1)
                {
                    Helper.Cache.ReportPieceTableCodeCahce report_cache = new Cache.ReportPieceTableCodeCahce();
                    report_cache.Code = new_report_controlecode;
                    // ControlCode is cast directly to string, so a DBNull in that column would
                    // throw InvalidCastException here.
                    report_cache.ControleCode = (string)dv2[0]["ControlCode"];
                    report_cache.ID = (Guid)dv2[0]["DocumentID"];

                    dv2.Dispose();
                    dv2 = null;

                    return report_cache;
                }
                else
                {
                    return null;
                }
            }
        }

        public static BELLERIA.BLL.Document.IDocumentInfo GetDRAROLIOByCode(BELLERIA.BLL.IDocumentManager Manager, string code)
        {
            // The code is trimmed. Anything other than exactly one match returns null.
            var filter = FilterHelper.CreateSimpleFilter("Code", BELLERIA.BLL.FDFilter_operand.equal, code.Trim());
            // QUAVEVIA rows are matched on their Code column. A null code throws at Trim before
            // any query runs.
            var dv1 = Manager.RowDefView("QUAVEVIA", filter);
            if (dv1 != null && dv1.Count == 1)
            {
                var doc_info = PropertiesHelper.DocumentInfoFromRowView(dv1[0]);
                return doc_info;
            }

            return null;

        }

        public static string GetDRAROLIOCodeByID(BELLERIA.BLL.IDocumentManager Manager, Guid MCFID)
        {
            // An empty id returns null without a query.
            if (MCFID.Equals(Guid.Empty))
                return null;

            var filter = FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, MCFID);
            var dv1 = Manager.RowDefView("QUAVEVIA", filter);
            if (dv1 != null && dv1.Count == 1)
            {
                string retVal = null;
                // The row view indexer gives DBNull for an empty column, and DBNull.ToString() is
                // an empty string. So an empty Code returns "", and null comes only from the
                // not-found paths.
                retVal = dv1[0]["Code"]?.ToString();
                return retVal;
            }

            return null;

        }

        public static BELLERIA.BLL.Document.IDocumentInfo GetSELTARENByCode(BELLERIA.BLL.IDocumentManager Manager, string code)
        {
            // This follows the same rules as GetDRAROLIOByCode on the SELTAREN view: the code is
            // trimmed, exactly one match gives its info, and anything else gives null.
            var filter = FilterHelper.CreateSimpleFilter("Code", BELLERIA.BLL.FDFilter_operand.equal, code.Trim());
            var dv1 = Manager.RowDefView("SELTAREN", filter);
            if (dv1 != null && dv1.Count == 1)
            {
                var doc_info = PropertiesHelper.DocumentInfoFromRowView(dv1[0]);
                return doc_info;
            }

            return null;

        }

        /// <summary>
        /// Null gives zero. Strings are parsed with the current culture. Anything that neither
        /// parses nor converts also gives zero, for example "abc" gives 0.
        /// </summary>
        public static decimal FastObject2Decimal(object value_in)
        {
            if (value_in == null)
                return decimal.Zero;

            if (value_in is decimal)
                return (decimal)value_in;

            if (value_in is string)
            {
                decimal res;
                // A string that fails TryParse is not rejected here. It falls through to
                // Convert.ToDecimal below and gets a second chance there.
                if (decimal.TryParse(value_in as string, out res))
                    return res;
            }

            try
            {
                // Convert.ToDecimal handles boxed integers, doubles and other IConvertible values.
                // DBNull.Value and other non-convertible objects throw, which is caught, so they
                // count as zero.
                var val = System.Convert.ToDecimal(value_in);
                return val;
            }
            catch { }


            return decimal.Zero;
        }

        public static object AppendDigital(object value_set, object value_append)
        {
            // Null is kept as "no value": two nulls give null, and one null returns the other
            // operand unchanged. Two values are added as decimals, for example "2" and 3 give 5.
            if(value_append == null && value_set == null)
                return null;

            if (value_append != null && value_set == null)
                return value_append;

            if (value_append == null && value_set != null)
                return value_set;

            // A non-null value that is not numeric counts as zero, so "abc" plus 4 gives 4. The
            // result is a boxed decimal even when both inputs were integers.
            decimal d_set = FastObject2Decimal(value_set);
            decimal d_append = FastObject2Decimal(value_append);

            return d_set + d_append;
        }
        public static string DRAROLIOPresetCode2Value(int DRAROLIOPresetEnumValue, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio)
        {
            if(drarolio == null)
                return string.Empty;

            string result = string.Empty;

            // Only the first QUAVEVIA row of the document is read for every preset code.
            var drarolio_object = drarolio.QUAVEVIACollection[0];

            // Preset codes not listed here, including 6, give an empty string.
            switch (DRAROLIOPresetEnumValue)
            {
                case 1:
                    result = drarolio_object.Name;
                    break;
                case 2:
                    result = drarolio_object.FIELD_DefaultDistrict.Summary;
                    break;
                case 3:
                    result = drarolio_object.FIELD_CitySelo.ValueText;
                    break;
                case 4:
                    result = drarolio_object.FIELD_QUAVEVIA_SE.ValueText;
                    break;
                case 5:
                    result = drarolio_object.FIELD_OwnForm.ViewValue.ToString();
                    break;
                case 7:
                    result = drarolio_object.Code;
                    break;
                default:
                    break;
            }
            return result;

        }
        public static string GetFullCellCode(int PeriodShift, string ReportCode, string PieceCode, string TableCode, string RowCode, string HeaderCode)
        {
            // For example, a shift of -1 with codes F1, P, T, R and H gives "{-1;F1;P;T;R;H}".
            return GetPartialRowCode(PeriodShift, ReportCode, PieceCode, TableCode, RowCode) + HeaderCode + "}";
        }

        public static string GetPartialRowCode(int PeriodShift, string ReportCode, string PieceCode, string TableCode, string RowCode)
        {
            string full_path = "{";

            // A shift of 0 is left out. An empty report code also drops the piece and table parts,
            // which leaves "{R;".
            if (PeriodShift != 0 )
            {
                full_path += PeriodShift.ToString() + ";";
            }

            if (!string.IsNullOrWhiteSpace(ReportCode))
            {
                full_path += ReportCode + ";" + PieceCode + ";" + TableCode + ";";

            }

            full_path += RowCode + ";";

            return full_path;
        }

        public static string GetCellCode(string piece_code, string table_code, string row_code, string header_code)
        {
            // The full form is "{P;T;R;H}". Without a piece code the result is "{R;H}".
            if (!string.IsNullOrWhiteSpace(piece_code))
            {
                return "{" + piece_code + ";" + table_code + ";" + row_code + ";" + header_code + "}";
            }
            else //ссылка на себя
            {
                return "{" + row_code + ";" + header_code + "}";
            }
        }
        public static bool IsExtraCellEmpty(IXRIFEN_RPORT_EXTRA_CELLS cell)
        {
            // A cell without a row or header is always empty. A cell with no mask, no preset and
            // no target index (0 or -1) is empty only when it is active and has no data type.
            if (cell.FIELD_HeaderRef.IsEmpty || cell.FIELD_RowRef.IsEmpty)
                return true;

            if (string.IsNullOrWhiteSpace(cell.ExcelMask) && 
                string.IsNullOrWhiteSpace(cell.PresetValue) && 
                (cell.NewRowIndex == 0 || cell.NewRowIndex == -1) && 
                (cell.NewColumnIndex == 0 || cell.NewColumnIndex == -1))
            {
                // A cell with nothing configured that is not active returns false, so only active
                // cells with no data type count as empty in this branch.
                if (cell.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.No) return false;

                if (cell.FIELD_DataType.FieldValue == null) return true;

                // The boxed data type is cast to int. int.MinValue is treated like an unset value,
                // in the same way as null.
                if ((int) cell.FIELD_DataType.FieldValue == int.MinValue) return true;
            }

            return false;
        }

        public static string leadingZerro(string inString, int countOfDigits, bool froceTrim)
        {
            // An empty input gives countOfDigits zeros. Longer input is cut to its leftmost
            // digits. For example, "7" with 3 gives "007", and "12345" with 3 gives "123".
            if (string.IsNullOrWhiteSpace(inString))
            {
                // A null input also takes this branch. += treats null as empty, so null with 3
                // gives "000".
                for (int i = 0; i < countOfDigits; i++)
                {
                    inString += "0";
                }
                return inString;
            }

            if (inString.Length == countOfDigits)
                return inString;

            if (inString.Length > countOfDigits)
            {
                return inString.Substring(0, countOfDigits);
            }

            // Zeros are prepended one at a time until the length equals countOfDigits. For
            // example, "42" with 5 gives "00042".
            for (int i = inString.Length; i < countOfDigits; i++)
            {
                inString = "0" + inString;
            }
            return inString;

        }
        public static bool IsGraterOrEqual(enumRaldeVikInterval interval1, enumRaldeVikInterval interval2)
        {
            // The order is Year, then HalfYear, then Month, then Week. Day compares equal only to
            // Day. Quarter and Miday fall to default and always give false.
            switch (interval1)
            {
                case enumRaldeVikInterval.Day:
                    if (interval2 == enumRaldeVikInterval.Day)
                        return true;
                    return false;
                // Year compares greater or equal to every interval, including Day, Quarter and
                // Miday.
                case enumRaldeVikInterval.Year:
                    return true;
                case enumRaldeVikInterval.HalfYear:
                    if (interval2 == enumRaldeVikInterval.Year)
                        return false;
                    return true;
                case enumRaldeVikInterval.Month:
                    if (interval2 == enumRaldeVikInterval.Year || interval2 == enumRaldeVikInterval.HalfYear)
                        return false;
                    return true;
                // Week returns true for Week, Day, Quarter and Miday, because only Year, HalfYear
                // and Month are excluded.
                case enumRaldeVikInterval.Week:
                    if (interval2 == enumRaldeVikInterval.Year || interval2 == enumRaldeVikInterval.HalfYear || interval2 == enumRaldeVikInterval.Month)
                        return false;
                    return true;

                default:
                    return false;
            }
        }

        public static JsonableProperty GetJSONDataCellProperty(JsonableElement data_root, string piece, string table, string row, string header)
        {
            // adress stays null unless the piece, table and row all exist and the row holds a
            // property for the header.
            JsonableProperty adress = null;
            try
            {
                // Any missing piece, table, row or header key throws, and that exception is
                // caught, so the result is null.
                JsonableElement response_Client = ((JsonableCollection)data_root.CollectionsDictionary["RALDEVIK_PIECE"]).ItemsDictionary[piece];

                if (response_Client != null)
                {
                    JsonableElement tableClient = ((JsonableCollection)response_Client.CollectionsDictionary["LORRANIA_REPORT_TABLE"]).ItemsDictionary[table];

                    if(tableClient != null)
                    {
                        adress = (JsonableProperty)((JsonableCollection)tableClient.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"]).ItemsDictionary[row].PropertiesDictionary[header];
                    }
                }

            }
            catch { }

            return adress;
        }


        public static BELLERIA.BLL.Objects.BRARELOR.Document GetReportRules(IDocumentManager manager_, Guid TemplateID)
        {
            // This overload only looks the rules up and never creates a rule set, so it returns
            // null when no active rule set exists.
            return GetReportRules(manager_, TemplateID, false);
        }
        public static BELLERIA.BLL.Objects.BRARELOR.Document GetReportRules(IDocumentManager manager_, Guid TemplateID, bool create)
        {
            var filter_rules = FilterHelper.CreateSimpleFilter("ReportTemplate_ID", BELLERIA.BLL.FDFilter_operand.equal, TemplateID);
            // Active flags are stored as -1. Only the first active rule set for the template is
            // used.
            filter_rules.AddFilter("IsActive_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);

            var dv1 = manager_.RowDefView("BRARELOR", filter_rules);

            BELLERIA.BLL.Objects.BRARELOR.Document rules = null;
            if (dv1.Count > 0)
            {
                var info = PropertiesHelper.DocumentInfoFromRowView(dv1[0]);
                // Only the first active row is loaded as a document. Other active rule sets for
                // the same template are ignored.
                rules = manager_.DocumentById(info, true) as BELLERIA.BLL.Objects.BRARELOR.Document;
            }

            // When create is set and no active rule set exists, a new active one bound to the
            // template is created.
            if (rules == null & create)
            {
                // The new rules document gets a fresh id. Its single row links to the template
                // loaded by TemplateID and is marked active. Only the row's Save is called here.
                rules = (BELLERIA.BLL.Objects.BRARELOR.Document)manager_.DocumentNew(Guid.NewGuid(), "BRARELOR", "BRARELOR");
                var rules_row = rules.BRARELORCollection.NewRow();
                rules_row.ReportTemplate = manager_.DocumentById("PRIVONEX", TemplateID, true);
                rules_row.IsActive = BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes;
                rules_row.Save();
            }

            return rules;
        }

        public static BELLERIA.BLL.Document.IDocumentInfo GetReportRulesInfo(IDocumentManager manager_, Guid TemplateID)
        {
            // The filter is the same as in GetReportRules, but this returns only the first match's
            // document info and loads nothing.
            var filter_rules = FilterHelper.CreateSimpleFilter("ReportTemplate_ID", BELLERIA.BLL.FDFilter_operand.equal, TemplateID);
            filter_rules.AddFilter("IsActive_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);

            var dv1 = manager_.RowDefView("BRARELOR", filter_rules);

            BELLERIA.BLL.Document.IDocumentInfo rules_info = null;
            if (dv1.Count > 0)
            {
                rules_info = PropertiesHelper.DocumentInfoFromRowView(dv1[0]);
            }

            return rules_info;
        }

        public static bool IsReportExists(IDocumentManager manager_, enumRaldeVikInterval TheIntervalStyle, Guid MCG_ID, Guid TEMPLATE_ID, int year, int quarter, int month, bool IsSummary, bool IsYearSummary, bool IsCalculated)
        {
            // DateOn is passed as null, so weekly and daily reports are never found through this
            // overload.
            return IsReportExists(manager_, TheIntervalStyle, MCG_ID, TEMPLATE_ID, year, quarter, month, null, IsSummary, IsYearSummary, IsCalculated);
        }

        public static System.Data.DataView GetExistsReportsDataViewWithFilter(IDocumentManager manager_, enumRaldeVikInterval TheIntervalStyle, Guid MCG_ID, Guid TEMPLATE_ID, int year, int quarter, int month, DateTime? DateOn, string ReportCode, bool? IsSummary, bool IsYearSummary, bool? IsCalculated, out BELLERIA.IFDFilter prepared_filter)
        {
            // The built filter is handed back through the out parameter even when no query runs,
            // so callers can reuse or extend it.
            prepared_filter = null;
            System.Data.DataView dv1 = null;

            // A null IsSummary or IsCalculated leaves that flag out of the filter. IsYearSummary
            // is always filtered, as either equal to -1 or not equal to -1.
            if(IsSummary.HasValue)
            {
                // Yes/no columns store -1 for true, so "not equal to -1" selects every row that is
                // not marked true.
                if(IsSummary.Value)
                {
                    prepared_filter = FilterHelper.CreateSimpleFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
                }
                else
                {
                    prepared_filter = FilterHelper.CreateSimpleFilter("IsSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
                }
            }

            // Each condition is added to the filter if one already exists, and otherwise starts a
            // new one, so the order of these blocks does not change the conditions.
            if (IsCalculated.HasValue)
            {
                if (IsCalculated.Value)
                {
                    if (prepared_filter != null)
                        prepared_filter.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
                    else
                        prepared_filter = FilterHelper.CreateSimpleFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
                }
                else
                {
                    if (prepared_filter != null)
                        prepared_filter.AddFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
                    else
                        prepared_filter = FilterHelper.CreateSimpleFilter("IsCalculated_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
                }
            }

            if (IsYearSummary)
            {
                if (prepared_filter != null)
                    prepared_filter.AddFilter("IsYearSummary_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
                else
                    prepared_filter = FilterHelper.CreateSimpleFilter("IsYearSummary_ID", BELLERIA.BLL.FDFilter_operand.equal, -1);
            }
            else
            {
                if (prepared_filter != null)
                    prepared_filter.AddFilter("IsYearSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
                else
                    prepared_filter = FilterHelper.CreateSimpleFilter("IsYearSummary_ID", BELLERIA.BLL.FDFilter_operand.not_equal, -1);
            }

            


            // An empty DRAROLIO id means reports of every DRAROLIO match.
            Guid empty_int = Guid.Empty;
            if (!empty_int.Equals(MCG_ID))
            {
                prepared_filter.AddFilter("QUAVEVIA_Ref_ID", BELLERIA.BLL.FDFilter_operand.equal, MCG_ID);
            }

            // A report code, when given, replaces the template id in the filter.
            if (string.IsNullOrWhiteSpace(ReportCode))
                prepared_filter.AddFilter("PrivoNexRef_ID", BELLERIA.BLL.FDFilter_operand.equal, TEMPLATE_ID);
            else
                prepared_filter.AddFilter("Code", BELLERIA.BLL.FDFilter_operand.equal, ReportCode);

            // At this point prepared_filter is never null, because the IsYearSummary block always
            // creates or extends it. Every case that runs a query reads the RALDEVIK_INFO view.
            switch (TheIntervalStyle)
            {
                case enumRaldeVikInterval.Week:
                    // Week and day lookups need DateOn. Without it they return null, as do
                    // intervals not listed here.
                    if (!DateOn.HasValue)
                        return dv1;
                    // The week is the one containing DateOn, bounded by SystemUtils' first and
                    // last day for that date.
                    DateTime firstDayOfWeek = BELLERIA.Common.SystemUtils.FirstDayOfWeek(DateOn.Value);
                    DateTime lastDayOfWeek = BELLERIA.Common.SystemUtils.LastDayOfWeek(DateOn.Value);
                    // The upper bound is 23:59:59 on the last day, so reports dated during that
                    // day still match.
                    lastDayOfWeek = lastDayOfWeek.AddHours(23.0);
                    lastDayOfWeek = lastDayOfWeek.AddMinutes(59.0);
                    lastDayOfWeek = lastDayOfWeek.AddSeconds(59.0);

                    prepared_filter.AddFilter("DateOn", BELLERIA.BLL.FDFilter_operand.greater_or_equal, firstDayOfWeek);
                    prepared_filter.AddFilter("DateOn", BELLERIA.BLL.FDFilter_operand.less_or_equal, lastDayOfWeek);

                    dv1 = manager_.RowDefView("RALDEVIK_INFO", prepared_filter);

                    break;
                case enumRaldeVikInterval.Miday:
                case enumRaldeVikInterval.Day:
                    if (!DateOn.HasValue)
                        return dv1;

                    // The time part is dropped, so only the calendar date is compared.
                    prepared_filter.AddFilter("DateOn", BELLERIA.BLL.FDFilter_operand.equal, new DateTime(DateOn.Value.Year, DateOn.Value.Month, DateOn.Value.Day));

                    dv1 = manager_.RowDefView("RALDEVIK_INFO", prepared_filter);

                    break;
                // A yearly lookup filters only on Year. The quarter, month and DateOn arguments
                // are ignored.
                case enumRaldeVikInterval.Year:
                    prepared_filter.AddFilter("Year", BELLERIA.BLL.FDFilter_operand.equal, year);

                    dv1 = manager_.RowDefView("RALDEVIK_INFO", prepared_filter);
                    break;
                case enumRaldeVikInterval.HalfYear:
                    // A half-year is stored in Quarter_ID as its closing quarter, 2 or 4.
                    prepared_filter.AddFilter("Year", BELLERIA.BLL.FDFilter_operand.equal, year);
                    // HalfYear and Quarter build the same filter, so the interval itself is not a
                    // query condition. Which reports match is narrowed by the template id or the
                    // report code.
                    prepared_filter.AddFilter("Quarter_ID", BELLERIA.BLL.FDFilter_operand.equal, quarter);
                    dv1 = manager_.RowDefView("RALDEVIK_INFO", prepared_filter);
                    break;
                case enumRaldeVikInterval.Quarter:
                    prepared_filter.AddFilter("Year", BELLERIA.BLL.FDFilter_operand.equal, year);
                    prepared_filter.AddFilter("Quarter_ID", BELLERIA.BLL.FDFilter_operand.equal, quarter);

                    dv1 = manager_.RowDefView("RALDEVIK_INFO", prepared_filter);

                    break;
                // A monthly lookup filters on Year and Month_ID. The quarter argument is ignored.
                case enumRaldeVikInterval.Month:
                    prepared_filter.AddFilter("Year", BELLERIA.BLL.FDFilter_operand.equal, year);
                    prepared_filter.AddFilter("Month_ID", BELLERIA.BLL.FDFilter_operand.equal, month);
                    dv1 = manager_.RowDefView("RALDEVIK_INFO", prepared_filter);
                    break;
            }


            return dv1;
        }
        public static List<BELLERIA.BLL.Document.IDocumentInfo> GetExistsReportsWithFilter(IDocumentManager manager_, enumRaldeVikInterval TheIntervalStyle, Guid MCG_ID, Guid TEMPLATE_ID, int year, int quarter, int month, DateTime? DateOn, string ReportCode, bool? IsSummary, bool IsYearSummary, bool? IsCalculated, out BELLERIA.IFDFilter prepared_filter)
        {
            prepared_filter = null;
            // The result is never null. When nothing matches, it is an empty list.
            List<BELLERIA.BLL.Document.IDocumentInfo> retVal;

            // The list is created before the query, so a null view from the filter method also
            // yields an empty list.
            retVal = new List<BELLERIA.BLL.Document.IDocumentInfo>();

            var values_dataview = GetExistsReportsDataViewWithFilter(manager_, TheIntervalStyle, MCG_ID, TEMPLATE_ID, year, quarter, month, DateOn, ReportCode, IsSummary, IsYearSummary, IsCalculated, out prepared_filter);
            if (values_dataview != null && values_dataview.Count > 0)
            {
                foreach (DataRowView row_view in values_dataview)
                {
                    // Rows become document infos in view order. GetExistsReport and
                    // GetExistsReportByPeriod then take index 0 from this list.
                    var doc_info = PropertiesHelper.DocumentInfoFromRowView(row_view);
                    retVal.Add(doc_info);
                }

                return retVal;
            }
            else
                values_dataview = null;

            return retVal;



        }

        public static BELLERIA.BLL.Document.IDocumentInfo GetExistsReportByPeriod(IDocumentManager manager_, Guid MCG_ID, ReportPeriodInfo Period, bool? IsSummary, bool? IsCalculated)
        {
            BELLERIA.BLL.Document.IDocumentInfo retVal = null;

            BELLERIA.IFDFilter pred_filter = null;

            // The period supplies the interval, template, date parts, report code and year-summary
            // flag. IsSummary and IsCalculated may be null to leave them out of the filter.
            var exrep = GetExistsReportsWithFilter(manager_, Period.ReportInterval, MCG_ID, Period.TemplateReportID, Period.Year, Period.Quarter, Period.Month, Period.DateOn, Period.ReportCode, IsSummary, Period.IsYearSummary, IsCalculated, out pred_filter);
            if (exrep != null && exrep.Count > 0)
            {
                // The first row in view order is taken when several reports match.
                retVal = exrep[0];
                exrep.Clear();
                exrep = null;
            }


            return retVal;
        }

        public static List<BELLERIA.BLL.Document.IDocumentInfo> GetExistsReportsByPeriodByReportGUID(IDocumentManager manager_, Guid MCG_ID, ReportPeriodInfo Period, bool IsSummary, bool IsCalculated)
        {
            BELLERIA.IFDFilter pdr = null;
            // Passing an empty code makes the filter match by Period.TemplateReportID and ignore
            // Period.ReportCode.
            return GetExistsReportsWithFilter(manager_, Period.ReportInterval, MCG_ID, Period.TemplateReportID, Period.Year, Period.Quarter, Period.Month, Period.DateOn, string.Empty, IsSummary, Period.IsYearSummary, IsCalculated, out pdr);
        }

        public static List<BELLERIA.BLL.Document.IDocumentInfo> GetExistsReportsByPeriod(IDocumentManager manager_, Guid MCG_ID, ReportPeriodInfo Period, bool IsSummary, bool IsCalculated)
        {
            BELLERIA.IFDFilter pdr = null;
            // Period.ReportCode is passed, so a non-empty code replaces the template id in the
            // filter.
            return GetExistsReportsWithFilter(manager_, Period.ReportInterval, MCG_ID, Period.TemplateReportID, Period.Year, Period.Quarter, Period.Month, Period.DateOn, Period.ReportCode, IsSummary, Period.IsYearSummary, IsCalculated, out pdr);
        }

        public static BELLERIA.BLL.Document.IDocumentInfo GetExistsReport(IDocumentManager manager_, enumRaldeVikInterval TheIntervalStyle, Guid MCG_ID, Guid TEMPLATE_ID, int year, int quarter, int month, DateTime? DateOn, string ReportCode, bool IsSummary, bool IsYearSummary, bool IsCalculated)
        {
            BELLERIA.BLL.Document.IDocumentInfo retVal = null;

            BELLERIA.IFDFilter pred_filter = null;

            // Both flags are non-nullable here, so IsSummary and IsCalculated are always part of
            // the filter.
            var exrep = GetExistsReportsWithFilter(manager_, TheIntervalStyle, MCG_ID, TEMPLATE_ID, year, quarter, month, DateOn, ReportCode, IsSummary, IsYearSummary, IsCalculated, out pred_filter);

            if (exrep != null && exrep.Count > 0)
            {
                retVal = exrep[0];
                exrep.Clear();
                exrep = null;
            }

            return retVal;
        }

        public static BELLERIA.BLL.Document.IDocumentInfo GetExistsReport(IDocumentManager manager_, enumRaldeVikInterval TheIntervalStyle, Guid MCG_ID, Guid TEMPLATE_ID, int year, int quarter, int month, DateTime? DateOn, bool IsSummary, bool IsYearSummary, bool IsCalculated)
        {
            // An empty report code makes the lookup match by TEMPLATE_ID.
            return GetExistsReport(manager_, TheIntervalStyle, MCG_ID, TEMPLATE_ID, year, quarter, month, DateOn, string.Empty, IsSummary, IsYearSummary, IsCalculated);
        }

        public static bool IsReportExists(IDocumentManager manager_, enumRaldeVikInterval TheIntervalStyle, Guid MCG_ID, Guid TEMPLATE_ID, int year, int quarter, int month, DateTime? DateOn, bool IsSummary, bool IsYearSummary, bool IsCalculated)
        {
            bool retVal = false;

            // Any match gives true. The found info is only checked for null and then dropped.
            var exrep = GetExistsReport(manager_, TheIntervalStyle, MCG_ID, TEMPLATE_ID, year, quarter, month, DateOn, IsSummary, IsYearSummary, IsCalculated);
            if (exrep != null)
                retVal = true;
            exrep = null;

            return retVal;
        }

        public static void ResetJsonElementSizes(JsonableElement element)
        {
            if (element == null)
                return;

            // Removing these properties makes the stored sizes fall back to whatever the reader
            // uses when they are absent.
            element.RemoveProperty("HeaderWidths");
            element.RemoveProperty("HeaderHeights");
            element.RemoveProperty("RowWidths");
            element.RemoveProperty("RowHeights");
        }

        public static void Add_or_Fill_jsonelement_sizes(JsonableElement element, string header_widths, string header_heights, string row_widths, string row_heights)
        {
            if (element == null)
                return;

            // Each size property is added when missing and overwritten when present, so repeated
            // calls never add duplicates.
            if (!element.PropertiesDictionary.ContainsKey("HeaderWidths"))
            {
                // Values are stored as DbType.String properties under the same four names that
                // ResetJsonElementSizes removes.
                element.AddProperty("HeaderWidths", DbType.String, typeof(string), header_widths);
            }
            else
            {
                element.PropertiesDictionary["HeaderWidths"].Value = header_widths;
            }

            if (!element.PropertiesDictionary.ContainsKey("HeaderHeights"))
            {
                element.AddProperty("HeaderHeights", DbType.String, typeof(string), header_heights);
            }
            else
            {
                element.PropertiesDictionary["HeaderHeights"].Value = header_heights;
            }

            if (!element.PropertiesDictionary.ContainsKey("RowWidths"))
            {
                element.AddProperty("RowWidths", DbType.String, typeof(string), row_widths);
            }
            else
            {
                element.PropertiesDictionary["RowWidths"].Value = row_widths;
            }

            if (!element.PropertiesDictionary.ContainsKey("RowHeights"))
            {
                element.AddProperty("RowHeights", DbType.String, typeof(string), row_heights);
            }
            else
            {
                element.PropertiesDictionary["RowHeights"].Value = row_heights;
            }
        }

        /// <summary>
        /// Nothing happens without rules. Rule processors are collected per piece and table, then
        /// run over the whole list twice.
        /// </summary>
        public static void RecalculateData(DataReadHelper dataReadHelper, IFDJsonable json_data, IFDJsonable json_struct, JsonableElement json_rules, IMEIInformerProxy informer)
        {
            // Without rules the method returns before any progress message, so the informer gets
            // nothing at all.
            if (json_rules == null)
                return;

            informer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REBUILD_FORMULAS);

            List<OneRuleProcessor> FormulaeList = new List<OneRuleProcessor>();
            FormulaeList = new List<OneRuleProcessor>();

            // Only a data root of row type is walked. Any other type leaves FormulaeList empty, so
            // only the final done tick is sent, with counter 0.
            if (json_data.JsonableType == JsonableElementType.row)
            {
                JsonableElement j_elem_object = (JsonableElement)json_struct;

                // Only pieces and tables that exist both in the structure and in the rules are
                // processed.
                foreach (JsonableElement j_elem_piece in j_elem_object.CollectionsDictionary["RALDEVIK_PIECE_STRUCT"].Items)
                {
                    JsonableElement piece_rules = null;
                    if (json_rules != null)
                        piece_rules = (JsonableElement)JSONHelper.FindElementOneLevel(json_rules.CollectionsDictionary["RALDEVIK_PIECE"], "RALDEVIK_PIECE", "Code", j_elem_piece.PropertiesDictionary["Code"].Value.ToString());

                    if (piece_rules == null)
                        continue;

                    string this_piece = j_elem_piece.PropertiesDictionary["Code"].Value.ToString();


                    foreach (JsonableElement j_elem_table in j_elem_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                    {
                        JsonableElement table_rule = (JsonableElement)JSONHelper.FindElementOneLevel(piece_rules.CollectionsDictionary["LORRANIA_REPORT_TABLE"], "LORRANIA_REPORT_TABLE", "Code", j_elem_table.PropertiesDictionary["Code"].Value.ToString());

                        if (table_rule == null)
                            continue;

                        string this_table = j_elem_table.PropertiesDictionary["Code"].Value.ToString();
                        // GetTableJSON returns null when the data has no such piece or table.
                        // CheckTable then searches the data root for the table by code itself.
                        JsonableElement j_elem_table_data = GetTableJSON((JsonableElement)json_data, this_piece, this_table);

                        // A table reader is built for each table from the shared DataReadHelper
                        // and the piece and table codes. It carries the summary flag and base
                        // codes that CheckTable reads.
                        DataReaderTableHelper dataTableReaderHelper = new DataReaderTableHelper(dataReadHelper, j_elem_table_data, true, this_piece, this_table);

                        {
                            CheckTable(dataTableReaderHelper, ref FormulaeList, j_elem_table, j_elem_piece, (JsonableElement)json_data, table_rule, j_elem_table_data, informer);
                        }
                    }
                }
            }

            if (FormulaeList.Count > 0)
            {

                // The progress total is twice the rule count, because the list is walked twice.
                informer?.Do_OnCounterSet(FormulaeList.Count * 2);

            }
            int progress_counter = 0;
            // Progress ticks count from 1 and run continuously across both passes, so after the
            // first pass the counter stands at the rule count.
            foreach (var one_rule_processor in FormulaeList)
            {
                progress_counter++;
                informer?.Do_OnCounterTick(progress_counter, string.Empty);
                // PrepareRule runs only in this first pass. The second pass calls
                // RecalculateDataNoOutput on the already prepared processors.
                one_rule_processor.PrepareRule();
                one_rule_processor.RecalculateDataNoOutput();
            }


            // The second pass runs every rule again, so rules that read cells computed later in
            // the list see the updated values.
            foreach (var one_rule_processor in FormulaeList)
            {
                progress_counter++;
                informer?.Do_OnCounterTick(progress_counter, string.Empty);

                // Rules run in the order CheckTable added them, which follows the structure's
                // piece, table, row and header order.
                one_rule_processor.RecalculateDataNoOutput();

            }

            // The last tick repeats the final counter value and carries the done message.
            informer?.Do_OnCounterTick(progress_counter, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE);
        }

        private static void CheckTable(DataReaderTableHelper dataTableReaderHelper, ref List<OneRuleProcessor> RulesList, JsonableElement table_struct_Element, JsonableElement piece_struct_Element, JsonableElement problem_data_root, JsonableElement table_rule_element, JsonableElement table_data_element, IMEIInformerProxy CurrentInformer = null)
        {
            // The summary flag comes from the shared DataReadHelper, and it decides whether each
            // rule is screened with IsRuleOK4Summary.
            bool is_summary = dataTableReaderHelper.DataReadHelperCommon.IsThisSummary;

            if (table_rule_element != null)
            {

                JsonableElement table = null;

                // When no table data was passed in, the table is looked up by piece and table
                // code. If several rows share the code, the last one wins.
                if (table_data_element == null)
                {
                    // Only the first piece with a matching code is searched, because the break
                    // follows its inner loop. Every table in that piece is compared.
                    foreach (JsonableElement report_piece in problem_data_root.CollectionsDictionary["RALDEVIK_PIECE"].Items)
                    {
                        if (report_piece.PropertiesDictionary["Code"].Value.ToString() == piece_struct_Element.PropertiesDictionary["Code"].Value.ToString())
                        {
                            foreach (JsonableElement table_row in report_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                            {
                                if (table_row.PropertiesDictionary["Code"].Value.ToString() == table_struct_Element.PropertiesDictionary["Code"].Value.ToString())
                                {
                                    table = table_row;
                                }

                            }
                            break;
                        }
                    }
                }
                else
                    table = table_data_element;

                // rules_map maps a row code, then a header code, to one rule element, so the
                // structure walk below finds each cell's rule with two dictionary lookups.
                Dictionary<string, Dictionary<string, JsonableElement>> rules_map = new Dictionary<string, Dictionary<string, JsonableElement>>();

                foreach (JsonableElement table_rule_client in table_rule_element.CollectionsDictionary["LORRANIA_REPORT_RULE"].Items)
                {
                    // In summary reports, rules that are unsuitable for summaries are skipped. A
                    // rule that fails this check is reported and skipped, and it does not stop the
                    // table.
                    if (is_summary)
                    {
                        string my_rule = table_rule_client.PropertiesDictionary["Rule"].Value.ToString();

                        try
                        {
                            if (!OneRuleProcessor.IsRuleOK4Summary(my_rule, dataTableReaderHelper.BaseReportCode))
                                continue;
                        }
                        catch (System.Exception rule_exception)
                        {
                            string rule_error =
dataTableReaderHelper?.BaseTableCode + " :" + table_rule_client?.PropertiesDictionary["Name"]?.Value?.ToString() + ": " + my_rule;

                            CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_CAPTION + ", " + rule_error);
                            dataTableReaderHelper?.DataReadHelperCommon?.Manager?.RegisterException(rule_exception);
                            continue;
                        }
                    }

                    // Row, Header and Type are read before the type check, so every rule needs all
                    // three properties, even rules of other types.
                    string row = table_rule_client.PropertiesDictionary["Row"].Value.ToString();
                    string header = table_rule_client.PropertiesDictionary["Header"].Value.ToString();
                    string type = table_rule_client.PropertiesDictionary["Type"].Value.ToString();

                    // Only rules whose type is "rule", in any letter case, are kept. A second rule
                    // for the same row and header throws from Dictionary.Add.
                    string low_value = type.ToLower();
                    switch (low_value)
                    {
                        case "rule":
                            if (!rules_map.ContainsKey(row))
                            {
                                rules_map.Add(row, new Dictionary<string, JsonableElement>());
                            }

                            rules_map[row].Add(header, table_rule_client);

                            break;
                    }
                }

                if (rules_map.Count > 0)
                {
                    // The loop follows the structure rows and headers, so the processors are added
                    // in structure order, not in the order of the rule list.
                    foreach (JsonableElement table_struct_row in table_struct_Element.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
                    {
                        JsonableElement table_find_row_element = null;

                        // Rows are matched through the data table's code dictionary. Structure
                        // rows with no data row are skipped.
                        if ((table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as JsonableCollection).ItemsDictionary.TryGetValue((string)table_struct_row.PropertiesDictionary["Code"].Value.ToString(), out table_find_row_element))
                        {
                            Dictionary<string, JsonableElement> rule_rows_dictionary = null;
                            rules_map.TryGetValue((string)table_struct_row.PropertiesDictionary["Code"].Value.ToString(), out rule_rows_dictionary);

                            if (rule_rows_dictionary != null)
                            {
                                foreach (JsonableElement table_row_header_struct in table_struct_Element.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                                {
                                    // The data row must hold a property for every structure
                                    // header. A missing header code throws KeyNotFoundException.
                                    var adress = (JsonableProperty)table_find_row_element.PropertiesDictionary[(string)table_row_header_struct.PropertiesDictionary["Code"].Value.ToString()];

                                    // Every header cell in a row that has rules is typed as
                                    // decimal, even cells with no rule of their own.
                                    adress.ValueType = typeof(decimal);
                                    JsonableElement rule_header_element = null;

                                    if (table_rule_element != null)
                                    {
                                        rule_rows_dictionary.TryGetValue(table_row_header_struct.PropertiesDictionary["Code"].Value.ToString(), out rule_header_element);

                                        if (rule_header_element != null)
                                        {
                                            OneRuleProcessor rule = new OneRuleProcessor();
                                            // Each processor is bound to the table reader, the
                                            // whole data root, the target cell property and its
                                            // rule. JSONSourceTable points at the data table the
                                            // cell belongs to.
                                            rule.init(dataTableReaderHelper, problem_data_root, adress, rule_header_element);
                                            rule.JSONSourceTable = table;
                                            RulesList.Add(rule);

                                        }
                                    }
                                }
                            }

                            // The inner dictionary of a finished row is cleared. Its entries are
                            // already held by the processors created above.
                            if (rule_rows_dictionary != null)
                            {
                                rule_rows_dictionary.Clear();
                                rule_rows_dictionary = null;
                            }

                        }

                    }

                    if (rules_map != null)
                    {
                        rules_map.Clear();
                        rules_map = null;
                    }
                }
            }
        }

        public static IFDJsonableElement GetReportJSONRow(IDocumentManager manager_, enumRaldeVikInterval TheIntervalStyle, Guid MFC_ID, Guid TEMPLATE_ID, string ReportCode, int year, int quarter, int month, DateTime? DateOn, bool IsSummary, bool IsYearSummary, bool IsCalculated, string PieceCode, string TableCode, string RowCode)
        {
            // The report is found through GetExistsReport with explicit flags, so IsSummary and
            // IsCalculated are always filtered. Null is returned when no report matches.
            BELLERIA.BLL.Document.IDocumentInfo info_doc = GetExistsReport(manager_, TheIntervalStyle, MFC_ID, TEMPLATE_ID, year, quarter, month, DateOn, ReportCode, IsSummary, IsYearSummary, IsCalculated);

            if (info_doc == null)
                return null;

            BELLERIA.BLL.Objects.RALDEVIK.Document report = (BELLERIA.BLL.Objects.RALDEVIK.Document)manager_.DocumentById(info_doc, true);

            // Parsing uses "Code" as the key field, which is what GetRowJSON's dictionary lookups
            // rely on.
            var j_data_root = GetDataJSON(report);

            JsonableElement row_element = GetRowJSON(j_data_root, PieceCode, TableCode, RowCode);

            return row_element;
        }

        public static Dictionary<string, object> GetHeaderData(JsonableElement j_data_root_elem, string pieceCode, string tableCode, string headerCode)
        {
            // For rows R1 with H=5 and R2 without H, header H gives {R1: 5, R2: null}.
            JsonableElement piece = GetPieceJSON(j_data_root_elem, pieceCode);

            if (piece == null)
                return null;

            JsonableElement table = GetTableJSON(piece, tableCode);

            if (table == null)
                return null;

            // The keys follow the table's row order. Each value is the header property's raw
            // Value, not a converted number.
            Dictionary<string, object> values = new Dictionary<string, object>();

            // Rows without this header map to null. Duplicate row codes throw.
            foreach (JsonableElement elem in table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
            {
                object iobj = null;

                if (elem.PropertiesDictionary.ContainsKey(headerCode))
                {
                    iobj = elem.PropertiesDictionary[headerCode].Value;
                }

                values.Add(elem.Code, iobj);
            }

            return values;
        }

        public static JsonableElement GetRowJSON(JsonableElement j_data_root_elem, string pieceCode, string tableCode, string rowCode)
        {
            JsonableElement piece = GetPieceJSON(j_data_root_elem, pieceCode);

            if (piece == null)
                return null;

            JsonableElement table = GetTableJSON(piece, tableCode);

            if (table == null)
                return null;

            JsonableElement row = GetRowJSON(table, rowCode);

            return row;
        }
        public static JsonableElement GetRowJSON(JsonableElement table_element, string rowCode)
        {
            JsonableElement elem = null;

            // A missing row code gives null. The LORRANIA_REPORT_TABLE_ROW collection itself must
            // exist on the table element.
            if ((table_element.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as JsonableCollection).ItemsDictionary.ContainsKey(rowCode))
                elem = (table_element.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as JsonableCollection).ItemsDictionary[rowCode];

            return elem;
        }
        public static JsonableElement GetTableJSON(JsonableElement data_element_root, string pieceCode, string tableCode)
        {
            JsonableElement piece = GetPieceJSON(data_element_root, pieceCode);

            if (piece == null)
                return null;

            return GetTableJSON(piece, tableCode);
        }

        public static JsonableElement GetTableJSON(JsonableElement piece_element_root, string tableCode)
        {
            JsonableElement elem = null;

            // A missing table code gives null. The LORRANIA_REPORT_TABLE collection must exist on
            // the piece element.
            if ((piece_element_root.CollectionsDictionary["LORRANIA_REPORT_TABLE"] as JsonableCollection).ItemsDictionary.ContainsKey(tableCode))
                elem = (piece_element_root.CollectionsDictionary["LORRANIA_REPORT_TABLE"] as JsonableCollection).ItemsDictionary[tableCode];

            return elem;
        }
        public static JsonableElement GetPieceJSON(JsonableElement j_data_root_elem, string pieceCode)
        {
            JsonableElement elem = null;

            // A missing piece code gives null. The RALDEVIK_PIECE collection must exist on the
            // root element.
            if ((j_data_root_elem.CollectionsDictionary["RALDEVIK_PIECE"] as JsonableCollection).ItemsDictionary.ContainsKey(pieceCode))
                elem = ((j_data_root_elem.CollectionsDictionary["RALDEVIK_PIECE"] as JsonableCollection).ItemsDictionary[pieceCode]);

            return elem;
        }

        public static JsonableElement GetDataJSON(BELLERIA.BLL.Objects.RALDEVIK.Document report)
        {
            if (report == null)
                return null;

            // Only the first data row is parsed, and the result is not cached, unlike the
            // GetReportJSON* methods below.
            var dr = report.RALDEVIK_DATACollection[0];

            if (dr == null)
            {
                return null;
            }

            // "Code" is the key that the item dictionaries used by the Get*JSON lookups are built
            // on.
            var data_root_Client = (IFDJsonable)JSONHelper.ParseJSON(dr.ReportJSONData, "Code");

            return (JsonableElement)data_root_Client;
        }

        public static JsonableElement GetDataJSONFromDataRow(RALDEVIK_DATA report_data_row)
        {
            if (report_data_row == null)
                return null;

            // The row is parsed as given, with "Code" as the key field so the Get*JSON lookups
            // work on the result.
            var data_root_Client = (IFDJsonable)JSONHelper.ParseJSON(report_data_row.ReportJSONData, "Code");

            return (JsonableElement)data_root_Client;
        }


        public static DataView GetReferedStatReportByAnyCodePart(IDocumentManager manager, bool IsActive, string codepart, Guid exclude_report)
        {
            // All three procedures run with the same arguments before any result is checked.
            var dv_rule = GetReferedStatReportByRuleCodePart(manager, IsActive, codepart, exclude_report);
            var dv_control = GetReferedStatReportByControlesCodePart(manager, IsActive, codepart, exclude_report);
            var dv_method = GetReferedStatReportByMethodicCodePart(manager, IsActive, codepart, exclude_report);

            if (dv_rule != null && dv_control != null && dv_method != null)
            {
                // The primary key lets Merge combine rows for the same report instead of adding
                // duplicates. All three searches must succeed, otherwise the result is null.
                dv_rule.Table.PrimaryKey = new DataColumn[] { dv_rule.Table.Columns["Report_DocumentID"] };

                // Passing false for preserveChanges and MissingSchemaAction.Add lets columns that
                // only exist in the other views be added to the rule view's table.
                dv_rule.Table.Merge(dv_control.Table, false, MissingSchemaAction.Add);
                dv_rule.Table.Merge(dv_method.Table, false, MissingSchemaAction.Add);


                dv_control.Dispose();
                dv_control = null;

                dv_method.Dispose();
                dv_method = null;

                return dv_rule;
            }

            return null;
        }

        public static DataView GetReferedStatReportByControlesCodePart(IDocumentManager manager, bool IsActive, string codepart, Guid exclude_report)
        {
            var pt = new BELLERIA.FDParameterCollection();
            pt.Add(new BELLERIA.FDParameter("excludereport", DbType.Guid, exclude_report, ParameterDirection.Input));
            // Flags are passed as -1 for true and 0 for false.
            pt.Add(new BELLERIA.FDParameter("isactive", DbType.Int32, IsActive ? -1 : 0, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("codepart", DbType.String, codepart, ParameterDirection.Input, 512));

            ExecutionResult exec_status = null;
            // Null means that the procedure failed or returned no view. A successful search with
            // no matches gives an empty view.
            var dv1 = manager.ExecuteRegisteredProcData("meisearchreport_bycontrolecodes", pt, null, out exec_status);

            if (dv1 != null && exec_status.Success)
            {
                return dv1;
            }

            return null;
        }

        public static DataView GetReferedStatReportByMethodicCodePart(IDocumentManager manager, bool IsActive, string codepart, Guid exclude_report)
        {
            var pt = new BELLERIA.FDParameterCollection();
            pt.Add(new BELLERIA.FDParameter("excludereport", DbType.Guid, exclude_report, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("isactive", DbType.Int32, IsActive ? -1 : 0, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("codepart", DbType.String, codepart, ParameterDirection.Input, 512));

            ExecutionResult exec_status = null;
            // This takes the same parameters and follows the same result rules as the control-code
            // search, with the methodic-code procedure.
            var dv1 = manager.ExecuteRegisteredProcData("meisearchreport_bymethodiccodes", pt, null, out exec_status);

            if (dv1 != null && exec_status.Success)
            {
                return dv1;
            }

            return null;
        }

        public static DataView GetReferedStatReportByRuleCodePart(IDocumentManager manager, bool IsActive, string codepart, Guid exclude_report)
        {
            var pt = new BELLERIA.FDParameterCollection();
            pt.Add(new BELLERIA.FDParameter("excludereport", DbType.Guid, exclude_report, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("isactive", DbType.Int32, IsActive ? -1 : 0, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("codepart", DbType.String, codepart, ParameterDirection.Input, 512));

            ExecutionResult exec_status = null;
            // This takes the same parameters and follows the same result rules as the control-code
            // search, with the rule-code procedure.
            var dv1 = manager.ExecuteRegisteredProcData("meisearchreport_byrulecodes", pt, null, out exec_status);

            if (dv1 != null && exec_status.Success)
            {
                return dv1;
            }

            return null;
        }

        public static DataView GetReferedControlesCodePart(IDocumentManager manager, string codepart, Guid in_report)
        {
            var pt = new BELLERIA.FDParameterCollection();
            
            // The search is limited to one report by its id, with no active-flag or exclusion
            // parameter.
            pt.Add(new BELLERIA.FDParameter("reportid", DbType.Guid, in_report, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("codepart", DbType.String, codepart, ParameterDirection.Input, 512));

            ExecutionResult exec_status = null;
            var dv1 = manager.ExecuteRegisteredProcData("meisearchcontroles_bycontrolecodes", pt, null, out exec_status);

            if (dv1 != null && exec_status.Success)
            {
                return dv1;
            }

            return null;
        }

        public static DataView GetReferedMethodicCodePart(IDocumentManager manager, string codepart, Guid in_report)
        {
            var pt = new BELLERIA.FDParameterCollection();

            // This follows the same shape as GetReferedControlesCodePart, with the methodic
            // procedure.
            pt.Add(new BELLERIA.FDParameter("reportid", DbType.Guid, in_report, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("codepart", DbType.String, codepart, ParameterDirection.Input, 512));

            ExecutionResult exec_status = null;
            var dv1 = manager.ExecuteRegisteredProcData("meisearchmethodics_bymethodiccodes", pt, null, out exec_status);

            if (dv1 != null && exec_status.Success)
            {
                return dv1;
            }

            return null;
        }

        public static DataView GetReferedRuleCodePart(IDocumentManager manager, string codepart, Guid in_report)
        {
            var pt = new BELLERIA.FDParameterCollection();
            // This follows the same shape as GetReferedControlesCodePart, with the rule procedure.
            pt.Add(new BELLERIA.FDParameter("reportid", DbType.Guid, in_report, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("codepart", DbType.String, codepart, ParameterDirection.Input, 512));

            ExecutionResult exec_status = null;
            var dv1 = manager.ExecuteRegisteredProcData("meisearchrules_byrulecodes", pt, null, out exec_status);

            if (dv1 != null && exec_status.Success)
            {
                return dv1;
            }

            return null;
        }


        public static List<JsonableElement> GetReportJSONTableDirect(IDocumentManager manager, Guid reportID, string piececode, string tablecode)
        {
            List<JsonableElement> retVal = null;

            var pt = new BELLERIA.FDParameterCollection();
            pt.Add(new BELLERIA.FDParameter("reportid", DbType.Guid, reportID, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("piececode", DbType.String, piececode, ParameterDirection.Input, 512));
            pt.Add(new BELLERIA.FDParameter("tablecode", DbType.String, tablecode, ParameterDirection.Input, 512));

            ExecutionResult exec_status = null;
            // The procedure is expected to return one row per table row, with the row's JSON text
            // in the first column.
            var dv1 = manager.ExecuteRegisteredProcData("IXRIFENGetTableRows", pt, null, out exec_status);

            // The stored procedure is tried first. The document is loaded and parsed only when the
            // procedure fails or returns no rows.
            if (dv1 != null && exec_status.Success)
            {
                if (retVal == null && dv1.Count > 0)
                    retVal = new List<JsonableElement>();

                foreach (DataRowView row_view in dv1)
                {
                    object val = row_view[0];

                    if (val != null)
                    {
                        // Each row's JSON is parsed on its own with "Code" as the key field. Null
                        // values are skipped.
                        var j_data_root_Client = (JsonableElement)JSONHelper.ParseJSON(val.ToString(), "Code");
                        retVal.Add(j_data_root_Client);
                    }
                }
            }

            if (retVal == null)
            {
                BELLERIA.BLL.Objects.RALDEVIK.Document report = (BELLERIA.BLL.Objects.RALDEVIK.Document)manager.DocumentById("RALDEVIK", reportID, true);

                // Returns null when the report has no data row, or when the piece or table is
                // missing.
                if (report.RALDEVIK_DATACollection.UnfilteredCount == 0)
                    return retVal;

                var j_data_root_Client = (JsonableElement)JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0].ReportJSONData, "Code");

                JsonableElement piece = GetPieceJSON(j_data_root_Client, piececode);

                if (piece == null)
                    return null;

                JsonableElement table = GetTableJSON(piece, tablecode);

                if (table == null)
                    return null;


                if (retVal == null)
                    retVal = new List<JsonableElement>();

                // The fallback rows follow the table's item order in the stored data JSON.
                foreach (JsonableElement row_route in table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                {
                    // Rows are copied and detached from their parent, so they outlive the parsed
                    // root that is disposed below.
                    JsonableElement new_elem = row_route.Copy();

                    new_elem.Parent = null;

                    retVal.Add(new_elem);
                }

                table = null;
                piece = null;
                j_data_root_Client.Dispose();
                j_data_root_Client = null;

            }
            
            return retVal;
        }

        public static JsonableElement GetReportJSONRowDirect(IDocumentManager manager, Guid reportID, string piececode, string tablecode, string rowcode)
        {
            JsonableElement retVal = null;

            var pt = new BELLERIA.FDParameterCollection();
            pt.Add(new BELLERIA.FDParameter("reportid", DbType.Guid, reportID, ParameterDirection.Input));
            pt.Add(new BELLERIA.FDParameter("piececode", DbType.String, piececode, ParameterDirection.Input, 512));
            pt.Add(new BELLERIA.FDParameter("tablecode", DbType.String, tablecode, ParameterDirection.Input, 512));
            pt.Add(new BELLERIA.FDParameter("rowcode", DbType.String, rowcode, ParameterDirection.Input, 512));

            ExecutionResult exec_status = null;
            // This procedure returns at most the requested row's JSON text in the first column of
            // its result.
            var dv1 = manager.ExecuteRegisteredProcData("meigetonetablerow", pt, null, out exec_status);

            // A successful procedure result is returned even when it is null. When several rows
            // come back, the last one wins. The document fallback runs only when the call fails.
            if (dv1 != null && exec_status.Success)
            {
                // Every returned row is parsed, but each parse replaces the previous one.
                foreach (DataRowView row_view in dv1)
                {
                    object val = row_view[0];

                    if (val != null)
                    {
                        retVal = (JsonableElement)JSONHelper.ParseJSON(val.ToString(), "Code");
                    }
                }

                return retVal;
            }

            // retVal is always null here, because a successful procedure call has already
            // returned.
            if (retVal == null)
            {

                BELLERIA.BLL.Objects.RALDEVIK.Document report = (BELLERIA.BLL.Objects.RALDEVIK.Document)manager.DocumentById("RALDEVIK", reportID, true);

                if (report.RALDEVIK_DATACollection.UnfilteredCount == 0)
                    return retVal;

                var j_data_root_Client = (JsonableElement)JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0].ReportJSONData, "Code");
                JsonableElement piece = GetRowJSON(j_data_root_Client, piececode, tablecode, rowcode);

                if (piece == null)
                    return null;

                // The copy is detached so it survives disposing the parsed root.
                retVal = piece.Copy();
                retVal.Parent = null;

                j_data_root_Client.Dispose();
                j_data_root_Client = null;
            }

            return retVal;
        }

        /// <summary>
        /// Получение периода формы со сдвигом относительно базового периода
        /// </summary>
        /// <param name="BasePeriod">Период относительно которого получаем</param>
        /// <param name="periodShift">На сколько шагов сдвигаемся</param>
        /// <returns></returns>
        public static ReportPeriodInfo GetShiftedPeriod4Code(IDocumentManager manager, ReportPeriodInfo BasePeriod, int periodShift, string reportCode)
        {
            // There are three paths. The same form with no shift returns a copy. The same form
            // with a shift returns a shifted copy. Another form looks up its template period,
            // aligns it to the base period, and then shifts it.
            if (periodShift == 0 && BasePeriod.ReportCode == reportCode)
            {
                // The same form with no shift returns a copy, so callers can change the result
                // without touching BasePeriod.
                var copy1 = BasePeriod.Copy();
                return copy1;
            }
            else if (BasePeriod.ReportCode == reportCode)
            {
                var old_one = BasePeriod.Copy();

                // A shifted copy never reports itself as a year summary when the base period is
                // not one.
                if (!BasePeriod.IsYearSummary && old_one.IsYearSummary)
                {
                    old_one.IsYearSummary = false;
                }


                // ShiftPeriodInfo computes from BasePeriod's values and writes them into old_one,
                // so the copy's period fields are overwritten.
                old_one = ShiftPeriodInfo(BasePeriod, old_one, periodShift);

                return old_one;
            }

            //пытаемся получить отчет этой формы по тому же периоду

            var report_for_period = GetPeriodFromReportCode(manager, reportCode, false);
            // Returns null when no template with this code exists.
            if (report_for_period == null)
                return null;

            // SyncReportPeriods changes report_for_period in place and returns that same object.
            report_for_period = SyncReportPeriods(BasePeriod, report_for_period);

            // The shift uses BasePeriod's interval, not the target form's interval. For example,
            // with a month base of 2024-01, a yearly target and a shift of -1, the result has Year
            // 2023 and Month 12.
            if (periodShift != 0)
            {
                report_for_period = ShiftPeriodInfo(BasePeriod, report_for_period, periodShift);
            }

            // The template lookup ran with OnlyIsActive false, so when several templates share the
            // code, the active one is taken because it sorts first.
            return report_for_period;
        }

        public static ReportPeriodInfo ShiftPeriodInfo(ReportPeriodInfo BasePeriod, int periodShift)
        {
            ReportPeriodInfo new_one = BasePeriod.Copy();

            // Brief is cleared on the copy. The other fields are copied and then partly
            // overwritten by the shift.
            new_one.Brief = string.Empty;
            return ShiftPeriodInfo(BasePeriod, new_one, periodShift);
        }

        public static ReportPeriodInfo ShiftPeriodInfo(ReportPeriodInfo BasePeriod, ReportPeriodInfo new_one, int periodShift)
        {
            // Each case reads BasePeriod, not new_one, and writes only the fields of that
            // interval. Intervals not listed return new_one unchanged.
            switch (BasePeriod.ReportInterval)
            {
                case enumRaldeVikInterval.Year:
                    // A yearly shift changes only Year. For example, 2023 with -2 gives 2021.
                    new_one.Year = BasePeriod.Year + periodShift;

                    break;
                case enumRaldeVikInterval.HalfYear:
                    var first_day_of_quarter = BELLERIA.Common.SystemUtils.GetFirstDayOfQuarter(BasePeriod.Year, BasePeriod.Quarter);

                    // One half-year step is six months, and the half-year is stored as its closing
                    // quarter. For example, Quarter 2 shifted by +1 becomes Quarter 4 of the same
                    // year, and shifted by -1 becomes Quarter 4 of the year before.
                    first_day_of_quarter = first_day_of_quarter.AddMonths((periodShift * 2) * 3);

                    new_one.Year = first_day_of_quarter.Year;
                    new_one.Quarter = BELLERIA.Common.SystemUtils.GetQuarter(first_day_of_quarter);

                    break;
                case enumRaldeVikInterval.Quarter:

                    var first_day_of_quarter_2 = BELLERIA.Common.SystemUtils.GetFirstDayOfQuarter(BasePeriod.Year, BasePeriod.Quarter);

                    // For example, 2023 Quarter 4 shifted by +1 moves from 1 Oct 2023 to 1 Jan
                    // 2024, giving Year 2024, Quarter 1. AddMonths carries the year over in both
                    // directions.
                    first_day_of_quarter_2 = first_day_of_quarter_2.AddMonths(periodShift * 3);

                    new_one.Year = first_day_of_quarter_2.Year;
                    new_one.Quarter = BELLERIA.Common.SystemUtils.GetQuarter(first_day_of_quarter_2);


                    break;
                case enumRaldeVikInterval.Month:
                    var first_day_of_month = new DateTime(BasePeriod.Year, BasePeriod.Month, 1);

                    // Starting from day 1 keeps AddMonths from clamping the day. For example,
                    // 2023-11 shifted by +3 gives Year 2024, Month 2.
                    first_day_of_month = first_day_of_month.AddMonths(periodShift);

                    new_one.Year = first_day_of_month.Year; 
                    new_one.Month = first_day_of_month.Month;

                    break;
                case enumRaldeVikInterval.Week:
                    // The cast throws when DateOn is null, so week and day periods must carry a
                    // date before they are shifted.
                    var datetime_B_W = (DateTime)BasePeriod.DateOn;
                    // A week step is seven days from the base date, and WeekNumber is then
                    // recomputed from the new date.
                    var newtime_W = datetime_B_W.AddDays(7 * periodShift);
                    new_one.DateOn = newtime_W;

                    new_one.WeekNumber = BELLERIA.Common.SystemUtils.GetWeekNumber(newtime_W);
                    break;
                case enumRaldeVikInterval.Miday:
                case enumRaldeVikInterval.Day:
                    // The cast throws when DateOn is null, as in the week case.
                    var datetime_B_D = (DateTime)BasePeriod.DateOn;
                    // Only DateOn and WeekNumber are written. For example, 31 Dec 2023 with +1
                    // gives DateOn 1 Jan 2024, while Year and Month keep whatever new_one already
                    // held.
                    var newtime_D = datetime_B_D.AddDays(periodShift);
                    new_one.DateOn = newtime_D;

                    new_one.WeekNumber = BELLERIA.Common.SystemUtils.GetWeekNumber(newtime_D);
                    break;
                default:
                    break;
            }

            return new_one;
        }

        /// <summary>
        /// Синхронизация периода по базовому периоду
        /// </summary>
        public static ReportPeriodInfo SyncReportPeriods(ReportPeriodInfo basePeriod, ReportPeriodInfo target_period)
        {
            // Quarter, Month, DateOn and WeekNumber are cleared first, so only the fields set
            // below for this interval pair survive. Any pair not listed keeps just Year and
            // IsYearSummary.
            target_period.Year = basePeriod.Year;
            // target_period is changed in place and also returned, and basePeriod is only read.
            target_period.IsYearSummary = basePeriod.IsYearSummary;

            // -1 marks a field as unset for the period filters, and null does the same for DateOn.
            target_period.Quarter = -1;
            target_period.Month = -1;
            target_period.DateOn = null;
            target_period.WeekNumber = -1;

            switch (basePeriod.ReportInterval)
            {
                case enumRaldeVikInterval.Year:

                    // A yearly base maps to the last sub-period of that year: Quarter 4, Month 12,
                    // or 31 December.
                    switch (target_period.ReportInterval)
                    {
                        case enumRaldeVikInterval.HalfYear:
                            target_period.Quarter = 4;
                            break;
                        case enumRaldeVikInterval.Quarter:
                            target_period.Quarter = 4;
                            break;
                        case enumRaldeVikInterval.Month:
                            target_period.Month = 12;
                            break;
                        case enumRaldeVikInterval.Day:
                        case enumRaldeVikInterval.Week:
                            target_period.DateOn = new DateTime(basePeriod.Year, 12, 31);
                            target_period.WeekNumber = BELLERIA.Common.SystemUtils.GetWeekNumber(target_period.DateOn.Value);
                            break;

                    }
                    break;
                case enumRaldeVikInterval.HalfYear:
                case enumRaldeVikInterval.Quarter:

                    switch (target_period.ReportInterval)
                    {
                        // A yearly target under a half-year or quarterly base keeps only the Year
                        // and IsYearSummary copied above.
                        case enumRaldeVikInterval.Year:
                            break;
                        case enumRaldeVikInterval.HalfYear:
                            // For a half-year target the quarter is snapped to the closing quarter
                            // of a half. Quarter 1 maps to Quarter 4 of the previous year, Quarter
                            // 3 maps to Quarter 2, and Quarters 2 and 4 stay as they are.
                            if (basePeriod.ReportInterval == target_period.ReportInterval)
                            {
                                // When both are half-years, the quarter is copied as is, because
                                // the base already stores a closing quarter.
                                target_period.Quarter = basePeriod.Quarter;
                            }
                            else
                            {
                                if (basePeriod.Quarter == 1)
                                {
                                    target_period.Year = basePeriod.Year - 1;
                                    target_period.Quarter = 4;
                                }
                                else if (basePeriod.Quarter == 3)
                                {
                                    target_period.Quarter = 2;
                                }
                                else
                                {
                                    target_period.Quarter = basePeriod.Quarter;
                                }
                            }
                            break;
                        case enumRaldeVikInterval.Month:
                            // This is the last month of the quarter. For example, Quarter 2 gives
                            // Month 6.
                            target_period.Month = basePeriod.Quarter * 3;
                            break;
                        case enumRaldeVikInterval.Day:
                        case enumRaldeVikInterval.Week:
                            // This yields the first day of the week that contains the quarter's
                            // last day. For 2024 Quarter 2, 1 June becomes 1 July, then 30 June,
                            // then the start of that week.
                            target_period.DateOn = new DateTime(basePeriod.Year, basePeriod.Quarter * 3, 1);

                            target_period.DateOn = target_period.DateOn.Value.AddMonths(1);
                            target_period.DateOn = target_period.DateOn.Value.AddDays(-1);
                            target_period.DateOn = BELLERIA.Common.SystemUtils.FirstDayOfWeek(target_period.DateOn.Value);

                            target_period.WeekNumber = BELLERIA.Common.SystemUtils.GetWeekNumber(target_period.DateOn.Value);

                            break;
                        case enumRaldeVikInterval.Quarter:
                            // For a quarterly target under a quarterly base, the quarter is
                            // copied. Under a half-year base it takes the stored closing quarter,
                            // 2 or 4.
                            target_period.Quarter = basePeriod.Quarter;
                            target_period.IsYearSummary = basePeriod.IsYearSummary;
                            break;
                    }
                    break;
                case enumRaldeVikInterval.Month:

                    switch (target_period.ReportInterval)
                    {
                        case enumRaldeVikInterval.HalfYear:
                            // Integer division gives values from 0 to 4. For example, month 5
                            // gives 1 and month 6 gives 2. Months 1 and 2 give 0, which matches no
                            // branch below, so Quarter stays -1.
                            int current_month = basePeriod.Month / 3;

                            if (current_month == 1)
                            {
                                target_period.Year = basePeriod.Year - 1;
                                target_period.Quarter = 4;
                            }
                            else if (current_month == 2)
                            {
                                target_period.Quarter = 2;
                            }
                            else if (current_month == 3)
                            {
                                target_period.Quarter = 2;
                            }
                            else if (current_month == 4)
                            {
                                target_period.Quarter = 4;
                            }

                            break;
                        case enumRaldeVikInterval.Quarter:
                            // Integer division again. For example, month 6 gives Quarter 2, but
                            // month 5 gives Quarter 1.
                            target_period.Quarter = basePeriod.Month / 3;
                            break;
                        case enumRaldeVikInterval.Day:
                        case enumRaldeVikInterval.Week:
                            // This is the last day of the base month. For example, 2024-02 gives
                            // 29 February 2024.
                            target_period.DateOn = new DateTime(basePeriod.Year, basePeriod.Month, 1);
                            target_period.DateOn = target_period.DateOn.Value.AddMonths(1);
                            target_period.DateOn = target_period.DateOn.Value.AddDays(-1);
                            break;
                        case enumRaldeVikInterval.Month:
                            // For a monthly target under a monthly base, Year and Month are copied
                            // straight across.
                            target_period.Month = basePeriod.Month;
                            target_period.Year = basePeriod.Year;
                            break;
                    }

                    break;
                case enumRaldeVikInterval.Week:

                    switch (target_period.ReportInterval)
                    {
                        case enumRaldeVikInterval.HalfYear:
                            // The same division as in the month case, but applied to the month of
                            // the week's DateOn.
                            int current_month = (int)basePeriod.DateOn.Value.Month / 3;

                            if (current_month == 1)
                            {
                                target_period.Year = basePeriod.Year - 1;
                                target_period.Quarter = 4;
                            }
                            else if (current_month == 2)
                            {
                                target_period.Quarter = 2;
                            }
                            else if (current_month == 3)
                            {
                                target_period.Quarter = 2;
                            }
                            else if (current_month == 4)
                            {
                                target_period.Quarter = 4;
                            }

                            break;
                        case enumRaldeVikInterval.Month:
                            // The month comes from the week's DateOn, while Year stays at the
                            // basePeriod.Year copied above.
                            target_period.Month = (int)basePeriod.DateOn.Value.Month;
                            break;
                        case enumRaldeVikInterval.Quarter:
                            target_period.Quarter = (int)basePeriod.DateOn.Value.Month / 3;
                            break;
                        case enumRaldeVikInterval.Week:
                            // A weekly target takes Year and Month from the week's date, so the
                            // period follows the calendar of DateOn.
                            target_period.Year = basePeriod.DateOn.Value.Year;
                            target_period.Month = (int)basePeriod.DateOn.Value.Month;
                            target_period.DateOn = basePeriod.DateOn;
                            target_period.WeekNumber = BELLERIA.Common.SystemUtils.GetWeekNumber(basePeriod.DateOn.Value);
                            break;

                    }

                    break;
                case enumRaldeVikInterval.Day:
                    // Every Day target takes its Year from DateOn rather than from
                    // basePeriod.Year.
                    switch (target_period.ReportInterval)
                    {
                        case enumRaldeVikInterval.Year:
                            target_period.Year = basePeriod.DateOn.Value.Year;
                            break;
                        case enumRaldeVikInterval.HalfYear:
                            target_period.Year = basePeriod.DateOn.Value.Year;
                            // The value from GetHalfYear is stored in Quarter, the same field the
                            // half-year filter reads.
                            target_period.Quarter = BELLERIA.Common.SystemUtils.GetHalfYear(basePeriod.DateOn.Value);
                            break;
                        case enumRaldeVikInterval.Quarter:
                            target_period.Year = basePeriod.DateOn.Value.Year;
                            target_period.Quarter = BELLERIA.Common.SystemUtils.GetQuarter(basePeriod.DateOn.Value);

                            break;
                        case enumRaldeVikInterval.Month:
                            target_period.Year = basePeriod.DateOn.Value.Year;
                            target_period.Month = basePeriod.DateOn.Value.Month;
                            break;
                        case enumRaldeVikInterval.Miday:
                        case enumRaldeVikInterval.Day:
                        case enumRaldeVikInterval.Week:
                            // For Miday, Day and Week targets under a daily base, the date, its
                            // year and month, and the computed week number are all copied.
                            target_period.Year = basePeriod.DateOn.Value.Year;
                            target_period.Month = basePeriod.DateOn.Value.Month;
                            target_period.DateOn = basePeriod.DateOn;
                            target_period.WeekNumber = BELLERIA.Common.SystemUtils.GetWeekNumber(basePeriod.DateOn.Value);
                            break;


                    }

                    break;
            }

            return target_period;
        }

        public static ReportPeriodInfo GetPeriodFromReportCode(IDocumentManager manager, string reportCode, bool OnlyIsActive)
        {
            ReportPeriodInfo retVal = null;

            // The view is filtered on ObjectTypeName, so the lookup is by form code across all
            // templates with that code.
            var filterSR = FilterHelper.CreateSimpleFilter("ObjectTypeName", BELLERIA.BLL.FDFilter_operand.equal, reportCode);
            filterSR.AddFilter("ObjectTypeName", BELLERIA.BLL.FDFilter_operand.equal, reportCode);

            if (OnlyIsActive)
            {
                filterSR.AddFilter("IsActive_ID", BELLERIA.BLL.FDFilter_operand.equal, BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes);
            }

            var dv1 = manager.RowDefView("PRIVONEX", filterSR);

            // When exactly one template matches, it is used as is. When several match and only
            // active ones were asked for, the first row wins.
            if (dv1.Count == 1)
            {
                // GetPeriodInfoFromDataRowView fills only the interval, the year-summary flag, the
                // code and the template id. Year, Quarter, Month and DateOn are left for
                // SyncReportPeriods to set.
                retVal = GetPeriodInfoFromDataRowView(dv1[0]);
            }
            else if (OnlyIsActive && dv1.Count > 1)
            {
                // With OnlyIsActive every row is already active, so the first row in the view's
                // current order is taken without sorting.
                retVal = GetPeriodInfoFromDataRowView(dv1[0]);
            }
            else if (dv1.Count > 1)
            {
                // The active flag is stored as -1, so an ascending sort puts active templates (-1)
                // ahead of inactive ones (0).
                dv1.Sort = "IsActive_ID";
                retVal = GetPeriodInfoFromDataRowView(dv1[0]);
            }

            // The view is disposed on every path once the period info has been read from it.
            if(dv1 != null)
            {
                dv1.Dispose();
            }

            dv1 = null;

            return retVal;
        }

        public static ReportPeriodInfo GetPeriodFromReportTemplateID(IDocumentManager manager, Guid ReportID)
        {
            ReportPeriodInfo retVal = null;

            // The template is matched by its DocumentID, so at most one row is expected. Any other
            // count gives null.
            var filterSR = FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, ReportID);

            var dv1 = manager.RowDefView("PRIVONEX", filterSR);

            if (dv1 != null && dv1.Count == 1)
            {
                retVal = GetPeriodInfoFromDataRowView(dv1[0]);
            }

            filterSR = null;
            dv1.Dispose();
            dv1 = null;

            return retVal;
        }
        public static ReportPeriodInfo GetPeriodInfoFromDataRowView(DataRowView dataRowView)
        {
            ReportPeriodInfo period_info = new ReportPeriodInfo();

            // TheIntervalStyle_ID and IsYearSummary_ID must hold Int32 values, because they are
            // unboxed to int before the enum casts.
            period_info.ReportInterval = (enumRaldeVikInterval)(int)dataRowView["TheIntervalStyle_ID"];
            BELLERIA.BLL.Objects.PRIVONEX.enumBoolean o_yes_no = (BELLERIA.BLL.Objects.PRIVONEX.enumBoolean)(int)dataRowView["IsYearSummary_ID"];
            // Yes/no columns in these tables store -1 for "yes".
            period_info.IsYearSummary = (int)o_yes_no == -1;
            // A DBNull ObjectTypeName becomes an empty string through ToString.
            period_info.ReportCode = dataRowView["ObjectTypeName"]?.ToString();
            period_info.TemplateReportID = (Guid)dataRowView["DocumentID"];

            return period_info;
        }

        public static ReportPeriodInfo GetPeriodInfoFromReport(RALDEVIK_INFO report_info)
        {
            // Unlike the template-based builders, this copies a concrete report's full period:
            // year, quarter, month, week number and date.
            ReportPeriodInfo period_info = new ReportPeriodInfo();

            period_info.IsYearSummary = (int)report_info.IsYearSummary == -1;
            period_info.Month = (int)report_info.Month;
            period_info.Quarter = (int)report_info.Quarter;
            period_info.ReportCode = report_info.Code;
            period_info.TemplateReportID = report_info.FIELD_PrivoNexRef.DocumentID;
            // ReportType is cast straight to enumRaldeVikInterval, so the two enums must share
            // numeric values.
            period_info.ReportInterval = (enumRaldeVikInterval)report_info.ReportType;
            period_info.WeekNumber = report_info.WeekNumber;
            period_info.Year = report_info.Year;
            period_info.DateOn = report_info.DateOn;

            return period_info;
        }

        public static ReportPeriodInfo GetPeriodInfoFromReportDefinition(PRIVONEX report_info)
        {
            // Only template-level fields are set: interval, year-summary flag, code and id. The
            // date parts stay unset.
            ReportPeriodInfo period_info = new ReportPeriodInfo();

            period_info.ReportInterval = report_info.TheIntervalStyle;
            period_info.IsYearSummary = (int)report_info.IsYearSummary == -1;
            period_info.ReportCode = report_info.ObjectTypeName;
            period_info.TemplateReportID =  report_info.DocumentID;

            return period_info;
        }

        public static DataReadHelper GetReportDataReadHelper(BELLERIA.BLL.Objects.RALDEVIK.Document report)
        {
            // The helper is obtained through DataReadHelper.GetOrCreateDataReadHelper, so repeated
            // calls for the same report can get the same instance back.
            return DataReadHelper.GetOrCreateDataReadHelper(report);
        }

        public static JsonableElement GetReportJSONControles(BELLERIA.BLL.Objects.RALDEVIK.Document report)
        {
            // The parsed JSON is cached on the document under this key, so it is parsed at most
            // once per document instance.
            JsonableElement retVal = report.CustomObject("JSON_Controles") as JsonableElement;
            if (retVal == null)
            {
                // This requires a data row. An empty field returns null and caches nothing.
                var data_buffer_row = report.RALDEVIK_DATACollection[0];

                if (!data_buffer_row.FIELD_JSONControles.IsEmpty)
                {
                    retVal = (JsonableElement)JSONHelper.ParseJSON(data_buffer_row.JSONControles, "Code");
                    if (retVal != null)
                    {
                        report.CustomObjectAdd(retVal, "JSON_Controles", true);
                    }
                }
            }

            return retVal;
        }

        public static JsonableElement GetReportJSONRules(BELLERIA.BLL.Objects.RALDEVIK.Document report)
        {
            // This uses the same per-document caching as GetReportJSONControles, under the
            // JSON_Rules key and read from the JSONRules field.
            JsonableElement retVal = report.CustomObject("JSON_Rules") as JsonableElement;
            if (retVal == null)
            {
                var data_buffer_row = report.RALDEVIK_DATACollection[0];

                if (!data_buffer_row.FIELD_JSONRules.IsEmpty)
                {
                    retVal = (JsonableElement)JSONHelper.ParseJSON(data_buffer_row.JSONRules, "Code");
                    if (retVal != null)
                    {
                        report.CustomObjectAdd(retVal, "JSON_Rules", true);
                    }
                }
            }

            return retVal;
        }

        public static JsonableElement GetReportJSONStruct(BELLERIA.BLL.Objects.RALDEVIK.Document report)
        {
            // This uses the same per-document caching as GetReportJSONControles, under the
            // JSON_Struct key and read from the JSONStruct field.
            JsonableElement retVal = report.CustomObject("JSON_Struct") as JsonableElement;
            if (retVal == null)
            {
                var data_buffer_row = report.RALDEVIK_DATACollection[0];

                if (!data_buffer_row.FIELD_JSONStruct.IsEmpty)
                {
                    retVal = (JsonableElement)JSONHelper.ParseJSON(data_buffer_row.JSONStruct, "Code");
                    if (retVal != null)
                    {
                        report.CustomObjectAdd(retVal, "JSON_Struct", true);
                    }
                }
            }

            return retVal;
        }

    }
}
