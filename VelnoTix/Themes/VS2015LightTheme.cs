/*
 * Builds a dock-panel theme in which one `PlainFactory` instance fills every factory slot of the
 * extender. Each strip, caption, window, splitter, outline and indicator the dock panel creates
 * comes from it. Tabs and captions paint flat rectangles with system colours, and tab widths come
 * from measuring each tab's text. The indicators report `DockStyle.None` for every point and the
 * outline does nothing on show or close. The auto-hide strip keeps itself hidden.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// A plain light theme for the dock panel (the theme package the form names is not at hand):
    /// flat tabs and captions drawn with system colours, docking by drag without indicators.
    /// </summary>
    public class VS2015LightTheme : ThemeBase
    {
        public VS2015LightTheme()
        {
            Skin = new DockPanelSkin();
            // This factory is created once; the following lines read it back from
            // `DockPaneStripFactory`, so it must be assigned first.
            Extender.DockPaneStripFactory = new PlainFactory();
            // Each cast succeeds because `PlainFactory` implements every factory interface. The
            // factory has no fields, so sharing one instance across all slots is harmless.
            Extender.DockPaneCaptionFactory = (DockPanelExtender.IDockPaneCaptionFactory)Extender.DockPaneStripFactory;
            Extender.AutoHideStripFactory = (DockPanelExtender.IAutoHideStripFactory)Extender.DockPaneStripFactory;
            Extender.AutoHideWindowFactory = (DockPanelExtender.IAutoHideWindowFactory)Extender.DockPaneStripFactory;
            Extender.DockWindowFactory = (DockPanelExtender.IDockWindowFactory)Extender.DockPaneStripFactory;
            Extender.WindowSplitterControlFactory = (DockPanelExtender.IWindowSplitterControlFactory)Extender.DockPaneStripFactory;
            Extender.DockPaneSplitterControlFactory = (DockPanelExtender.IDockPaneSplitterControlFactory)Extender.DockPaneStripFactory;
            Extender.DockOutlineFactory = (DockPanelExtender.IDockOutlineFactory)Extender.DockPaneStripFactory;
            Extender.DockIndicatorFactory = (DockPanelExtender.IDockIndicatorFactory)Extender.DockPaneStripFactory;
            Extender.PaneIndicatorFactory = (DockPanelExtender.IPaneIndicatorFactory)Extender.DockPaneStripFactory;
            Extender.PanelIndicatorFactory = (DockPanelExtender.IPanelIndicatorFactory)Extender.DockPaneStripFactory;
        }

        /// <summary>
        /// All eleven factory interfaces are implemented here. The splitter, auto-hide window and
        /// dock indicator use the library's own base types unchanged.
        /// </summary>
        private sealed class PlainFactory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
            DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new PlainPaneStrip(pane);
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new PlainCaption(pane);
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new PlainAutoHideStrip(panel);
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new PlainDockWindow(dockPanel, dockState);
            public SplitterBase CreateSplitterControl(ISplitterHost host) => new SplitterBase();
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
            public DockOutlineBase CreateDockOutline() => new PlainOutline();
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
            /// <summary>
            /// A new indicator is returned on every call, so indicators share no state.
            /// </summary>
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new PlainIndicator();
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new PlainIndicator();
        }

        /// <summary>
        /// `HitTest` returns `DockStyle.None` for any point and the outline path is empty, so no
        /// indicator ever picks a dock side. `Status` only stores what it is given.
        /// </summary>
        private sealed class PlainIndicator : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
        {
            public DockStyle Status { get; set; }
            public GraphicsPath DisplayingGraphicsPath { get; } = new GraphicsPath();
            public DockStyle HitTest(Point pt) => DockStyle.None;
        }

        private sealed class PlainDockWindow : DockWindow
        {
            public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
        }

        /// <summary>
        /// Both overrides are empty, so nothing is drawn when a drag shows or closes the outline.
        /// </summary>
        private sealed class PlainOutline : DockOutlineBase
        {
            protected override void OnShow() { }
            protected override void OnClose() { }
        }

        private sealed class PlainCaption : DockPaneCaptionBase
        {
            public PlainCaption(DockPane pane) : base(pane) { }

            /// <summary>
            /// The caption is the font height plus 6 pixels; for example, a 13-pixel font gives 19.
            /// </summary>
            protected override int MeasureHeight() => Font.Height + 6;

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // The active pane gets the system active-caption colour and every other pane the
                // plain control colour.
                e.Graphics.FillRectangle(DockPane.IsActivated ? SystemBrushes.ActiveCaption : SystemBrushes.Control, ClientRectangle);
                // The text is inset 4 pixels on each side (x at 4, width minus 8) and ends in an
                // ellipsis when it does not fit.
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, new Rectangle(4, 0, Width - 8, Height),
                    DockPane.IsActivated ? SystemColors.ActiveCaptionText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            protected override void OnRefreshChanges() => Invalidate();
        }

        private sealed class PlainPaneStrip : DockPaneStripBase
        {
            public PlainPaneStrip(DockPane pane) : base(pane)
            {
                // `ResizeRedraw` repaints the whole strip when its size changes. Double buffering
                // with all painting in `WM_PAINT` keeps the background fill and tabs from
                // flickering.
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override int MeasureHeight() => Font.Height + 8;

            /// <summary>
            /// The strip never scrolls: tabs are laid out from the left without limit, and those
            /// past the right edge stay clipped. This only repaints.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) => Invalidate();

            /// <summary>
            /// Walks the tabs from the left, giving each its measured text width plus 16. For
            /// example, texts of 40 and 60 pixels give tab 0 at x 0 width 56 and tab 1 at x 56
            /// width 76. An index of -1 or past the end gives `Rectangle.Empty`. Each call is
            /// linear in the tab count, so `HitTest` and `OnPaint` are quadratic.
            /// </summary>
            private Rectangle TabBounds(int index)
            {
                int x = 0;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    int w = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? string.Empty, Font).Width + 16;
                    if (i == index) return new Rectangle(x, 0, w, Height);
                    x += w;
                }
                return Rectangle.Empty;
            }

            /// <summary>
            /// A tab not in `Tabs` gives index -1, hence an empty rectangle.
            /// </summary>
            protected override Rectangle GetTabBounds(Tab tab) => TabBounds(Tabs.IndexOf(tab));

            /// <summary>
            /// Returns the first tab whose bounds contain the point, or -1 when the point lies past
            /// the last tab.
            /// </summary>
            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (TabBounds(i).Contains(point)) return i;
                return -1;
            }

            /// <summary>
            /// The tab rectangle goes from strip client to screen, then to `DockPane` client
            /// coordinates, so the path is in pane coordinates. Each call returns a new path.
            /// </summary>
            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                Rectangle r = RectangleToScreen(TabBounds(index));
                path.AddRectangle(DockPane.RectangleToClient(r));
                return path;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
                for (int i = 0; i < Tabs.Count; i++)
                {
                    Rectangle r = TabBounds(i);
                    // Only the tab whose content is the pane's `ActiveContent` gets the
                    // window-colour background.
                    bool active = Tabs[i].Content == DockPane.ActiveContent;
                    e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, r);
                    // One pixel is taken off width and height because `DrawRectangle` draws one
                    // pixel past the given size. This keeps the border inside the tab.
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, Tabs[i].Content.DockHandler.TabText, Font, r, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }

            protected override void OnRefreshChanges() => Invalidate();
        }

        private sealed class PlainAutoHideStrip : AutoHideStripBase
        {
            /// <summary>
            /// The strip starts hidden; `SetVisibleCore` below turns any later request to show it
            /// into false.
            /// </summary>
            public PlainAutoHideStrip(DockPanel panel) : base(panel) { Visible = false; }

            // The strip spans the whole panel and relies on a window region to let the panes show
            // through; X11 child windows take no region, so the strip (no auto-hide tabs here) stays hidden.
            protected override void SetVisibleCore(bool value) => base.SetVisibleCore(false);

            protected override int MeasureHeight() => Font.Height + 8;

            /// <summary>
            /// With no tabs there are no bounds, and `HitTest` finds no content at any point.
            /// </summary>
            protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;

            protected override IDockContent HitTest(Point point) => null;
        }
    }
}
