// Stand-in for the DockPanelSuite themes VS2005Theme (DockPanelSuite.ThemeVS2005) and VS2013BlueTheme
// (DockPanelSuite.ThemeVS2013), which are not served here. This is a stand-in, not those libraries: DockPanelSuite 3.1.1
// refuses to show content without a theme, so this one draws plain tabs, captions and auto-hide tabs in system colors.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>Stand-in for the VS2005 theme.</summary>
    public class VS2005Theme : PlainTheme
    {
    }

    /// <summary>Stand-in for the VS2013 blue theme.</summary>
    public class VS2013BlueTheme : PlainTheme
    {
    }

    /// <summary>
    /// Windows, splitters, the outline and the drag indicators are the library's own plain ones (those of the theme a
    /// new DockPanel starts with); tab strips, captions, auto-hide strips and the auto-hide window's layout are done here.
    /// </summary>
    public abstract class PlainTheme : ThemeBase
    {
        protected PlainTheme()
        {
            DockPanelExtender plain;
            using (DockPanel panel = new DockPanel())
                plain = panel.Theme.Extender;

            Extender.DockWindowFactory = plain.DockWindowFactory;
            Extender.WindowSplitterControlFactory = plain.WindowSplitterControlFactory;
            Extender.DockPaneSplitterControlFactory = plain.DockPaneSplitterControlFactory;
            Extender.DockOutlineFactory = plain.DockOutlineFactory;
            Extender.DockIndicatorFactory = plain.DockIndicatorFactory;
            Extender.PaneIndicatorFactory = plain.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = plain.PanelIndicatorFactory;
            Extender.DockPaneStripFactory = new PlainFactory();
            Extender.DockPaneCaptionFactory = new PlainFactory();
            Extender.AutoHideStripFactory = new PlainFactory();
            Extender.AutoHideWindowFactory = new PlainFactory();
        }

        private class PlainFactory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new PlainDockPaneStrip(pane);

            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new PlainDockPaneCaption(pane);

            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                // The library's plain drag indicators are not drawn (they throw), so docking by dragging is turned off.
                panel.AllowEndUserDocking = false;
                return new PlainAutoHideStrip(panel);
            }

            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new PlainAutoHideWindow(panel);
        }
    }

    /// <summary>A row of text tabs; a click on a tab activates its content (the base class does that).</summary>
    internal class PlainDockPaneStrip : DockPaneStripBase
    {
        public PlainDockPaneStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        // A tool window pane with one content shows no tabs, only its caption.
        protected override int MeasureHeight()
            => Appearance == DockPane.AppearanceStyle.ToolWindow && Tabs.Count <= 1 ? 0 : Font.Height + 8;

        protected override void EnsureTabVisible(IDockContent content) => Invalidate();

        protected override int HitTest(Point point)
        {
            for (int i = 0; i < Tabs.Count; i++)
                if (GetTabRectangle(i).Contains(point))
                    return i;
            return -1;
        }

        public override GraphicsPath GetOutline(int index)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(RectangleToScreen(GetTabRectangle(index)));
            return path;
        }

        protected override Rectangle GetTabBounds(Tab tab) => GetTabRectangle(Tabs.IndexOf(tab));

        protected override void OnRefreshChanges() => Invalidate();

        /// <summary>Tabs side by side at their text width; when they do not fit they share the width equally.</summary>
        private Rectangle GetTabRectangle(int index)
        {
            if (index < 0 || index >= Tabs.Count)
                return Rectangle.Empty;
            int total = 0, x = 0;
            for (int i = 0; i < Tabs.Count; i++)
                total += TabWidth(i);
            for (int i = 0; i < index; i++)
                x += total > Width ? Width / Tabs.Count : TabWidth(i);
            return new Rectangle(x, 0, total > Width ? Width / Tabs.Count : TabWidth(index), Height);
        }

        private int TabWidth(int index) => TextRenderer.MeasureText(Tabs[index].Content.DockHandler.TabText ?? string.Empty, Font).Width + 16;

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            for (int i = 0; i < Tabs.Count; i++)
            {
                IDockContent content = Tabs[i].Content;
                Rectangle rect = GetTabRectangle(i);
                bool active = content == DockPane.ActiveContent;
                if (active)
                    e.Graphics.FillRectangle(SystemBrushes.Window, rect);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                TextRenderer.DrawText(e.Graphics, content.DockHandler.TabText, Font, rect, active ? SystemColors.ControlText : SystemColors.GrayText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
        }
    }

    /// <summary>A title bar with the active content's caption, highlighted while the pane is active.</summary>
    internal class PlainDockPaneCaption : DockPaneCaptionBase
    {
        public PlainDockPaneCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override int MeasureHeight() => Font.Height + 6;

        protected override void OnRefreshChanges() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            bool active = DockPane.IsActivated;
            e.Graphics.Clear(active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle,
                active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>Text tabs along the panel's edges for auto-hidden contents; the base class shows one when its tab is clicked.</summary>
    internal class PlainAutoHideStrip : AutoHideStripBase
    {
        private static readonly DockState[] states = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

        public PlainAutoHideStrip(DockPanel panel) : base(panel)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            panel.ControlAdded += (s, e) => { if (e.Control != this && Parent != null) SendToBack(); };
        }

        protected override int MeasureHeight() => Font.Height + 8;

        /// <summary>
        /// The strip spans the whole panel and shows only its edges through its region; where a region does not let the
        /// windows below show through (Mono), the strip is kept beneath the dock windows, which never cover its edges.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
                SendToBack();
        }

        protected override IDockContent HitTest(Point point)
        {
            foreach (DockState state in states)
                foreach (Pane pane in GetPanes(state))
                    foreach (Tab tab in pane.AutoHideTabs)
                        if (GetTabBounds(tab).Contains(point))
                            return tab.Content;
            return null;
        }

        /// <summary>Tabs follow each other along their edge in pane order, each as long as its text.</summary>
        protected override Rectangle GetTabBounds(Tab tab)
        {
            DockState state = tab.Content.DockHandler.DockState;
            Rectangle strip = GetTabStripRectangle(state);
            bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
            int offset = 0;
            foreach (Pane pane in GetPanes(state))
                foreach (Tab t in pane.AutoHideTabs)
                {
                    int length = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? string.Empty, Font).Width + 16;
                    if (t == tab)
                        return vertical ? new Rectangle(strip.X, strip.Y + offset, strip.Width, length)
                                        : new Rectangle(strip.X + offset, strip.Y, length, strip.Height);
                    offset += length;
                }
            return Rectangle.Empty;
        }

        protected override void OnRefreshChanges() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            using (StringFormat vertical = new StringFormat(StringFormatFlags.DirectionVertical) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (StringFormat horizontal = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                foreach (DockState state in states)
                    foreach (Pane pane in GetPanes(state))
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            Rectangle rect = GetTabBounds(tab);
                            e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                            bool isVertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                            e.Graphics.DrawString(tab.Content.DockHandler.TabText, Font, SystemBrushes.ControlText, rect, isVertical ? vertical : horizontal);
                        }
        }
    }

    /// <summary>The window an auto-hidden content slides out in: its pane fills it, its splitter lies on the inner edge.</summary>
    internal class PlainAutoHideWindow : DockPanel.AutoHideWindowControl
    {
        public PlainAutoHideWindow(DockPanel panel) : base(panel)
        {
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle rect = DisplayingRectangle;
            if (ActivePane != null)
                ActivePane.Bounds = rect;
            switch (DockState)
            {
                case DockState.DockBottomAutoHide:
                    m_splitter.Bounds = new Rectangle(0, 0, Width, rect.Top);
                    break;
                case DockState.DockRightAutoHide:
                    m_splitter.Bounds = new Rectangle(0, 0, rect.Left, Height);
                    break;
                case DockState.DockTopAutoHide:
                    m_splitter.Bounds = new Rectangle(0, rect.Bottom, Width, Height - rect.Bottom);
                    break;
                case DockState.DockLeftAutoHide:
                    m_splitter.Bounds = new Rectangle(rect.Right, 0, Width - rect.Right, Height);
                    break;
            }
        }
    }
}
