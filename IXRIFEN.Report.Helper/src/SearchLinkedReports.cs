/*
 * Synchronises a report's PRIVONEX_REF rows with the reports that depend on it. SearchLinked takes
 * the report's trimmed ObjectTypeName and asks three StaticHelpers lookups for reports referring
 * to it through controls, methodics and rules. It walks the three result views in that order,
 * updating the matching link row or adding a new one for each found report. When OnlyLast is set
 * and the found report has a successor, it skips the report and may delete its row. Progress, info
 * and outcome go through the Rise_ events inherited from IXRIFENInformerBase.
 */
using System;
using System.Collections.Generic;

using System.Data;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.SELROTRO;
using BELLERIA.BLL.Objects.BRIVEVEL;
using BELLERIA.BLL.Objects.SELTAREN;

using STORM = BELLERIA.BLL.Objects.PRIVONEX;

using IXRIFEN.Resources.IXRIFEN.Strings;
using static BELLERIA.Common.ExecutionResult;
using BELLERIA.BLL.Common.Utils;

namespace IXRIFEN.Report.Helper
{
    public class SearchLinkedReports : IXRIFENInformerBase
    {
        public bool SearchLinked(IDocumentManager manager, STORM.Document report, bool IsActive, bool OnlyLast, bool DeleteNonPersists)
        {
            return SearchLinked(manager, report, null, IsActive, OnlyLast, DeleteNonPersists);
        }

        /// <summary>
        /// Returns true after a completed pass and false on a blank code, a failed lookup, no
        /// dependent reports, or an exception. The failure paths raise OnCancel, while the
        /// nothing-found path raises OnDone.
        /// </summary>
        public bool SearchLinked(IDocumentManager manager, STORM.Document report, STORM.LORRANIA_REPORT_TABLE table, bool IsActive, bool OnlyLast, bool DeleteNonPersists)
        {
            bool _result = true;
            Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_SEARCH_LINKED);
            try
            {
                if (table == null)
                {
                    if (string.IsNullOrWhiteSpace(report.PRIVONEXCollection[0, true].ObjectTypeName))
                    {
                        Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_DBCODE_EMPTY);
                        return false;
                    }
                    // For example, ObjectTypeName ' F12 ' gives the pattern '%{F12%', which all
                    // three lookups receive together with the report's DocumentID.
                    string _code = "%{" + report.PRIVONEXCollection[0, true].ObjectTypeName.Trim() + "%";
                    // A provisional three-step counter shown while the lookups run; it is replaced
                    // once the row totals are known.
                    Rise_OnCounterSet(3);
                    Rise_OnCounterTick(1, report.PRIVONEXCollection[0, true].ObjectTypeName.Trim());
                    DataView _depControlReports = null;
                    DataView _depMetodicReports = null;
                    DataView _depFormulaReports = null;
                    _depControlReports = StaticHelpers.GetReferedStatReportByControlesCodePart(manager, IsActive, _code, report.DocumentID);
                    _depMetodicReports = StaticHelpers.GetReferedStatReportByMethodicCodePart(manager, IsActive, _code, report.DocumentID);
                    _depFormulaReports = StaticHelpers.GetReferedStatReportByRuleCodePart(manager, IsActive, _code, report.DocumentID);
                    // A null view from any one lookup aborts the whole search with COMMON_ERROR,
                    // even if the other two succeeded.
                    if (_depControlReports != null && _depMetodicReports != null && _depFormulaReports != null)
                    {
                        if (_depControlReports.Count + _depMetodicReports.Count + _depFormulaReports.Count > 0)
                        {
                            // The counter total is the row count plus two. Step 1 is loading
                            // existing links, and _cnt is incremented again before each row, so
                            // rows tick from 3 upward. Example: 2 control, 1 methodic and 0 rule
                            // rows give a total of 5, with ticks 1, then 3, 4 and 5.
                            Rise_OnCounterSet(_depControlReports.Count + _depMetodicReports.Count + _depFormulaReports.Count + 2);
                            Dictionary<Guid, string> _reportsAdded = new Dictionary<Guid, string>();
                            // уже присутствующие связи
                            int _cnt = 1;
                            // Existing links keyed by the referenced report's DocumentID; rows
                            // without a reference are left out. Two rows pointing to the same
                            // report make Dictionary.Add throw, which the outer catch turns into a
                            // cancel.
                            Dictionary<Guid, PRIVONEX_REF> _persistReferences = new Dictionary<Guid, PRIVONEX_REF>();
                            Rise_OnCounterTick(_cnt, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_LOAD_PERSISTS);
                            _cnt++;
                            foreach (PRIVONEX_REF _TABrow in report.PRIVONEX_REFCollection.UnfilteredRows)
                            {
                                if (!_TABrow.FIELD_StatReportRef.IsEmpty)
                                {
                                    _persistReferences.Add(_TABrow.FIELD_StatReportRef.DocumentID, _TABrow);
                                }
                            }
                            // группы
                            for (int m = 0; m < 3; m++)
                            {
                                DataView _local = null;
                                if (m == 0) _local = _depControlReports;
                                else if (m == 1) _local = _depMetodicReports;
                                else if (m == 2) _local = _depFormulaReports;
                                if (_local.Count > 0)
                                {
                                    // строки  
                                    foreach (DataRowView _row in _local)
                                    {
                                        _cnt++;
                                        string info = _row["Report_Name"]?.ToString();
                                        if (DBNull.Value != _row["Report_ActiveFrom"])
                                        {
                                            info = info + " с " + ((DateTime)_row["Report_ActiveFrom"]).ToString();
                                        }
                                        if (DBNull.Value != _row["Report_ActiveTo"])
                                        {
                                            info = info + " по " + ((DateTime)_row["Report_ActiveTo"]).ToString();
                                        }
                                        Rise_OnCounterTick(_cnt, info);

                                        Guid _DocumentID =
                                                _row["Report_DocumentID"] == DBNull.Value ?
                                                    Guid.Empty :
                                                    (Guid)_row["Report_DocumentID"];

                                        // A missing successor reads as Guid.Empty, which the
                                        // OnlyLast check below treats as having no successor.
                                        Guid _NextStatReport =
                                                _row["Report_NextStatReport"] == DBNull.Value ?
                                                    Guid.Empty :
                                                    (Guid)_row["Report_NextStatReport"];

                                        Guid _PreviouseStatReport =
                                                _row["Report_PreviouseStatReport"] == DBNull.Value ?
                                                    Guid.Empty :
                                                    (Guid)_row["Report_PreviouseStatReport"];

                                        // With OnlyLast, a found report that has a successor is
                                        // never added or updated. If DeleteNonPersists is also
                                        // set, its existing link row is deleted and its entry set
                                        // to null rather than removed. A later hit for the same
                                        // report then finds the null entry and deletes nothing.
                                        if (_NextStatReport != Guid.Empty && OnlyLast)
                                        {
                                            bool _deleted = false;
                                            if (DeleteNonPersists)
                                            {
                                                if (_persistReferences.ContainsKey(_DocumentID) && _persistReferences[_DocumentID] != null)
                                                {
                                                    Rise_OnCounterTick(_cnt, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DELETING);
                                                    _persistReferences[_DocumentID].Delete();
                                                    _persistReferences[_DocumentID] = null;
                                                    _deleted = true;
                                                }
                                            }
                                            if (_deleted) Rise_OnCounterTick(_cnt, IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_SKIP);
                                        }
                                        else
                                        {
                                            // A non-null entry means the link already exists and
                                            // is refreshed from the referenced report. When
                                            // OnlyLast is off, links to reports with a successor
                                            // are refreshed here too.
                                            if (_persistReferences.ContainsKey(_DocumentID) && _persistReferences[_DocumentID] != null)
                                            {
                                                Rise_OnCounterTick(_cnt, Resource.INFO_PERSIST_CHECK_PARAMS);

                                                STORM.Document _lDoc = (STORM.Document)manager.DocumentById("PRIVONEX", _DocumentID, true);
                                                PRIVONEX _reportLink = _lDoc.PRIVONEXCollection[0, true];

                                                var _localLink = _persistReferences[_DocumentID];
                                                // Active dates and the has-previous flag are copied
                                                // from the referenced report each time. The group
                                                // flag is only ever set to Yes, so flags set by
                                                // earlier runs or groups remain.
                                                _localLink.ActiveFrom = _reportLink.ActiveFrom;
                                                _localLink.ActiveTo = _reportLink.ActiveTo;
                                                if (_reportLink.FIELD_PreviouseStatReport.IsEmpty)
                                                    _localLink.IsHavePrev = STORM.enumBoolean.No;
                                                else
                                                    _localLink.IsHavePrev = STORM.enumBoolean.Yes;
                                                if (m == 0) // controle 
                                                    _localLink.IsControleDepends = STORM.enumBoolean.Yes;
                                                else if (m == 1) // methodic
                                                    _localLink.IsMethodicDepends = STORM.enumBoolean.Yes;
                                                else if (m == 2) // formula
                                                    _localLink.IsFormulaDepends = STORM.enumBoolean.Yes;
                                                _localLink.Save();

                                                _reportLink = null;
                                                _lDoc = null;
                                            }
                                            else
                                            {
                                                Rise_OnCounterTick(_cnt, Resource.INFO_ADDING);
                                                // Adds a new link row for a report not yet linked;
                                                // it starts with IsChangesApplied No and a reference
                                                // to the loaded document.
                                                STORM.Document _lDoc = (STORM.Document)manager.DocumentById("PRIVONEX", _DocumentID, true);
                                                if (_lDoc != null)
                                                {
                                                    PRIVONEX _reportLink = _lDoc.PRIVONEXCollection[0, true];
                                                    var _localLink = report.PRIVONEX_REFCollection.NewRow();
                                                    _localLink.ActiveFrom = _reportLink.ActiveFrom;
                                                    _localLink.ActiveTo = _reportLink.ActiveTo;
                                                    _localLink.IsChangesApplied = STORM.enumBoolean.No;
                                                    if (_reportLink.FIELD_PreviouseStatReport.IsEmpty)
                                                        _localLink.IsHavePrev = STORM.enumBoolean.No;
                                                    else
                                                        _localLink.IsHavePrev = STORM.enumBoolean.Yes;
                                                    _localLink.FIELD_StatReportRef.AssignValue(_lDoc.IDocumentInfo);
                                                    if (m == 0) // controle 
                                                        _localLink.IsControleDepends = STORM.enumBoolean.Yes;
                                                    else if (m == 1) // methodic
                                                        _localLink.IsMethodicDepends = STORM.enumBoolean.Yes;
                                                    else if (m == 2) // formula
                                                        _localLink.IsFormulaDepends = STORM.enumBoolean.Yes;
                                                    _localLink.Save();
                                                    // Registering the new row lets later groups for the
                                                    // same report take the update path instead of adding
                                                    // a duplicate row.
                                                    _persistReferences.Add(_reportLink.DocumentID, _localLink);
                                                    _reportLink = null;
                                                    _lDoc = null;
                                                }
                                                else
                                                {
                                                    // A report that cannot be loaded is only reported on
                                                    // the counter; the loop continues with the next row.
                                                    Rise_OnCounterTick(_cnt, Resource.ERROR_NO_REPORT);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            // None of the three lookups returned rows, so the link rows are left
                            // untouched and the result is false, though reported as done rather
                            // than cancelled.
                            Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_NOT_FOUND);
                            Rise_OnDone();
                            return false;
                        }
                    }
                    else
                    {
                        Rise_OnCancel(IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR);
                        return false;
                    }
                }
            }
            catch (Exception _ex)
            {
                Rise_OnCancel(_ex.Message);
                return false;
            }
            Rise_OnDone();
            return _result;
        }
    }
}
