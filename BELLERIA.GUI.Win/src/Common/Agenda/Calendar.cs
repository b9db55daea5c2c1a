/*
 * Paints a scrollable day view: a header row of dates, a time column TIME_WIDTH pixels wide, and
 * one column per day from viewStart_ to viewEnd_, each split into slots of TimeScale minutes. The
 * geometry helpers map times to pixels (yOf, itemBounds) and pixels back to times and items
 * (timeAt, itemAt). OnPaint and the mouse handlers depend on both directions agreeing. Mouse down
 * either grabs an item to move or starts a marked range of free slots, mouse move updates
 * whichever is active, and mouse up ends it. Ending a move raises ItemDatesChanged, and ending a
 * marked range creates an item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.Agenda
{
    /// <summary>
    /// Length of one time slot of the day view, in minutes.
    /// </summary>
    public enum CalendarTimeScale
    {
        /// <summary>
        /// Each value is used directly as slot length in minutes, and every value divides 1440. For
        /// example, FiveMinutes gives 288 slots a day and OneHour gives 24.
        /// </summary>
        FiveMinutes = 5,
        SixMinutes = 6,
        TenMinutes = 10,
        FifteenMinutes = 15,
        ThirtyMinutes = 30,
        OneHour = 60
    }

    /// <summary>
    /// Working hours of one week day, drawn lighter in the day view.
    /// </summary>
    public class CalendarHighlightRange
    {
        /// <summary>
        /// A range applies to every day of the view with this week day. Its times are offsets from
        /// midnight.
        /// </summary>
        public DayOfWeek DayOfWeek { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }

        public CalendarHighlightRange()
        {
        }

        public CalendarHighlightRange(DayOfWeek day, TimeSpan startTime, TimeSpan endTime)
        {
            DayOfWeek = day;
            StartTime = startTime;
            EndTime = endTime;
        }
    }

    /// <summary>
    /// One block of the day view.
    /// </summary>
    public class CalendarItem
    {
        private readonly Calendar calendar_;

        public CalendarItem(Calendar calendar)
        {
            calendar_ = calendar;
        }

        public CalendarItem(Calendar calendar, DateTime startDate, DateTime endDate, string text)
            : this(calendar)
        {
            StartDate = startDate;
            EndDate = endDate;
            Text = text;
        }

        public Calendar Calendar { get { return calendar_; } }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Text { get; set; }
        public bool Selected { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Computed on each read. Moving an item reads it before changing StartDate, so the length
        /// is kept.
        /// </summary>
        public TimeSpan Duration { get { return EndDate - StartDate; } }
    }

    public class CalendarItemEventArgs : EventArgs
    {
        public CalendarItemEventArgs(CalendarItem item)
        {
            Item = item;
        }

        public CalendarItem Item { get; private set; }
    }

    public class CalendarItemCancelEventArgs : CancelEventArgs
    {
        public CalendarItemCancelEventArgs(CalendarItem item)
        {
            Item = item;
        }

        public CalendarItem Item { get; private set; }
    }

    /// <summary>
    /// Items of a calendar; a change repaints the calendar.
    /// </summary>
    public class CalendarItemCollection : List<CalendarItem>
    {
        private readonly Calendar calendar_;

        public CalendarItemCollection(Calendar calendar)
        {
            calendar_ = calendar;
        }

        /// <summary>
        /// These methods hide the List methods rather than override them. Only calls made through a
        /// CalendarItemCollection reference repaint, so AddRange, Insert, RemoveAt or calls through
        /// a List&lt;CalendarItem&gt; reference change the items without repainting.
        /// </summary>
        public new void Add(CalendarItem item)
        {
            base.Add(item);
            calendar_.Invalidate();
        }

        public new void Clear()
        {
            base.Clear();
            calendar_.Invalidate();
        }

        public new bool Remove(CalendarItem item)
        {
            bool removed = base.Remove(item);
            // The calendar repaints even when the item was not in the list.
            calendar_.Invalidate();
            return removed;
        }
    }

    /// <summary>
    /// A day view: one column per day of the view range, one line per time slot. Dragging over
    /// free slots marks a new item (ItemCreating, then ItemCreated unless cancelled), dragging an
    /// item moves it (ItemDatesChanged), a click selects items (Ctrl adds) and a double click
    /// raises ItemDoubleClick.
    /// </summary>
    public class Calendar : ScrollableControl
    {
        public delegate void CalendarItemEventHandler(object sender, CalendarItemEventArgs e);
        public delegate void CalendarItemCancelEventHandler(object sender, CalendarItemCancelEventArgs e);

        /// <summary>
        /// A handler can set Cancel on the arguments to keep the new item from being added.
        /// </summary>
        public event CalendarItemCancelEventHandler ItemCreating;
        /// <summary>
        /// Raised with a fresh arguments object after the item is already in Items; its Cancel flag
        /// is never read.
        /// </summary>
        public event CalendarItemCancelEventHandler ItemCreated;
        public event CalendarItemEventHandler ItemDatesChanged;
        public event CalendarItemEventHandler ItemDoubleClick;

        /// <summary>
        /// Pixel offsets of the header row and time column, which every coordinate calculation
        /// starts from.
        /// </summary>
        private const int HEADER_HEIGHT = 24;
        private const int TIME_WIDTH = 50;

        private readonly CalendarItemCollection items_;
        /// <summary>
        /// After SetViewRange both fields hold midnight values, with viewEnd_ never before
        /// viewStart_. The initial view is the single day of today.
        /// </summary>
        private DateTime viewStart_ = DateTime.Today;
        private DateTime viewEnd_ = DateTime.Today;
        private CalendarTimeScale timeScale_ = CalendarTimeScale.ThirtyMinutes;
        /// <summary>
        /// Never null, because the setter replaces null with an empty array.
        /// </summary>
        private CalendarHighlightRange[] highlightRanges_ = new CalendarHighlightRange[0];

        // mouse state: a marked range of free slots, or an item being moved
        private DateTime? markStart_ = null;
        /// <summary>
        /// The mark pair holds slot starts in either order, depending on drag direction. Painting
        /// and mouse up take the earlier one as the start and the later one plus one slot as the
        /// end.
        /// </summary>
        private DateTime? markEnd_ = null;
        /// <summary>
        /// Non-null only from a mouse down on an item until mouse up. While it is set, mouse move
        /// shifts the item instead of marking slots.
        /// </summary>
        private CalendarItem movingItem_ = null;
        /// <summary>
        /// The shift is measured from the slot grabbed and applied to the start at grab time, so
        /// shifts do not add up over repeated moves.
        /// </summary>
        private DateTime movingAnchor_;
        private DateTime movingOriginalStart_;
        /// <summary>
        /// Keeps a plain click on an item from raising ItemDatesChanged.
        /// </summary>
        private bool moved_ = false;

        public Calendar()
        {
            // Created first, because the collection keeps this calendar to invalidate it.
            items_ = new CalendarItemCollection(this);
            // User painting with double buffering; ResizeRedraw repaints the whole control when
            // dayWidth changes with the size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            // Sets the scroll height for the default thirty-minute scale; the TimeScale setter
            // recomputes it.
            updateScrollSize();
        }

        #region Properties

        public DayOfWeek FirstDayOfWeek { get; set; } = DayOfWeek.Monday;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CalendarItemCollection Items
        {
            get { return items_; }
        }

        public CalendarTimeScale TimeScale
        {
            get { return timeScale_; }
            set
            {
                timeScale_ = value;
                updateScrollSize();
                Invalidate();
            }
        }

        public CalendarHighlightRange[] HighlightRanges
        {
            get { return highlightRanges_; }
            set
            {
                // Null is stored as an empty array, so painting can loop over the ranges without a
                // null check.
                highlightRanges_ = value ?? new CalendarHighlightRange[0];
                Invalidate();
            }
        }

        public DateTime ViewStart { get { return viewStart_; } }
        public DateTime ViewEnd { get { return viewEnd_; } }

        #endregion

        /// <summary>
        /// Shows the days from the date of dateStart to the date of dateEnd.
        /// </summary>
        public void SetViewRange(DateTime dateStart, DateTime dateEnd)
        {
            // Time parts are dropped. An end date before the start collapses the view to the
            // single start day.
            viewStart_ = dateStart.Date;
            viewEnd_ = dateEnd.Date < viewStart_ ? viewStart_ : dateEnd.Date;
            Invalidate();
        }

        public IEnumerable<CalendarItem> GetSelectedItems()
        {
            // Copied into a list, so later selection changes do not alter the returned sequence.
            return items_.Where(i => i.Selected).ToList();
        }

        #region Geometry

        private int slotMinutes { get { return (int)timeScale_; } }
        /// <summary>
        /// For example, FifteenMinutes gives 1440 / 15 = 96 slots.
        /// </summary>
        private int slotCount { get { return 24 * 60 / slotMinutes; } }
        /// <summary>
        /// The font height plus 4, but never less than 18 pixels.
        /// </summary>
        private int slotHeight { get { return Math.Max(Font.Height + 4, 18); } }
        /// <summary>
        /// Both ends are inclusive, so a one-day view gives 1.
        /// </summary>
        private int dayCount { get { return (viewEnd_ - viewStart_).Days + 1; } }

        private int dayWidth
        {
            // Splits the width left of the time column evenly between days, with at least 40
            // pixels each. For example, a width of 750 with 7 days gives (750 - 50) / 7 = 100.
            get { return Math.Max(40, (ClientSize.Width - TIME_WIDTH) / Math.Max(1, dayCount)); }
        }

        private void updateScrollSize()
        {
            // Sets only a height, so only vertical scrolling is needed. For example, thirty-minute
            // slots of 18 pixels give 24 + 48 * 18 = 888.
            AutoScrollMinSize = new Size(0, HEADER_HEIGHT + slotCount * slotHeight);
        }

        private int yOf(TimeSpan time)
        {
            // AutoScrollPosition.Y is zero or negative, so scrolling moves content up. For
            // example, 09:30 with thirty-minute slots of 18 pixels gives 24 + 570 * 18 / 30 = 366
            // when unscrolled.
            return HEADER_HEIGHT + (int)(time.TotalMinutes * slotHeight / slotMinutes) + AutoScrollPosition.Y;
        }

        private Rectangle itemBounds(CalendarItem item, DateTime day)
        {
            // The item is clipped to this day, so an item spanning several days gets one rectangle
            // in each day's column.
            DateTime start = item.StartDate < day ? day : item.StartDate;
            DateTime end = item.EndDate > day.AddDays(1) ? day.AddDays(1) : item.EndDate;
            int x = TIME_WIDTH + (day - viewStart_).Days * dayWidth + 2;
            int y1 = yOf(start - day);
            // At least half a slot tall, so an item of zero length stays visible and clickable.
            int y2 = Math.Max(y1 + slotHeight / 2, yOf(end - day));
            return new Rectangle(x, y1, dayWidth - 6, y2 - y1);
        }

        /// <summary>
        /// The slot start under a point; null outside the day columns.
        /// </summary>
        private DateTime? timeAt(Point p)
        {
            // The header and time column contain no slots.
            if (p.X < TIME_WIDTH || p.Y < HEADER_HEIGHT) return null;
            int day = (p.X - TIME_WIDTH) / dayWidth;
            if (day >= dayCount) return null;
            // Subtracting the negative scroll offset gives the content position. For example, Y =
            // -180, p.Y = 60 and 18-pixel slots give (60 - 24 + 180) / 18 = 12, which is 06:00 at
            // thirty-minute slots.
            int slot = (p.Y - HEADER_HEIGHT - AutoScrollPosition.Y) / slotHeight;
            if (slot < 0 || slot >= slotCount) return null;
            // The result always falls on a slot boundary of a day in view.
            return viewStart_.AddDays(day).AddMinutes(slot * slotMinutes);
        }

        private CalendarItem itemAt(Point p)
        {
            // The first match wins, in day order and then in collection order.
            for (int d = 0; d < dayCount; d++)
            {
                DateTime day = viewStart_.AddDays(d);
                foreach (CalendarItem item in items_)
                {
                    if (item.EndDate <= day || item.StartDate >= day.AddDays(1)) continue;
                    if (itemBounds(item, day).Contains(p)) return item;
                }
            }
            return null;
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int width = dayWidth;
            using (Brush highlight = new SolidBrush(Color.FromArgb(255, 255, 240)))
            using (Brush offHours = new SolidBrush(Color.FromArgb(240, 240, 240)))
            using (Brush marked = new SolidBrush(SystemColors.Highlight))
            using (Pen line = new Pen(SystemColors.ControlLight))
            using (Brush text = new SolidBrush(ForeColor))
            {
                for (int d = 0; d < dayCount; d++)
                {
                    DateTime day = viewStart_.AddDays(d);
                    int x = TIME_WIDTH + d * width;
                    // Each column is filled in order: off-hours colour first, then the highlight
                    // ranges, then the marked range on top.
                    g.FillRectangle(offHours, x, HEADER_HEIGHT, width, ClientSize.Height);
                    foreach (CalendarHighlightRange range in highlightRanges_.Where(r => r != null && r.DayOfWeek == day.DayOfWeek))
                    {
                        int y1 = yOf(range.StartTime), y2 = yOf(range.EndTime);
                        g.FillRectangle(highlight, x, y1, width, y2 - y1);
                    }
                    if (markStart_.HasValue && markEnd_.HasValue)
                    {
                        DateTime a = markStart_.Value < markEnd_.Value ? markStart_.Value : markEnd_.Value;
                        // One slot is added so that the slot under the cursor is part of the
                        // marked range.
                        DateTime b = (markStart_.Value < markEnd_.Value ? markEnd_.Value : markStart_.Value).AddMinutes(slotMinutes);
                        if (a < day.AddDays(1) && b > day)
                        {
                            int y1 = yOf((a < day ? day : a) - day), y2 = yOf((b > day.AddDays(1) ? day.AddDays(1) : b) - day);
                            g.FillRectangle(marked, x, y1, width, y2 - y1);
                        }
                    }
                    g.DrawLine(line, x, 0, x, ClientSize.Height);
                }
                for (int s = 0; s <= slotCount; s++)
                {
                    int y = HEADER_HEIGHT + s * slotHeight + AutoScrollPosition.Y;
                    // Lines far outside the visible area are skipped.
                    if (y < HEADER_HEIGHT - slotHeight || y > ClientSize.Height) continue;
                    g.DrawLine(line, TIME_WIDTH, y, ClientSize.Width, y);
                    int minutes = s * slotMinutes;
                    // Labels appear on whole hours only, and the closing midnight line gets no
                    // label. With fifteen-minute slots, every fourth line is labelled.
                    if (minutes % 60 == 0 && s < slotCount)
                        g.DrawString(new TimeSpan(0, minutes, 0).ToString(@"hh\:mm"), Font, text, 2, y + 1);
                }
                for (int d = 0; d < dayCount; d++)
                {
                    DateTime day = viewStart_.AddDays(d);
                    foreach (CalendarItem item in items_)
                    {
                        if (item.EndDate <= day || item.StartDate >= day.AddDays(1)) continue;
                        Rectangle r = itemBounds(item, day);
                        using (Brush back = new SolidBrush(item.Selected ? SystemColors.Highlight : Color.FromArgb(200, 220, 255)))
                        using (Brush fore = new SolidBrush(item.Selected ? SystemColors.HighlightText : SystemColors.ControlText))
                        {
                            g.FillRectangle(back, r);
                            g.DrawRectangle(SystemPens.ControlDark, r);
                            g.DrawString(item.StartDate.ToString("t") + " " + item.Text, Font, fore, r);
                        }
                    }
                }
                // The header is drawn after the items, so items scrolled upward disappear beneath
                // it.
                g.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, HEADER_HEIGHT);
                for (int d = 0; d < dayCount; d++)
                {
                    DateTime day = viewStart_.AddDays(d);
                    Rectangle header = new Rectangle(TIME_WIDTH + d * width, 0, width, HEADER_HEIGHT);
                    // Today's date is drawn in maroon.
                    TextRenderer.DrawText(g, day.ToString("ddd d MMM"), Font, header, day == DateTime.Today ? Color.Maroon : ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            // Everything drawn depends on AutoScrollPosition, so the whole control is repainted.
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left) return;
            CalendarItem item = itemAt(e.Location);
            // Without Ctrl every selection is cleared. With Ctrl the clicked item is added, and a
            // click on a free slot keeps the existing selection.
            if ((ModifierKeys & Keys.Control) == 0)
                foreach (CalendarItem other in items_) other.Selected = false;
            if (item != null)
            {
                item.Selected = true;
                DateTime? anchor = timeAt(e.Location);
                // If the point maps to no slot, the item is selected but not picked up for moving.
                if (anchor.HasValue)
                {
                    movingItem_ = item;
                    movingAnchor_ = anchor.Value;
                    movingOriginalStart_ = item.StartDate;
                    moved_ = false;
                }
            }
            else
            {
                // Null when the point lies outside the day columns, and then no range is marked.
                markStart_ = timeAt(e.Location);
                markEnd_ = markStart_;
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left) return;
            DateTime? at = timeAt(e.Location);
            if (!at.HasValue) return;
            if (movingItem_ != null)
            {
                // For example, an item at 10:00 grabbed at 10:30 and dragged to 11:30 is shifted
                // by one hour and starts at 11:00.
                TimeSpan shift = at.Value - movingAnchor_;
                TimeSpan duration = movingItem_.Duration;
                DateTime start = movingOriginalStart_ + shift;
                // The item changes only when the cursor reaches a different slot.
                if (start != movingItem_.StartDate)
                {
                    movingItem_.StartDate = start;
                    movingItem_.EndDate = start + duration;
                    moved_ = true;
                    Invalidate();
                }
            }
            else if (markStart_.HasValue && markEnd_ != at)
            {
                markEnd_ = at;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (movingItem_ != null)
            {
                CalendarItem item = movingItem_;
                // Cleared before the event is raised, so the handler sees no move in progress.
                movingItem_ = null;
                if (moved_ && ItemDatesChanged != null) ItemDatesChanged(this, new CalendarItemEventArgs(item));
            }
            else if (markStart_.HasValue && markEnd_.HasValue)
            {
                DateTime a = markStart_.Value < markEnd_.Value ? markStart_.Value : markEnd_.Value;
                DateTime b = (markStart_.Value < markEnd_.Value ? markEnd_.Value : markStart_.Value).AddMinutes(slotMinutes);
                markStart_ = null;
                markEnd_ = null;
                // At thirty-minute slots, a click on 09:00 gives 09:00 to 09:30, which is not
                // longer than one slot, so no item is made. A drag to 09:30 gives 09:00 to 10:00,
                // which creates an item.
                if (markedDrag(a, b)) createItem(a, b);
            }
            Invalidate();
        }

        /// <summary>
        /// A single click on a free slot only clears the selection; a range of two slots or more
        /// asks for a new item.
        /// </summary>
        private bool markedDrag(DateTime a, DateTime b)
        {
            return (b - a).TotalMinutes > slotMinutes;
        }

        private void createItem(DateTime start, DateTime end)
        {
            // Starts with empty text. An ItemCreating handler may fill in the item or cancel it.
            CalendarItem item = new CalendarItem(this, start, end, string.Empty);
            CalendarItemCancelEventArgs args = new CalendarItemCancelEventArgs(item);
            if (ItemCreating != null) ItemCreating(this, args);
            if (args.Cancel) return;
            // Added through the collection, so the calendar repaints.
            items_.Add(item);
            if (ItemCreated != null) ItemCreated(this, new CalendarItemCancelEventArgs(item));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            CalendarItem item = itemAt(e.Location);
            // A double click on a free slot raises nothing.
            if (item != null && ItemDoubleClick != null) ItemDoubleClick(this, new CalendarItemEventArgs(item));
        }

        #endregion
    }
}
