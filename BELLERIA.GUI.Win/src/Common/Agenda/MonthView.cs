/*
 * Draws a month grid and keeps a selected range of whole days. Painting reads month_ and the two
 * selection fields. The 24-pixel title strip has arrows that move month_ back or forward. Below it
 * are a row of weekday names and six week rows of 42 days, starting at firstShownDay. A left press
 * on a day starts a drag that reselects the range on every move, and the release raises
 * SelectionChanged once. The title colours depend on focus, so gaining or losing focus repaints
 * the control.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.Agenda
{
    /// <summary>
    /// A month calendar for choosing the days of a Calendar: the arrows in the title change the
    /// month, a click selects a day and a drag selects a range of days. SelectionStart is the
    /// first selected day at 00:00, SelectionEnd the last one at 23:59:59.
    /// </summary>
    public class MonthView : Control
    {
        public event EventHandler SelectionChanged;

        private const int TITLE_HEIGHT = 24;
        private const int ARROW_WIDTH = 24;

        /// <summary>
        /// Always the first of the displayed month; the title text, the grid start and the grey
        /// shading of other months' days all derive from it.
        /// </summary>
        private DateTime month_ = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        private DateTime selectionStart_ = DateTime.Today;
        /// <summary>
        /// One second before tomorrow's midnight, i.e. today 23:59:59, matching the end-of-day form
        /// select produces.
        /// </summary>
        private DateTime selectionEnd_ = DateTime.Today.AddDays(1).AddSeconds(-1);
        /// <summary>
        /// Day under the last left press; non-null only from a press on a day cell until the
        /// following mouse up.
        /// </summary>
        private DateTime? dragStart_ = null;

        public MonthView()
        {
            // Fully custom, double-buffered painting; ResizeRedraw is needed because every cell
            // size comes from the client size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        #region Properties

        public Color ArrowsColor { get; set; } = SystemColors.Window;
        public Color ArrowsSelectedColor { get; set; } = Color.Gold;
        public Color DayBackgroundColor { get; set; } = Color.Empty;
        public Color DayGrayedText { get; set; } = SystemColors.GrayText;
        public Color DaySelectedBackgroundColor { get; set; } = SystemColors.Highlight;
        public Color DaySelectedColor { get; set; } = SystemColors.WindowText;
        public Color DaySelectedTextColor { get; set; } = SystemColors.HighlightText;
        public Color MonthTitleColor { get; set; } = SystemColors.ActiveCaption;
        public Color MonthTitleColorInactive { get; set; } = SystemColors.InactiveCaption;
        public Color MonthTitleTextColor { get; set; } = SystemColors.ActiveCaptionText;
        public Color MonthTitleTextColorInactive { get; set; } = SystemColors.InactiveCaptionText;
        public Color TodayBorderColor { get; set; } = Color.Maroon;
        public DayOfWeek FirstDayOfWeek { get; set; } = DayOfWeek.Monday;
        public Padding ItemPadding { get; set; } = new Padding(2);

        public DateTime SelectionStart
        {
            get { return selectionStart_; }
            set
            {
                selectionStart_ = value;
                // The value is stored as given, not truncated to midnight. If it passes the
                // current end, the end collapses to that day's 23:59:59: with end 3 Mar 23:59:59,
                // setting start 10 Mar gives end 10 Mar 23:59:59.
                if (selectionEnd_ < selectionStart_) selectionEnd_ = selectionStart_.Date.AddDays(1).AddSeconds(-1);
                // The view follows the new start to its month; the setters never raise
                // SelectionChanged.
                month_ = new DateTime(value.Year, value.Month, 1);
                Invalidate();
            }
        }

        public DateTime SelectionEnd
        {
            get { return selectionEnd_; }
            set
            {
                // An end before the start is replaced by the end of the start's day, so the range
                // is never inverted.
                selectionEnd_ = value < selectionStart_ ? selectionStart_.Date.AddDays(1).AddSeconds(-1) : value;
                Invalidate();
            }
        }

        #endregion

        #region Geometry

        private DateTime firstShownDay
        {
            get
            {
                // Days from the grid's first column back to the 1st; +7 keeps it non-negative. For
                // a month starting Wednesday (3) with Monday (1) first: (3 - 1 + 7) % 7 = 2, so
                // the grid starts two days before the 1st.
                int offset = ((int)month_.DayOfWeek - (int)FirstDayOfWeek + 7) % 7;
                return month_.AddDays(-offset);
            }
        }

        private Size cellSize
        {
            // Seven columns across, and seven rows below the title: one row of day names plus six
            // week rows. Max(1) keeps each cell at least one pixel so dayAt never divides by zero.
            get { return new Size(Math.Max(1, ClientSize.Width / 7), Math.Max(1, (ClientSize.Height - TITLE_HEIGHT) / 7)); }
        }

        private DateTime? dayAt(Point p)
        {
            Size cell = cellSize;
            // The title strip and the day-name row map to no day.
            if (p.Y < TITLE_HEIGHT + cell.Height) return null;
            // Integer division leaves spare pixels on the right; clamping gives them to the last
            // column. With width 100, cells are 14 wide and x = 99 gives 7, clamped to 6.
            int col = Math.Min(6, p.X / cell.Width);
            int row = (p.Y - TITLE_HEIGHT - cell.Height) / cell.Height;
            // Spare pixels below the sixth week row, or a drag past the bottom, give no day.
            if (row < 0 || row > 5) return null;
            // Same row-major order as OnPaint, so a hit here is the cell drawn there.
            return firstShownDay.AddDays(row * 7 + col);
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Size cell = cellSize;
            Rectangle title = new Rectangle(0, 0, ClientSize.Width, TITLE_HEIGHT);
            // The title shows active colours only while the control has focus.
            using (Brush titleBrush = new SolidBrush(Focused ? MonthTitleColor : MonthTitleColorInactive))
                g.FillRectangle(titleBrush, title);
            Color titleText = Focused ? MonthTitleTextColor : MonthTitleTextColorInactive;
            TextRenderer.DrawText(g, month_.ToString("MMMM yyyy"), Font, title, titleText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, "<", Font, new Rectangle(0, 0, ARROW_WIDTH, TITLE_HEIGHT), ArrowsColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, ">", Font, new Rectangle(ClientSize.Width - ARROW_WIDTH, 0, ARROW_WIDTH, TITLE_HEIGHT), ArrowsColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
            for (int c = 0; c < 7; c++)
            {
                // Column c is FirstDayOfWeek rotated by c, wrapping Saturday (6) to Sunday (0).
                DayOfWeek dow = (DayOfWeek)(((int)FirstDayOfWeek + c) % 7);
                TextRenderer.DrawText(g, format.GetShortestDayName(dow), Font, new Rectangle(c * cell.Width, TITLE_HEIGHT, cell.Width, cell.Height), DayGrayedText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            // The day advances once per cell, across 6 × 7 cells, in the same order dayAt uses.
            DateTime day = firstShownDay;
            for (int r = 0; r < 6; r++)
            {
                for (int c = 0; c < 7; c++, day = day.AddDays(1))
                {
                    Rectangle rect = new Rectangle(c * cell.Width, TITLE_HEIGHT + (r + 1) * cell.Height, cell.Width, cell.Height);
                    Rectangle inner = new Rectangle(rect.X + ItemPadding.Left, rect.Y + ItemPadding.Top, rect.Width - ItemPadding.Horizontal, rect.Height - ItemPadding.Vertical);
                    // Compares dates only, so a start set with a time of day still selects its
                    // whole day.
                    bool selected = day >= selectionStart_.Date && day <= selectionEnd_.Date;
                    Color fore = day.Month != month_.Month ? DayGrayedText : ForeColor;
                    if (selected)
                    {
                        using (Brush back = new SolidBrush(DaySelectedBackgroundColor)) g.FillRectangle(back, inner);
                        fore = DaySelectedTextColor;
                    }
                    else if (!DayBackgroundColor.IsEmpty)
                    {
                        using (Brush back = new SolidBrush(DayBackgroundColor)) g.FillRectangle(back, inner);
                    }
                    // Width and height minus one because DrawRectangle includes the right and
                    // bottom edges, which would otherwise fall outside the cell's inner area.
                    if (day == DateTime.Today)
                        using (Pen pen = new Pen(TodayBorderColor)) g.DrawRectangle(pen, inner.X, inner.Y, inner.Width - 1, inner.Height - 1);
                    TextRenderer.DrawText(g, day.Day.ToString(), Font, inner, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any button takes focus so the title repaints in active colours; only the left button
            // selects.
            Focus();
            if (e.Button != MouseButtons.Left) return;
            // A title click between the arrows does nothing but repaint.
            if (e.Y < TITLE_HEIGHT)
            {
                if (e.X < ARROW_WIDTH) month_ = month_.AddMonths(-1);
                else if (e.X > ClientSize.Width - ARROW_WIDTH) month_ = month_.AddMonths(1);
                Invalidate();
                return;
            }
            // A press on the header rows leaves dragStart_ null, so no drag follows.
            dragStart_ = dayAt(e.Location);
            // Passes false; the event is held back until mouse up so a drag raises it only once.
            if (dragStart_.HasValue) select(dragStart_.Value, dragStart_.Value, false);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left || !dragStart_.HasValue) return;
            DateTime? day = dayAt(e.Location);
            // Moving over the header or off the grid keeps the last selection.
            if (day.HasValue) select(dragStart_.Value, day.Value, false);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only a release that ends a drag begun on a day raises the event.
            if (!dragStart_.HasValue) return;
            dragStart_ = null;
            if (SelectionChanged != null) SelectionChanged(this, new EventArgs());
        }

        /// <summary>
        /// Orders the two ends so backward drags work, then widens to whole days: dragging from the
        /// 12th to the 9th gives 9th 00:00 to 12th 23:59:59.
        /// </summary>
        private void select(DateTime a, DateTime b, bool raise)
        {
            DateTime first = a < b ? a : b;
            DateTime last = a < b ? b : a;
            selectionStart_ = first.Date;
            selectionEnd_ = last.Date.AddDays(1).AddSeconds(-1);
            Invalidate();
            if (raise && SelectionChanged != null) SelectionChanged(this, new EventArgs());
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaints so the title switches to active colours.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Repaints so the title returns to inactive colours.
            Invalidate();
        }
    }
}
