using System;
using System.Collections.Generic;
using System.Drawing;

using IXRIFEN;
using IXRIFEN.Excel;
using IXRIFEN.BLL;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions;
using BELLERIA.BLL.Common;
using BELLERIA.JSON;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.BRARELOR;
using IXRIFEN.BLL.GridHelpers;
namespace IXRIFEN.GUI.Action.TablePreview
{
    /// <summary>
    /// Resolves a cell's row, header, extra cell, comment and report piece from the row and column
    /// codes of one table.
    /// </summary>
    public static class CellRefHelper
    {
        public static TPCellRef FillTPCellRef(BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE Table, string row_code, string header_code)
        {
            TPCellRef res = new TPCellRef();
            res.Table = Table;

            // UnfilteredRows is searched, so a filter on the collection does not hide a match.
            // Codes are compared trimmed and lower-cased, and the first match wins. A null code or
            // a null DBCode throws.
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

            // These two searches compare against RowID and HeaderID, so they must run after the
            // row and header lookups. If a lookup failed, its ID is still Guid.Empty.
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


            // The cast goes through object. A ParentRow of another type throws
            // InvalidCastException, and a null ParentRow gives a null Piece.
            res.Piece = (RALDEVIK_PIECE)(object)Table.ParentRow;

            return res;
        }

    }

    public class TPCellRef: IDisposable
    {
        public Guid RowID = Guid.Empty;
        public Guid HeaderID = Guid.Empty;

        /// <summary>
        /// FillTPCellRef leaves these null, so only the IDs and row objects are filled by the
        /// lookup.
        /// </summary>
        public String RowCode = null;
        public String HeaderCode = null;

        public RALDEVIK_PIECE Piece = null;
        public LORRANIA_REPORT_TABLE Table = null;
        public LORRANIA_REPORT_TABLE_ROW Row = null;
        public LORRANIA_REPORT_TABLE_HEADER Header = null;
        public IXRIFEN_RPORT_EXTRA_CELLS ExtraCell = null;
        public RALDEVIK_CELL_COMMENT CellComment = null;

        /// <summary>
        /// Only drops references; none of the referenced rows is disposed.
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

    /// <summary>
    /// Класс для хранения расширенных данных ячейки таблицы
    /// </summary>
    public class JCellTagEx: IDisposable
    {

        /// <summary>
        /// Возвращает или задает список правил для нормализованного значения ячейки 
        /// </summary>
        public List<JsonableElement> Rules { get; set; }

        /// <summary>
        /// Возвращает или задает значение ячейки в формате json
        /// </summary>
        public JsonableProperty ValueProperty { get; set; }

        /// <summary>
        /// Возвращает или задает цвет ячейки в формате Color
        /// </summary>
        public Color? ColorValue { get; set; }

        public String PathNote { get; set; }

        /// <summary>
        /// Возвращает или задает примечание
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Возвращает или задает код строки
        /// </summary>
        public string RowCode { get; set; }

        /// <summary>
        /// Возвращает или задает код столбца
        /// </summary>
        public string HeaderCode { get; set; }

        /// <summary>
        /// Возвращает или задает код таблицы
        /// </summary>
        public string TableCode { get; set; }

        /// <summary>
        /// Возвращает или задает код раздела отчета в базе данных
        /// </summary>
        public string PieceCode { get; set; }

        /// <summary>
        /// Оформленное нормализованное значение ячейки в грид-отчете
        /// </summary>
        public GridNormItem ApprovedValue { get; set; }

        /// <summary>
        /// Возвращает или задает тип значения ячейки таблицы
        /// </summary>
        public JCellTag_enum_ValueType CellValueType { get; set; }

        /// <summary>
        /// Возвращает или задает маску поля значения ячейки таблицы
        /// напимер [A][:][8] - показывает что в поле значение ячейки в оперативном отчете вставляется подстрока(ы) 
        /// из первого и третьего правила
        /// </summary>
        public String ActiveMask { get; set; }


        public JsonableElement JsonExtraCell = null;
        public IFDJsonableProperty CellCommentJson = null;

        public TPCellRef CellReferences = null;

        public void ReadCellReferences(LORRANIA_REPORT_TABLE table_in)
        {
            // The lookup runs once. Later calls return the first result even when passed another
            // table. RowCode and HeaderCode must be set before the first call.
            if (CellReferences == null)
                CellReferences = CellRefHelper.FillTPCellRef(table_in, this.RowCode, this.HeaderCode);
        }

        /// <summary>
        /// Конструктор класса JCellTagEx
        /// </summary>
        public JCellTagEx()
        {
            Rules = new List<JsonableElement>();
            // All three constructors set the same defaults: empty strings, no colour and a String
            // value type.
            ValueProperty = null;
            Note = string.Empty;
            ColorValue = null;
            RowCode = string.Empty;
            HeaderCode = string.Empty;
            TableCode = string.Empty;
            PieceCode = string.Empty;
            PathNote = string.Empty;
            ApprovedValue = null;
            CellValueType = JCellTag_enum_ValueType.String;
            ActiveMask = string.Empty;
        }

        /// <summary>
        /// Конструктор класса JCellTagEx
        /// </summary>
        public JCellTagEx(JsonableProperty Value)
        {
            this.Rules = new List<JsonableElement>();
            this.ValueProperty = Value;
            Note = string.Empty;
            ColorValue = null;
            RowCode = string.Empty;
            HeaderCode = string.Empty;
            TableCode = string.Empty;
            PieceCode = string.Empty;
            PathNote = string.Empty;
            ApprovedValue = null;
            CellValueType = JCellTag_enum_ValueType.String;
            ActiveMask = string.Empty;
        }
        /// <summary>
        /// Конструктор класса JCellTagEx
        /// </summary>
        public JCellTagEx(JsonableProperty Value, JsonableElement rule)
        {
            this.Rules = new List<JsonableElement>();
            // The rule is added as passed, so a null rule becomes a list entry.
            this.Rules.Add(rule);
            this.ValueProperty = Value;
            Note = string.Empty;
            ColorValue = null;
            RowCode = string.Empty;
            HeaderCode = string.Empty;
            TableCode = string.Empty;
            PieceCode = string.Empty;
            PathNote = string.Empty;
            ApprovedValue = null;
            CellValueType = JCellTag_enum_ValueType.String;
            ActiveMask = string.Empty;
        }
        /// <summary>
        /// Перечисление типов значений ячейки таблицы
        /// </summary>
        public enum JCellTag_enum_ValueType
        {
            /// <summary>
            /// Values are explicit and have no 2, so code converting from integers must not assume
            /// a contiguous range.
            /// </summary>
            Decimal = 0,
            DateTime = 1,
            Percent = 3,
            String = 4,
            Date = 5,
            Time = 6,
            NoData = 999
        }

        public void Dispose()
        {
            // Clears the list itself, so anyone holding the same Rules list also sees it emptied.
            if (Rules != null) Rules.Clear(); 
            Rules = null;

            ValueProperty = null;

            ColorValue = null;
            PathNote = null;
            Note = null;

            RowCode = null;
            HeaderCode = null;
            TableCode = null;
            PieceCode = null;

            ApprovedValue = null;
            CellReferences = null;
        }
    }
}
