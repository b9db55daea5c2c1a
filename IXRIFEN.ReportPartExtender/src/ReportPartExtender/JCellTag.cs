/*
 * Carries the data attached to one report grid cell: its value property, the rules applying to it,
 * the row, header, table and piece codes locating it, a color, an approved norm value, a value
 * type, an input mask and last-history data. The three constructors set the same defaults and
 * differ only in the initial value property and whether one rule is added. Dispose empties the
 * lists the tag holds and drops its references.
 */
using BELLERIA.JSON;
using IXRIFEN.BLL.GridHelpers;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace IXRIFEN.ReportPartExtender
{
    public class JCellTag : IDisposable
    {
        public List<JsonableElement> Rules { get; set; }
        public JsonableProperty ValueProperty { get; set; }
        /// <summary>
        /// Leaves ValueProperty null and Rules empty, and CellValueType starts as String.
        /// </summary>
        public JCellTag()
        {
            Rules = new List<JsonableElement>();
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
        public JCellTag(JsonableProperty Value)
        {
            Rules = new List<JsonableElement>();
            ValueProperty = Value;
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
        /// The rule is added as given, so a null rule still becomes one entry of Rules.
        /// </summary>
        public JCellTag(JsonableProperty Value, JsonableElement rule)
        {
            Rules = new List<JsonableElement>();
            Rules.Add(rule);
            ValueProperty = Value;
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
            LastHistory = string.Empty;
            LastHistoryEx = null;
        }
        public Color? ColorValue { get; set; }
        protected Color? defaultCellColor = null;
        /// <summary>
        /// The getter returns ColorValue when it is set and falls back to the stored default only
        /// otherwise, so an explicit cell color overrides the default; the setter writes only the
        /// default.
        /// </summary>
        public Color? DefaultCellColor
        {
            get
            {
                if ((this.ColorValue.HasValue) && (ColorValue.HasValue))
                    return ColorValue;
                else
                    return defaultCellColor;
            }

            set
            {
                defaultCellColor = value;
            }
        }
        public string PathNote { get; set; }
        public string Note { get; set; }
        public string RowCode { get; set; }
        public string HeaderCode { get; set; }
        public string TableCode { get; set; }
        public string PieceCode { get; set; }
        public GridNormItem ApprovedValue { get; set; }
        /// <summary>
        /// Members after Percent = 3 count on from it: String is 4, Date 5 and Time 6, while no
        /// member has the value 2.
        /// </summary>
        public enum JCellTag_enum_ValueType
        {
            Decimal,
            DateTime,
            Percent = 3,
            String,
            Date ,
            Time ,
            NoData = 999
        };
        public JCellTag_enum_ValueType CellValueType { get; set; }
        public string ActiveMask { get; set; }
        public string LastHistory { get; set; } = string.Empty;
        /// <summary>
        /// Item1 holds a single decimal and Item2 a list of string and decimal pairs; null means
        /// the tag has no such history.
        /// </summary>
        public Tuple<decimal?, List<Tuple<string, decimal?>>> LastHistoryEx { get; set; } = null;
        /// <summary>
        /// Делает теги пустыми;
        /// </summary>
        public void Dispose()
        {
            // Clearing Rules before nulling it also empties the list for any other holder of the
            // same list. Afterwards Rules is null, so adding a rule to a disposed tag throws.
            // CellValueType, ActiveMask, LastHistory and the stored default color keep their
            // values.
            if (Rules != null)
                Rules.Clear();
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
            // The inner list of pairs is cleared as well, so code still holding that list sees it
            // empty.
            if (LastHistoryEx != null)
            {
                LastHistoryEx?.Item2?.Clear();
                LastHistoryEx = null;
            }
        }
    }
}
