/*
 * When an export-table row does not cover all columns, this brings its export rows in line with
 * the rows of the report table it references. Report rows go into a dictionary keyed by ID. Each
 * match with an existing export row is removed from the dictionary; export rows with no match are
 * collected for deletion. What is left in the dictionary then becomes new export rows, each saved
 * one by one.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Actions.Base;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.BLL.Objects.PRIVONEX;
using System.Collections.Generic;
using enumBoolean = BELLERIA.BLL.Objects.GALNEVO.enumBoolean;

namespace IXRIFEN.Report.Helper.Actions
{
    class BLLActionExportReportTableAdd : BLLRowAction
    {
        #region implemented abstract members of BLLAction
        public override void RunAction()
        {
            if (row_ != null && row_.TypeName == "IXRIFEN_EXPORT_TABLES")
            {
                IXRIFEN_EXPORT_TABLES exportTable = row_ as IXRIFEN_EXPORT_TABLES;

                // Exports marked as covering all columns leave their row list untouched.
                if (exportTable.IsAllColumns == enumBoolean.Yes)
                return;
                
                LORRANIA_REPORT_TABLE reportTable = (LORRANIA_REPORT_TABLE)exportTable.TableRef;

                if (reportTable == null)
                    return;

                // Dictionary.Add throws if two report rows share an ID.
                Dictionary<Guid, LORRANIA_REPORT_TABLE_ROW> reportRows = new Dictionary<Guid, LORRANIA_REPORT_TABLE_ROW>();

                // UnfilteredRows is used on both sides so rows hidden by a filter still count in
                // the match.
                foreach (LORRANIA_REPORT_TABLE_ROW reportRow in reportTable.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                {
                    reportRows.Add(reportRow.ID, reportRow);
                }

                List<IXRIFEN_EXPORT_ROWS> rowsToRemove = new List<IXRIFEN_EXPORT_ROWS>();

                foreach (IXRIFEN_EXPORT_ROWS exportRow in exportTable.IXRIFEN_EXPORT_ROWSCollection.UnfilteredRows)
                {
                    // Example: report rows A, B, C and export rows A, D give D deleted, and B and
                    // C created; A is left as it is.
                    if (reportRows.ContainsKey(exportRow.FIELD_RowRef.RowID))
                    {
                        reportRows.Remove(exportRow.FIELD_RowRef.RowID);
                    }
                    else
                    {
                        rowsToRemove.Add(exportRow);
                    }
                }

                // Deletion runs after the scan so the collection being enumerated is not changed
                // mid-loop.
                foreach(IXRIFEN_EXPORT_ROWS row in rowsToRemove)
                {
                    row.Delete();
                }

                foreach(var kvp in reportRows)
                {
                    IXRIFEN_EXPORT_ROWS exportRow = exportTable.IXRIFEN_EXPORT_ROWSCollection.NewRow();

                    exportRow.Sequence = kvp.Value.Sequence;
                    exportRow.RowRef = kvp.Value;

                    if (!String.IsNullOrWhiteSpace(kvp.Value.ControlCode))
                    {
                        // MCode uses the trimmed ControlCode and falls back to the row's Sequence
                        // when ControlCode is null, empty or whitespace.
                        exportRow.MCode = StaticHelpers.leadingZerro(kvp.Value.ControlCode.Trim(), 3, true);
                    }
                    else
                    {
                        exportRow.MCode = StaticHelpers.leadingZerro(kvp.Value.Sequence.ToString(), 3, true);
                    }

                    exportRow.IsActive = enumBoolean.Yes;

                    exportRow.Save();
                }
            }
        }
        #endregion
    }
}
