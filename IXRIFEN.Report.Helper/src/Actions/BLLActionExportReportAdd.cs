/*
 * For an export-report row, collects the tables of its linked document that no other table in the
 * same piece points to as its next part, skips those the row already lists in its export-tables
 * collection, and saves one new export-table row for each table left. RunAction builds the
 * candidate list piece by piece, prunes it against the existing export rows, then creates the new
 * rows. tryGetTableCode supplies each new row's code from the table name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
//


namespace IXRIFEN.Report.Helper.Actions
{
    public class BLLActionExportReportAdd : BELLERIA.BLL.Actions.Base.BLLRowAction
    {
        public override void RunAction()
        {
            if (row_ != null && row_.TypeName == "IXRIFEN_EXPORT_REPORTS")
            {
                IXRIFEN_EXPORT_REPORTS row = (IXRIFEN_EXPORT_REPORTS)row_;
                List<LORRANIA_REPORT_TABLE> tables = new List<LORRANIA_REPORT_TABLE>();
                //
                BELLERIA.BLL.Objects.PRIVONEX.Document statreport = (BELLERIA.BLL.Objects.PRIVONEX.Document)row.ReportRef;
                // Without a linked document nothing is collected and no export rows are created.
                if (statreport == null) return;

                // надо выбрать последние таблицы, потому как в последующих EXPORTTABLES сохраняем старые
                foreach (RALDEVIK_PIECE piece in statreport.RALDEVIK_PIECECollection.UnfilteredRows)
                {
                    // Holds the IDs that some table in this piece names as its next part. Those
                    // tables are continuations, so they are left out and only the tables nobody
                    // points to are kept.
                    List<Guid> parts = new List<Guid>();
                    foreach (LORRANIA_REPORT_TABLE table in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                    {
                        if (!table.FIELD_NextTablePart.IsEmpty) parts.Add(table.FIELD_NextTablePart.RowID);
                    }
                    //
                    foreach (LORRANIA_REPORT_TABLE table in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                    {
                        // Example: A.Next = B, B.Next empty, C.Next empty gives parts = {B}, so A
                        // and C are kept and B is skipped.
                        if (parts.Count == 0 || !parts.Contains(table.ID))
                        {
                            tables.Add(table);
                        }
                    }
                    parts.Clear();parts = null;
                }

                //
                foreach (IXRIFEN_EXPORT_TABLES export_table in row.IXRIFEN_EXPORT_TABLESCollection.UnfilteredRows)
                {
                    //
                    for (int i = 0; i < tables.Count; i++)
                    {
                        // Each existing export row removes at most one matching candidate, so a
                        // table that is already exported is not added a second time.
                        if (tables[i].ID == export_table.FIELD_TableRef.RowID)
                        {
                            tables.RemoveAt(i);
                            break;
                        }
                    }
                }
                //
                for(int i = 0; i < tables.Count; i++)
                {
                    // Each new row gets its code and table reference before Save, so it is stored
                    // complete.
                    IXRIFEN_EXPORT_TABLES extable = row.IXRIFEN_EXPORT_TABLESCollection.NewRow();
                    extable.MCode = tryGetTableCode(tables[i]);
                    extable.TableRef = tables[i];
                    extable.Save();
                }
                statreport = null;
                row = null;
                tables.Clear(); tables = null;
            }
        }
        //
        string tryGetTableCode(LORRANIA_REPORT_TABLE table)
        {
            // "0" is the fallback when the name has no four-digit run starting at positions 0 to
            // 3.
            string res = "0";
            string check = table.Name.Trim();
            // The guard comes before any indexing, so a trimmed name shorter than 4 characters
            // returns "0" and never indexes out of range.
            if (check.Length < 4) return res;
            // The checks go from the leftmost start position to the right, and the first match
            // wins. "1234 Rows" gives "1234", "T1234" gives "1234", "AB1234X" gives "1234", and
            // "ABCDE" gives "0".
            if (char.IsDigit(check[0]) && char.IsDigit(check[1]) && char.IsDigit(check[2]) && char.IsDigit(check[3]))
            {
                res = check.Substring(0, 4);
            }
            else if (check.Length >= 5 && char.IsDigit(check[1]) && char.IsDigit(check[2]) && char.IsDigit(check[3]) && char.IsDigit(check[4]))
            {
                res = check.Substring(1, 4);
            }
            else if (check.Length >= 6 && char.IsDigit(check[2]) && char.IsDigit(check[3]) && char.IsDigit(check[4]) && char.IsDigit(check[5]))
            {
                res = check.Substring(2, 4);
            }
            else if (check.Length >= 7 && char.IsDigit(check[3]) && char.IsDigit(check[4]) && char.IsDigit(check[5]) && char.IsDigit(check[6]))
            {
                res = check.Substring(3, 4);
            }
            return res;
        }
    }
}
