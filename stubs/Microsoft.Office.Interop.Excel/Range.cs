// Stand-in for Microsoft.Office.Interop.Excel (ranges of cells): Excel is a host program and is not on this machine.
// This is a stand-in, not Excel; the cells are NPOI's. A range's value, formula, format, color and borders are those of
// its top-left cell, which is all the program asks of them.
using System;
using System.Globalization;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A block of cells on one sheet, rows and columns numbered from 1; Rows and Columns are the same block counted by rows or columns.</summary>
    public class Range
    {
        private enum Kind { Cells, Rows, Columns }

        private readonly Worksheet sheet;
        private readonly int row, column, lastRow, lastColumn;
        private readonly Kind kind;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
            : this(sheet, row, column, lastRow, lastColumn, Kind.Cells)
        {
        }

        private Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn, Kind kind)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
            this.kind = kind;
        }

        /// <summary>
        /// [row, column] is the cell at that place counted from this range's top-left cell. [n] alone is the n-th row of
        /// Rows, the n-th column of Columns, or else the n-th cell, counted along the rows.
        /// </summary>
        public dynamic this[object rowIndex, object columnIndex = null]
        {
            get
            {
                int first = Convert.ToInt32(rowIndex);
                if (columnIndex != null && columnIndex != Type.Missing)
                {
                    int r = row + first - 1, c = column + Convert.ToInt32(columnIndex) - 1;
                    return new Range(sheet, r, c, r, c);
                }
                switch (kind)
                {
                    case Kind.Rows:
                        return new Range(sheet, row + first - 1, column, row + first - 1, lastColumn);
                    case Kind.Columns:
                        return new Range(sheet, row, column + first - 1, lastRow, column + first - 1);
                    default:
                        int width = lastColumn - column + 1;
                        int cellRow = row + (first - 1) / width, cellColumn = column + (first - 1) % width;
                        return new Range(sheet, cellRow, cellColumn, cellRow, cellColumn);
                }
            }
        }

        public int Row => row;

        public int Column => column;

        public Range Rows => new Range(sheet, row, column, lastRow, lastColumn, Kind.Rows);

        public Range Columns => new Range(sheet, row, column, lastRow, lastColumn, Kind.Columns);

        public int Count
        {
            get
            {
                int rows = lastRow - row + 1, columns = lastColumn - column + 1;
                return kind == Kind.Rows ? rows : kind == Kind.Columns ? columns : rows * columns;
            }
        }

        /// <summary>Number, date, text or true/false; null for an empty cell. A formula cell gives its last computed result.</summary>
        public dynamic Value
        {
            get => ValueOf(GetCell(false));
            set => SetValue(GetCell(true), value);
        }

        public dynamic get_Value(object valueType = null) => Value;

        /// <summary>"=" and the formula for a formula cell, else the value as text ("" for an empty cell).</summary>
        public dynamic Formula
        {
            get
            {
                ICell cell = GetCell(false);
                if (cell != null && cell.CellType == CellType.Formula)
                    return "=" + cell.CellFormula;
                return Convert.ToString(ValueOf(cell), CultureInfo.InvariantCulture) ?? string.Empty;
            }
        }

        /// <summary>The stand-in has no local function names, so this is Formula.</summary>
        public dynamic FormulaLocal => Formula;

        public dynamic HasFormula => GetCell(false)?.CellType == CellType.Formula;

        public dynamic NumberFormat => GetCell(false)?.CellStyle.GetDataFormatString() ?? "General";

        /// <summary>The merged block that holds this range's top-left cell, or that cell alone.</summary>
        public Range MergeArea
        {
            get
            {
                foreach (CellRangeAddress region in sheet.Sheet.MergedRegions)
                    if (region.IsInRange(row - 1, column - 1))
                        return new Range(sheet, region.FirstRow + 1, region.FirstColumn + 1, region.LastRow + 1, region.LastColumn + 1);
                return new Range(sheet, row, column, row, column);
            }
        }

        public Range EntireRow => new Range(sheet, row, 1, lastRow, sheet.MaxColumn);

        public Range EntireColumn => new Range(sheet, 1, column, sheet.MaxRow, lastColumn);

        /// <summary>Whether the first of these whole rows or columns is hidden.</summary>
        public dynamic Hidden
        {
            get
            {
                if (column == 1 && lastColumn == sheet.MaxColumn)
                    return sheet.Sheet.GetRow(row - 1)?.ZeroHeight ?? false;
                if (row == 1 && lastRow == sheet.MaxRow)
                    return sheet.Sheet.IsColumnHidden(column - 1);
                throw new InvalidOperationException("Only whole rows or columns are hidden.");
            }
        }

        public Borders Borders => new Borders(GetCell(false)?.CellStyle);

        public Interior Interior => new Interior(GetCell(false)?.CellStyle);

        /// <summary>Address[...] reads like get_Address(...).</summary>
        public RangeAddress Address => new RangeAddress(this);

        /// <summary>
        /// The A1-style address, "$C$7" or "$C$7:$D$9"; rowAbsolute or columnAbsolute false drops that "$". The other
        /// arguments are not used.
        /// </summary>
        public string get_Address(object rowAbsolute = null, object columnAbsolute = null, object referenceStyle = null, object external = null, object relativeTo = null)
        {
            bool absoluteRow = !(rowAbsolute is bool r) || r;
            bool absoluteColumn = !(columnAbsolute is bool c) || c;
            string first = CellName(row, column, absoluteRow, absoluteColumn);
            if (row == lastRow && column == lastColumn)
                return first;
            return first + ":" + CellName(lastRow, lastColumn, absoluteRow, absoluteColumn);
        }

        /// <summary>Makes this range the sheet's selection, its top-left cell the active cell and its sheet the active sheet.</summary>
        public void Select()
        {
            sheet.Workbook.Book.SetActiveSheet(sheet.Index - 1);
            sheet.Sheet.ActiveCell = new CellAddress(row - 1, column - 1);
            sheet.Selection = this;
        }

        private static string CellName(int row, int column, bool absoluteRow, bool absoluteColumn)
            => (absoluteColumn ? "$" : "") + CellReference.ConvertNumToColString(column - 1) + (absoluteRow ? "$" : "") + row;

        private ICell GetCell(bool create)
        {
            IRow sheetRow = sheet.Sheet.GetRow(row - 1) ?? (create ? sheet.Sheet.CreateRow(row - 1) : null);
            return sheetRow?.GetCell(column - 1) ?? (create ? sheetRow.CreateCell(column - 1) : null);
        }

        private static object ValueOf(ICell cell)
        {
            if (cell == null)
                return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Error:
                    return FormulaError.ForInt(cell.ErrorCellValue).String;
                default:
                    return null;
            }
        }

        private static void SetValue(ICell cell, object value)
        {
            switch (value)
            {
                case null:
                    cell.SetBlank();
                    break;
                case string text:
                    cell.SetCellValue(text);
                    break;
                case bool flag:
                    cell.SetCellValue(flag);
                    break;
                case DateTime date:
                    cell.SetCellValue(date);
                    break;
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    break;
                default:
                    cell.SetCellValue(value.ToString());
                    break;
            }
        }
    }

    /// <summary>Lets Address[...] be read with arguments, as get_Address(...).</summary>
    public class RangeAddress
    {
        private readonly Range range;

        internal RangeAddress(Range range)
        {
            this.range = range;
        }

        public string this[object rowAbsolute = null, object columnAbsolute = null, object referenceStyle = null, object external = null, object relativeTo = null]
            => range.get_Address(rowAbsolute, columnAbsolute, referenceStyle, external, relativeTo);
    }

    /// <summary>The borders of a cell.</summary>
    public class Borders
    {
        private readonly ICellStyle style;

        internal Borders(ICellStyle style)
        {
            this.style = style;
        }

        public Border this[XlBordersIndex index]
        {
            get
            {
                BorderStyle line = BorderStyle.None;
                if (style != null)
                {
                    switch (index)
                    {
                        case XlBordersIndex.xlEdgeLeft: line = style.BorderLeft; break;
                        case XlBordersIndex.xlEdgeTop: line = style.BorderTop; break;
                        case XlBordersIndex.xlEdgeRight: line = style.BorderRight; break;
                    }
                }
                return new Border(line);
            }
        }
    }

    /// <summary>One border line of a cell.</summary>
    public class Border
    {
        private readonly BorderStyle line;

        internal Border(BorderStyle line)
        {
            this.line = line;
        }

        /// <summary>xlContinuous for an unbroken thin, medium or thick line; 0 for no line or a broken one.</summary>
        public object LineStyle
            => line == BorderStyle.Thin || line == BorderStyle.Medium || line == BorderStyle.Thick ? (int)XlLineStyle.xlContinuous : 0;
    }

    /// <summary>The fill of a cell.</summary>
    public class Interior
    {
        private readonly ICellStyle style;

        internal Interior(ICellStyle style)
        {
            this.style = style;
        }

        /// <summary>The fill color as red + green * 256 + blue * 65536; an unfilled cell reads as white, 16777215.</summary>
        public object Color
        {
            get
            {
                byte[] rgb = null;
                if (style != null && style.FillPattern != FillPattern.NoFill)
                {
                    IColor color = style.FillForegroundColorColor;
                    rgb = color is ExtendedColor extended ? extended.RGB : (color as HSSFColor)?.GetTriplet();
                }
                if (rgb == null || rgb.Length < 3)
                    return 16777215d;
                return (double)(rgb[0] + rgb[1] * 256 + rgb[2] * 65536);
            }
        }
    }

    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeRight = 10,
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
    }

    public enum XlReferenceStyle
    {
        xlA1 = 1,
    }
}
