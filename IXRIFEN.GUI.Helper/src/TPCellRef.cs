/*
 * Finds the parts of one report table cell, given a row code and a header code, and gathers them
 * into a TPCellRef. Codes are compared after trimming and lowercasing, and each search keeps the
 * first match. The extra cell and the cell comment are looked up by the row and header IDs found
 * first, so those two searches must come last.
 */
using System;

using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Helper
{
    public static class CellRefHelper
    {
        public static TPCellRef FillTPCellRef(BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE Table, string row_code, string header_code)
        {
            TPCellRef res = new TPCellRef();
            res.Table = Table;

            // An unmatched row code leaves Row null and RowID as Guid.Empty; for example, " R1 "
            // matches DBCode "r1".
            foreach (LORRANIA_REPORT_TABLE_ROW r in Table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                if (r.DBCode.Trim().ToLower() == row_code.Trim().ToLower())
                {
                    res.Row = r;
                    res.RowID = r.ID;
                    break;
                }


            foreach (LORRANIA_REPORT_TABLE_HEADER h in Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                if (h.DBCode.Trim().ToLower() == (header_code.Trim().ToLower()))
                {
                    res.Header = h; res.HeaderID = h.ID;
                    break;
                }

            // If no row or header matched, the comparison is made against Guid.Empty.
            foreach (IXRIFEN_RPORT_EXTRA_CELLS ec in Table.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows)
                if ((ec.FIELD_HeaderRef.RowID == res.HeaderID) && (ec.FIELD_RowRef.RowID == res.RowID))
                {
                    res.ExtraCell = ec;
                    break;
                }

            foreach (RALDEVIK_CELL_COMMENT ec in Table.RALDEVIK_CELL_COMMENTCollection.UnfilteredRows)
                if ((ec.FIELD_HeaderRef.RowID == res.HeaderID) && (ec.FIELD_RowRef.RowID == res.RowID))
                {
                    res.CellComment = ec;
                    break;
                }


            // The cast through object throws InvalidCastException when the parent row is not a
            // RALDEVIK_PIECE.
            res.Piece = (RALDEVIK_PIECE)(object)Table.ParentRow;

            return res;
        }

    }

    public class TPCellRef: IDisposable
    {
        public Guid RowID = Guid.Empty;
        public Guid HeaderID = Guid.Empty;

        public String RowCode = null;
        public String HeaderCode = null;

        public RALDEVIK_PIECE Piece = null;
        public LORRANIA_REPORT_TABLE Table = null;
        public LORRANIA_REPORT_TABLE_ROW Row = null;
        public LORRANIA_REPORT_TABLE_HEADER Header = null;
        public IXRIFEN_RPORT_EXTRA_CELLS ExtraCell = null;
        public RALDEVIK_CELL_COMMENT CellComment = null;

        /// <summary>
        /// Clears the object references held; the Guid and code fields keep their values.
        /// </summary>
        public void Dispose()
        {
            Piece = null;
            Table = null;
            Row = null;
            Header = null;
            ExtraCell = null;
        }
    }
}
