/*
 * Lets a grid row carry a stack of group headers, one FDGridGroupItem per Level, drawn above the
 * row's own cells. The stack is drawn only when the owning FDGrid runs in expand_firstrow mode.
 * AddGroup marks the row as a group row and sizes it for all headers plus the cells. Paint then
 * resizes it from the expand state: headers are drawn down to the first collapsed one, and cells
 * are drawn below them only if every header is expanded. The expand and collapse accessors look
 * items up by Level. The constructor chooses tree-view glyph renderers when visual styles are
 * active; otherwise bitmaps from the resources are used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;
using System.Collections.Generic;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
    [Serializable]
    public class FDGridRow : DataGridViewRow
    {
        /// <summary>
        /// Holds at most one item per Level when it is filled through AddGroup. Paint stacks the
        /// headers in list order, so the vertical position follows the order items were added, not
        /// their Level.
        /// </summary>
        private List<FDGridGroupItem> groupList_ = new List<FDGridGroupItem>();

        public List<FDGridGroupItem> Groups
        {

            get
            {
                return groupList_;
            }
            // Replacing the list leaves IsSimple, IsGroupRow and the row height as they were.
            set
            {
                groupList_ = value;
            }
        }

        /// <summary>
        /// A Level that already exists is ignored silently, so the first item for that level is
        /// kept. The height fits each header plus one band for the cells: with a template height of
        /// 22 and two groups it is 22 × 3 = 66. The row must already belong to a DataGridView.
        /// </summary>
        public void AddGroup(string name, string groupcaption, bool expanded, int level)
        {
            foreach (FDGridGroupItem item in groupList_)
            {
                if (item.Level == level)
                    return;
            }
            groupList_.Add(new FDGridGroupItem(name, groupcaption, expanded, level));
            issimple_ = false;
            isgrouprow_ = true;
            this.Height = DataGridView.RowTemplate.Height * (groupList_.Count + 1);
        }

        /// <summary>
        /// Clears the flags and the items but leaves Height unchanged.
        /// </summary>
        public void ClearGroups()
        {
            isgrouprow_ = false;
            groupList_.Clear();
            issimple_ = true;
        }

        public int GroupCount
        {
            get { return groupList_.Count; }
        }

        public bool ContainsLevel(int level_tocheck)
        {
            if (groupList_.Count <= 0)
                return false;
            else
            {
                foreach (FDGridGroupItem item in groupList_)
                {
                    if (item.Level == level_tocheck)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the first item with that Level, or null when there is none.
        /// </summary>
        public FDGridGroupItem GetGroupItem(int level)
        {
            if (groupList_.Count <= 0)
                return null;
            else
            {
                foreach (FDGridGroupItem item in groupList_)
                {
                    if (item.Level == level)
                        return item;
                }
                return null;
            }
        }

        public bool InHeightCgange
        {
            get { return inheightchange; }
            set { inheightchange = value; }
        }

        public bool IsSimple
        {
            get { return issimple_; }
        }

        public bool IsGroupRow
        {
            get { return isgrouprow_; }
            set { isgrouprow_ = value; }
        }

        /// <summary>
        /// An unknown Level returns false here and also from GetExpanded, so a missing level counts
        /// as neither collapsed nor expanded.
        /// </summary>
        public bool GetCollapsed(int level)
        {
            if (groupList_.Count <= 0)
                return false;
            else
            {
                foreach (FDGridGroupItem item in groupList_)
                {
                    if (item.Level == level)
                        return !item.Expanded;
                }
                return false;
            }
        }

        /// <summary>
        /// Changes only the first item with that Level. An unknown Level changes nothing, as in
        /// SetExpanded.
        /// </summary>
        public void SetCollapsed(int level)
        {

            foreach (FDGridGroupItem item in groupList_)
            {
                if (item.Level == level)
                {
                    item.Expanded = false;
                    return;
                }
            }
        }

        public void SetExpanded(int level)
        {
            foreach (FDGridGroupItem item in groupList_)
            {
                if (item.Level == level)
                {
                    item.Expanded = true;
                    return;
                }
            }
        }

        public bool GetExpanded(int level)
        {
            if (groupList_.Count <= 0)
                return false;
            else
            {
                foreach (FDGridGroupItem item in groupList_)
                {
                    if (item.Level == level)
                        return item.Expanded;
                }
                return false;
            }
        }

        /// <summary>
        /// An empty list reads as false. The setter applies the value to every item, and does
        /// nothing on an empty list.
        /// </summary>
        public bool AllExpanded
        {
            get
            {
                if (groupList_.Count <= 0)
                    return false;
                else
                {
                    foreach (FDGridGroupItem item in groupList_)
                    {
                        if (!item.Expanded)
                            return false;
                    }
                    return true;
                }
            }
            set
            {
                foreach (FDGridGroupItem item in groupList_)
                {
                    item.Expanded = value;
                }
            }
        }

        /// <summary>
        /// Becomes false when visual styles are off for the client area or when creating a renderer
        /// throws. Paint then draws the Plus1 and Minus1 bitmaps instead.
        /// </summary>
        protected bool VSEnabledNormaly = true;
        private VisualStyleRenderer signMinus = null;
        private VisualStyleRenderer signPlus = null;

        private bool inheightchange = false;
        private bool issimple_ = true;
        private bool isgrouprow_ = false;

        const int DRWAW_HEIGHT = 10;
        const int DRWAW_WEIGHT = 10;

        /// <summary>
        /// VisualStyleRenderer throws when the glyph element cannot be drawn with the current
        /// visual style, so any exception falls back to the bitmaps.
        /// </summary>
        public FDGridRow()
            : base()
        {
            try
            {
                if (Application.VisualStyleState == System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled || Application.VisualStyleState == System.Windows.Forms.VisualStyles.VisualStyleState.ClientAreaEnabled)
                {
                    signMinus = new VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.TreeView.Glyph.Opened);
                    signPlus = new VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.TreeView.Glyph.Closed);

                }
                else
                {
                    VSEnabledNormaly = false;
                }
            }
            catch (Exception)
            {
                VSEnabledNormaly = false;
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow)
        {
            // When NoPaint is set, nothing is drawn for the row, not even its cells.
            if ( ((FDGrid)DataGridView).NoPaint) return;

            if (((FDGrid)DataGridView).RunMode == FDGrid.FDGRID_MODE.expand_firstrow)
            {
                if (isgrouprow_)
                {
                    //особый вывод групп
                    int sgn = 0;
                    bool last = true;
                    int rowheight = DataGridView.RowTemplate.Height;
                    // sgn counts the headers up to and including the first collapsed one. last
                    // stays true only if every header is expanded. With a template height of 22
                    // and three headers, a collapsed second header gives sgn 2 and height 44,
                    // while all expanded gives 3 × 22 + 22 = 88. An empty list gives one band of
                    // 22.
                    foreach (FDGridGroupItem item in groupList_)
                    {
                        if (!item.Expanded)
                        {
                            last = false;
                            sgn++;
                            break;
                        }
                        sgn++;
                    }

                    int newheight = (sgn * rowheight) + (last ? rowheight : 0);
                    if (newheight == 0)
                        newheight = rowheight;

                    // Compares before assigning, so a repaint does not set an unchanged height
                    // again.
                    if (this.Height != newheight)
                    {
                        this.Height = newheight;
                    }

                    System.Drawing.Brush fontcolor = new SolidBrush(DataGridView.DefaultCellStyle.ForeColor);
                    Rectangle r = new Rectangle();
                    Rectangle rr = new Rectangle();
                    int counter = 0;

                    foreach (FDGridGroupItem item in groupList_)
                    {
                        int newheight2 = this.Height;
                        int before_change = 0;

                        counter++;
                        if (GetCollapsed(item.Level))
                        {
                            last = false;
                        }

                        r = rowBounds;
                        r.Height = rowheight;
                        r.X = rowBounds.X;
                        // Each header sits one template height below the previous one: with 22 the
                        // offsets are 0, 22 and 44.
                        before_change = counter == 1 ? 0 : (rowheight * (counter - 1));
                        r.Y = rowBounds.Y + before_change;

                        System.Drawing.Brush br;
                        if (((FDGrid)DataGridView).UseLinearGradient)
                        {
                            br = new System.Drawing.Drawing2D.LinearGradientBrush(r, ((FDGrid)DataGridView).GroupRowFirstGradient, ((FDGrid)DataGridView).GroupRowSecondGradient, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        }
                        else
                        {
                            br = new SolidBrush(((FDGrid)DataGridView).GroupRowBackColor);
                        }

                        // The header band spans the visible columns' total width minus the
                        // horizontal scroll offset, plus 1. For example, 300 minus 50 gives 251,
                        // so the band ends at the last visible column as scrolled.
                        r.Width = (DataGridView.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - DataGridView.HorizontalScrollingOffset) + 1;
                        ControlPaint.DrawButton(graphics, r, ButtonState.Normal);
                        br.Dispose();
                        br = null;

                        // Indents by 10 pixels per level below level 1: level 1 gets 0 and level 3
                        // gets 20.
                        int delta = item.Level == 1 ? 0 : (10 * (item.Level - 1));

                        // A collapsed header shows the plus glyph and an expanded one the minus
                        // glyph, 10 by 10, at X offset Height/2 − 5 + indent and Y offset 5. With
                        // a height of 22 the X offset is 6 plus the indent.
                        if (GetCollapsed(item.Level))
                        {
                            if (VSEnabledNormaly)
                                signPlus.DrawBackground(graphics, new Rectangle(r.X + (r.Height / 2) - 5 + delta, r.Y + 10 - 5, 10, 10), new Rectangle(r.X + delta, r.Y, r.Height, r.Height));
                            else
                                graphics.DrawImage(Properties.Resources.Plus1, new Point(r.X + (r.Height / 2) - 5 + delta, r.Y + 10 - 5));
                        }
                        else
                        {
                            if (VSEnabledNormaly)
                                signMinus.DrawBackground(graphics, new Rectangle(r.X + (r.Height / 2) - 5 + delta, r.Y + 10 - 5, 10, 10), new Rectangle(r.X + delta, r.Y, r.Height, r.Height));
                            else
                                graphics.DrawImage(Properties.Resources.Minus1, new Point(r.X + (r.Height / 2) - 5 + delta, r.Y + 10 - 5));
                        }

                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Center;
                        // The caption starts 10 × (Level + 1) pixels from the left, so at 20 for
                        // level 1, to the right of the glyph.
                        graphics.DrawString(item.GroupCaption, DataGridView.Font, fontcolor, new RectangleF(r.X + 10 * (item.Level + 1), r.Y, r.Width, r.Height), sf);

                        // Drawing stops at the first collapsed header, so deeper headers and the
                        // row's cells are not drawn.
                        if (!item.Expanded)
                        {
                            return;
                        }
                    }
                    // When all headers are expanded, the cells are drawn in the band below the
                    // headers. Their Y offset is template height × header count: 44 for two
                    // headers of height 22, and 22 for a single one.
                    if (last)
                    {
                        rr.Height = rowheight;
                        rr.Width = rowBounds.Width;
                        rr.X = rowBounds.X;
                        int after_change = groupList_.Count == 1 ? rowheight : rowheight * groupList_.Count;
                        rr.Y = rowBounds.Y + after_change;
                        rowBounds = rr;
                        base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
                    }

                }
                else
                {
                    // обычная строка
                    base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
                }
            }
            else
            {
                // In any other mode, group rows are painted like ordinary rows.
                base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
            }
        }
    }
}
