/*
 * Per-cell tag that carries a grid cell's value property, rule list, colour, note, identifying
 * codes, value type, display mask and norm data. The three constructors give the same defaults: an
 * empty rule list, empty codes and String as the value type. The CellReferences cache stays null
 * until ReadCellReferences fills it from a table using this tag's row and header codes.
 * Masks4All.InitEx relies on that cache being filled. Dispose clears the rule list and nulls most
 * references.
 */
namespace IXRIFEN.GUI.Helper
{
    using BELLERIA.BLL.Objects.QUAVEVIA;
    using BELLERIA.BLL.Objects.SELTAREN;
    using BELLERIA.BLL.Objects.PRIVONEX;
    using BELLERIA.JSON;
    using IXRIFEN.BLL.GridHelpers;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class JCellTagEx : IDisposable
    {
        public List<JsonableElement> Rules { get; set; }

        // Значение ячейки
        public JsonableProperty ValueProperty { get; set; }

        // Значение цвета ячейки
        public Color? ColorValue { get; set; }

        // Путь для извлечения данных (истории)
        public string PathNote { get; set; }

        // Записка
        public string Note { get; set; }

        public string RowCode { get; set; }

        public string HeaderCode { get; set; }

        public string TableCode { get; set; }

        public string PieceCode { get; set; }

        // Для азда -- отметка: свободное поле
        public GridNormItem ApprovedValue { get; set; }
        // Тип значения ячейки
        public JCellTag_enum_ValueType CellValueType { get; set; }

        // Маска активного поля преобразованная, готовая для  типов: Percent, Double
        public string ActiveMask { get; set; }

        // Кэш ячеек с такими же именами колонок-строк Маска активной колонки и активной ячейки
        public TPCellRef CellReferences = null;

        /// <summary>
        /// Fills the cache only once. Later calls keep the first result even if RowCode or
        /// HeaderCode have changed since. A null table leaves the cache null, so the call can be
        /// repeated once a table is available.
        /// </summary>
        public void ReadCellReferences(LORRANIA_REPORT_TABLE table_in)
        {
            if (CellReferences == null && table_in != null) CellReferences = CellRefHelper.FillTPCellRef(table_in, this.RowCode, this.HeaderCode);
        }

        public JsonableElement JsonExtraCell = null;

        public IFDJsonableProperty CellCommentJson = null;

        // Норматив
        public BELLERIA.BLL.Objects.BRARELOR.BRARELOR_NORM NormativeItem { get; set; }

        /// <summary>
        /// The numbers do not follow declaration order: Decimal is 0, DateTime 1 and NoData 999.
        /// Renumbering a member changes its int value.
        /// </summary>
        public enum JCellTag_enum_ValueType : int
        {
            DateTime = 1,
            Decimal = 0,
            Percent = 3,
            Date = 5,
            String = 4,
            Time = 6,
            NoData = 999,
        }

        /// <summary>
        /// Codes start empty rather than null, so they can be compared without null checks.
        /// </summary>
        public JCellTagEx()
        {
            Rules = new List<JsonableElement>();
            ValueProperty = null;
            Note = string.Empty;
            ColorValue = null;
            RowCode = String.Empty;
            HeaderCode = String.Empty;
            TableCode = String.Empty;
            PieceCode = string.Empty;
            PathNote = string.Empty;
            ApprovedValue = null;
            CellValueType = JCellTag_enum_ValueType.String;
            ActiveMask = string.Empty;
            NormativeItem = null;
        }
        /// <summary>
        /// Same defaults as the parameterless constructor, but keeps the given value property.
        /// </summary>
        public JCellTagEx(JsonableProperty Value)
        {
            Rules = new List<JsonableElement>();
            ValueProperty = Value;
            Note = string.Empty;
            ColorValue = null;
            RowCode = String.Empty;
            HeaderCode = String.Empty;
            TableCode = String.Empty;
            PieceCode = string.Empty;
            PathNote = string.Empty;
            ApprovedValue = null;
            CellValueType = JCellTag_enum_ValueType.String;
            ActiveMask = string.Empty;
        }

        /// <summary>
        /// The rule list starts with the given rule as its only entry. A null rule is still added
        /// as an entry.
        /// </summary>
        public JCellTagEx(JsonableProperty Value, JsonableElement rule)
        {
            Rules = new List<JsonableElement>();
            Rules.Add(rule);
            ValueProperty = Value;
            Note = string.Empty;
            ColorValue = null;
            RowCode = String.Empty;
            HeaderCode = String.Empty;
            TableCode = String.Empty;
            PieceCode = string.Empty;
            PathNote = string.Empty;
            ApprovedValue = null;
            CellValueType = JCellTag_enum_ValueType.String;
            ActiveMask = string.Empty;
        }

        /// <summary>
        /// The rule list is cleared before it is dropped, so any other holder of the same list also
        /// sees it empty. Afterwards the codes are null rather than empty. JsonExtraCell,
        /// CellCommentJson, CellValueType and ActiveMask keep their values.
        /// </summary>
        public void Dispose()
        {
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
            NormativeItem = null;
        }
    }
}
