/*
 * Looks up report definition rows through IDocumentManager.RowDefView and caches them, keyed by
 * DBCode. ReportPieceTableCodeCahce uses its ID as the DocumentID filter to find a table row, and
 * builds a ReportTableCodeCahce that carries that document ID and the table's RowID. That table
 * object then turns header and row DBCodes into their ControlCodeLocal values, filtering by
 * document, by its own RowID as parent and by DBCode. Only hits are cached. A miss gives null or
 * an error-marked string and queries again on the next call.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;


namespace IXRIFEN.Report.Helper.Cache
{
    #region ReportPieceTableCodeCahce
    public class ReportPieceTableCodeCahce
    {
        /// <summary>
        /// Used as the DocumentID filter in GetTable and copied into the DocumentID of each table
        /// cache it creates.
        /// </summary>
        public System.Guid ID { get; set; } = System.Guid.Empty;
        public string Code { get; set; } = string.Empty;
        public string ControleCode { get; set; } = string.Empty;

        public Dictionary<string, ReportPieceTableCodeCahce> Pieces = new Dictionary<string, ReportPieceTableCodeCahce>();
        /// <summary>
        /// Holds only tables that were found, keyed by DBCode; misses are never stored.
        /// </summary>
        public Dictionary<string, ReportTableCodeCahce> Tables = new Dictionary<string, ReportTableCodeCahce>();

        public ReportTableCodeCahce GetTable(IDocumentManager manager, string DBCode)
        {
            // A hit returns the same cached object, so the Headers and Rows already cached inside
            // it are kept across calls.
            if (Tables.ContainsKey(DBCode)) return Tables[DBCode];

            IFDFilter filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, ID);
            filter.AddFilter("DBCode", FDFilter_operand.equal, DBCode);

            DataView dv = manager.RowDefView("LORRANIA_REPORT_TABLE", filter);

            // When several rows match, only the first row of the view is used.
            if (dv != null && dv.Count > 0)
            {
                var code = (string)dv[0]["ControlCode"];
                var id = (Guid)dv[0]["RowID"];

                var res = new ReportTableCodeCahce();
                res.Code = DBCode;
                res.ControleCode = code;
                res.ID = id;
                res.DocumentID = ID;

                // The key is res.Code, which equals DBCode, so the next call for this code is
                // answered at the ContainsKey check.
                Tables.Add(res.Code, res);

                return res;
            }

            // Not cached, so each later call with the same DBCode runs the query again.
            return null;
        }
    }
    #endregion ReportPieceTableCodeCahce

    #region ReportTableCodeCahce
    public class ReportTableCodeCahce
    {
        /// <summary>
        /// Prefixed to the requested DBCode on a miss; for DBCode "R1", GetHeader and GetRow return
        /// this marker followed by "R1".
        /// </summary>
        private const string error_row_header = ":ОШИБКА:"; 

        public System.Guid ID { get; set; } = System.Guid.Empty;
        public string Code { get; set; } = string.Empty;
        public string ControleCode { get; set; } = string.Empty;

        public System.Guid DocumentID { get; set; } = System.Guid.Empty;

        /// <summary>
        /// Maps a row DBCode to its ControlCodeLocal; GetRow fills it on hits.
        /// </summary>
        public Dictionary<string, string> Rows = new Dictionary<string, string>();
        /// <summary>
        /// Maps a header DBCode to its ControlCodeLocal; GetHeader fills it on hits.
        /// </summary>
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public string GetHeader(IDocumentManager manager, string DBCode)
        {
            if (Headers.ContainsKey(DBCode)) return Headers[DBCode];

            IFDFilter filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, DocumentID);
            // Row_ParentRowID set to this table's RowID limits the lookup to headers that belong
            // to this table.
            filter.AddFilter("Row_ParentRowID", FDFilter_operand.equal, ID);
            filter.AddFilter("DBCode", FDFilter_operand.equal, DBCode);

            DataView dv = manager.RowDefView("LORRANIA_REPORT_TABLE_HEADER", filter);

            if (dv != null && dv.Count > 0)
            {
                var res = (string)dv[0]["ControlCodeLocal"];
                Headers.Add(DBCode, res);
                return res;
            }

            // The marker string is returned but not cached, so it is built again on every miss.
            return error_row_header + DBCode;
        }
        public string GetRow(IDocumentManager manager, string DBCode)
        {
            if (Rows.ContainsKey(DBCode)) return Rows[DBCode];

            IFDFilter filter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal, DocumentID);
            filter.AddFilter("Row_ParentRowID", FDFilter_operand.equal, ID);
            filter.AddFilter("DBCode", FDFilter_operand.equal, DBCode);

            // Same filter as GetHeader, but it reads the row view.
            DataView dv = manager.RowDefView("LORRANIA_REPORT_TABLE_ROW", filter);

            if (dv != null && dv.Count > 0)
            {
                var res = (string)dv[0]["ControlCodeLocal"];
                Rows.Add(DBCode, res);
                return res;
            }

             return error_row_header + DBCode;
        }
    }
    #endregion ReportTableCodeCahce
}
