/*
 * Assigns hierarchical codes to report rows by type: a piece takes its code from the document's
 * first PRIVONEX object, and each table, header and row extends its parent's code with its own
 * sequence number. Each child reads its parent's code, so parents must be coded first; otherwise
 * the child code starts with the separator.
 */
using System;
using BELLERIA.BLL.Actions.Base;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.BLL.SReportNewAct {
    public class NewTHRProcessor : BLLRowAction {
        public override void RunAction() {
            if(row_ == null) return;
            // Example: type name X and sequence 2 give piece code X_2; a table with sequence 1
            // under it gets X_2_T_1, and that table's header with sequence 3 gets X_2_T_1_H_3.
            if(row_.TypeName == "RALDEVIK_PIECE") {
                BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX r = ((BELLERIA.BLL.Objects.PRIVONEX.Document)row_.Document).PRIVONEXCollection[0, true];
                if(r == null)   return;
                String s = r.ObjectTypeName;
                s += "_" + (row_ as RALDEVIK_PIECE).Sequence.ToString();
                (row_ as RALDEVIK_PIECE).Code = s;
            } else if(row_.TypeName == "LORRANIA_REPORT_TABLE") {
                // A parent that is not a RALDEVIK_PIECE makes this cast throw rather than yield
                // null.
                RALDEVIK_PIECE p = (RALDEVIK_PIECE)row_.ParentRow;
                if(p == null) return;
                String s = p.Code;
                s += "_T_" + (row_ as LORRANIA_REPORT_TABLE).Sequence.ToString();
                (row_ as LORRANIA_REPORT_TABLE).DBCode = s;
            } else if(row_.TypeName == "LORRANIA_REPORT_TABLE_HEADER") {
                LORRANIA_REPORT_TABLE p = (LORRANIA_REPORT_TABLE)row_.ParentRow;
                if(p == null) return;
                String s = p.DBCode;
                s += "_H_" + (row_ as LORRANIA_REPORT_TABLE_HEADER).Sequence.ToString();
                (row_ as LORRANIA_REPORT_TABLE_HEADER).DBCode = s;
            } else if(row_.TypeName == "LORRANIA_REPORT_TABLE_ROW") {
                // Rows take the same table DBCode prefix as headers and differ only by the _R_
                // marker.
                LORRANIA_REPORT_TABLE p = (LORRANIA_REPORT_TABLE)row_.ParentRow;
                if(p == null) return;
                String s = p.DBCode;
                s += "_R_" + (row_ as LORRANIA_REPORT_TABLE_ROW).Sequence.ToString();
                (row_ as LORRANIA_REPORT_TABLE_ROW).DBCode = s;
            }
        }
    }
}
