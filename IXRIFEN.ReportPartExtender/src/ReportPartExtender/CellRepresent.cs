/*
 * Holds one cell of a table layout: its text, row and column spans, nesting level, size and real
 * column index, with spans and level starting at 1 and sizes at 0.
 */
namespace IXRIFEN.ReportPartExtender
{
    class CellRepresent
    {
        public string Text { get; set; } = string.Empty;
        public int RowSpan { get; set; } = 1;
        public int ColSpan { get; set; } = 1;
        public string ID { get; set; } = string.Empty;
        public int Level { get; set; } = 1;
        public int Width { get; set; } = 0;
        public int Height { get; set; } = 0;
        public int RealColumnIndex { get; set; } = 0;
        /// <summary>
        /// For example, text "A" with row span 2 gives "A(rowspan: 2, colspan: 1, width 0, height
        /// 0)".
        /// </summary>
        public override string ToString()
        {
            return Text + "(rowspan: " + RowSpan.ToString() + ", colspan: " + ColSpan.ToString() + ", width " + Width.ToString() + ", height " + Height.ToString() + ")";
        }
    }
}
