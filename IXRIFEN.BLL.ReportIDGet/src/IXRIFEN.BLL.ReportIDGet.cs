/*
 * Five field actions copy an identifying code from the object a field references onto the row that
 * owns the field. Each one casts field_.ParentRow and field_.TypedValue to fixed types. It returns
 * early when the field or the referenced object is null, and writes the code only when it differs
 * from the one already there. ReportIDGet instead takes the object type name of the first item in
 * the document's collection.
 */
using BELLERIA.BLL.Actions.Base;
using BELLERIA.BLL.Objects.BRIVEVEL;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.BLL.ReportIDGet
{
    public class CellHeaderIDGet : BLLFieldAction
    {
        public override void RunAction()
        {
            QUAVEVIA_RPTC_CELL vParentRow = null;
            if(field_ == null)
                return;
            vParentRow = (QUAVEVIA_RPTC_CELL)field_.ParentRow;
            // A value of another type makes this cast throw, while a null value passes and is
            // handled below.
            LORRANIA_REPORT_TABLE_HEADER vCellHeader = (LORRANIA_REPORT_TABLE_HEADER)field_.TypedValue;
            if(vCellHeader == null)
            {
                // Clearing the locals has no effect outside the method, so the parent row keeps
                // the HeaderCode it had.
                vCellHeader = null;
                vParentRow = null;
                return;
            }
            string vID = vCellHeader.DBCode;
            // A null DBCode against a non-null HeaderCode counts as different, so the header code
            // is cleared.
            if(vID != vParentRow.HeaderCode)
                vParentRow.HeaderCode = vID;
        }
    }

    public class CellRowIDGet : BLLFieldAction
    {
        public override void RunAction()
        {
            QUAVEVIA_RPTC_CELL vParentRow = null;
            if(field_ == null)
                return;
            vParentRow = (QUAVEVIA_RPTC_CELL)field_.ParentRow;
            LORRANIA_REPORT_TABLE_ROW vCellRow = (LORRANIA_REPORT_TABLE_ROW)field_.TypedValue;
            if(vCellRow == null)
            {
                vCellRow = null;
                vParentRow = null;
                return;
            }
            string vID = vCellRow.DBCode;
            // The same compare-then-write rule applies here, to the row code.
            if(vID != vParentRow.RowCode)
                vParentRow.RowCode = vID;
        }
    }

    public class PieceIDCheck : BLLFieldAction
    {
        public override void RunAction()
        {
            QUAVEVIA_RPTC_PIECE vParentRow = null;
            if(field_ == null) 
                return;
            vParentRow = (QUAVEVIA_RPTC_PIECE)field_.ParentRow;
            RALDEVIK_PIECE vPiece = (RALDEVIK_PIECE)field_.TypedValue;
            if(vPiece == null)
            {
                vPiece = null;
                vParentRow = null;
                return;
            }
            // The piece's Code goes into the parent row's Code, not a header or row field.
            string vID = vPiece.Code;
            if(vID != vParentRow.Code)
                vParentRow.Code = vID;
        }
    }

    public class ReportIDGet: BLLFieldAction
    {
        public override void RunAction()
        {
            QUAVEVIA_RPTCHECK vParentRow = null;
            if(field_ == null) return;
            vParentRow = (QUAVEVIA_RPTCHECK)field_.ParentRow;
            BELLERIA.BLL.Objects.PRIVONEX.Document vDoc = (BELLERIA.BLL.Objects.PRIVONEX.Document)field_.TypedValue;
            // An empty collection also leaves Code unchanged, and the check ensures element 0
            // exists before it is read below.
            if((vDoc == null) || (vDoc.PRIVONEXCollection.UnfilteredCount == 0))
            {
                vDoc = null;
                vParentRow = null;
                return;
            }
            // The code is the first item's type name, not a code stored on the document.
            string vID = vDoc.PRIVONEXCollection[0, true].ObjectTypeName;
            if(vID != vParentRow.Code)
                vParentRow.Code = vID;
        }
    }

    public class TableIDGet : BLLFieldAction
    {
        public override void RunAction()
        {
            QUAVEVIA_RPTC_TABLE vParentRow = null;
            if(field_ == null) return;
            vParentRow = (QUAVEVIA_RPTC_TABLE)field_.ParentRow;
            LORRANIA_REPORT_TABLE vTable = (LORRANIA_REPORT_TABLE)field_.TypedValue;
            if(vTable == null)
            {
                vTable = null;
                vParentRow = null;
                return;
            }
            // A null DBCode here likewise clears a non-null table Code.
            string vID = vTable.DBCode;
            if(vID != vParentRow.Code)
                vParentRow.Code = vID;
        }
    }
}
