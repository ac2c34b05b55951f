/*
 * Builds a form that paints one navigation bar by hand with an Office2003NavigationBarRenderer in
 * the chosen scheme. The constructor presets panels and buttons to fixed draw states so that
 * several looks show at once. OnPaint recomputes the whole layout from the client size on every
 * paint and measures headers through the renderer. It draws from the background inward, with
 * DrawPanel stacking the panels inside the selected pane.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.Drawing;
using ActiproSoftware.UIStudio.NavigationBar;
using ActiproSoftware.WinUICore;

namespace Examples
{
    /// <summary>
    /// A form that lays out one navigation bar and draws every part of it with an
    /// Office2003NavigationBarRenderer, in the color scheme named by the optional argument.
    /// </summary>
    public class NavigationBarExample : Form
    {
        /// <summary>
        /// Height in pixels of the splitter strip between the selected pane and the column of bar
        /// buttons.
        /// </summary>
        private const int SplitterHeight = 7;
        private const int OverflowMenuButtonWidth = 20;
        private readonly Office2003NavigationBarRenderer m_Renderer;
        private readonly NavigationBar m_Bar = new NavigationBar();
        private readonly NavigationBarPanel m_HeaderPanel = new NavigationBarPanel();
        private readonly NavigationBarPanel m_SubHeaderPanel = new NavigationBarPanel();
        private readonly NavigationBarPanel m_Panel = new NavigationBarPanel();
        private readonly NavigationPaneButton[] m_BarButtons;
        private readonly NavigationPaneButton[] m_OverflowButtons;
        private readonly NavigationBarOverflowMenuButton m_OverflowMenuButton = new NavigationBarOverflowMenuButton();

        public static void Run(string[] args)
        {
            // With no argument WindowsDefault is used; otherwise Enum.Parse matches
            // case-sensitively and throws ArgumentException for an unknown name.
            WindowsColorSchemeType scheme = (args.Length > 0) ? (WindowsColorSchemeType)Enum.Parse(typeof(WindowsColorSchemeType), args[0]) : WindowsColorSchemeType.WindowsDefault;
            Application.Run(new NavigationBarExample(scheme));
        }

        public NavigationBarExample(WindowsColorSchemeType scheme)
        {
            this.Text = "Navigation bar (" + scheme + ")";
            this.ClientSize = new Size(280, 560);
            this.DoubleBuffered = true;
            // ResizeRedraw repaints the whole client area on resize, which OnPaint's
            // ClientSize-based layout needs; double buffering keeps those repaints from
            // flickering.
            this.ResizeRedraw = true;
            this.m_Renderer = new Office2003NavigationBarRenderer(scheme);

            this.m_HeaderPanel.Text = "Favorite Folders";
            this.m_HeaderPanel.Style = NavigationBarPanelStyle.Header;
            this.m_SubHeaderPanel.Text = "All Mail Folders";
            this.m_SubHeaderPanel.Style = NavigationBarPanelStyle.SubHeader;
            this.m_SubHeaderPanel.Image = Picture(16, Color.SeaGreen);

            // The bar buttons show the Normal, MouseOver and Pressed states side by side; the
            // fourth pane is disabled below so the disabled look appears too.
            this.m_BarButtons = new[]
            {
                Button("Mail", Color.RoyalBlue, NavigationPaneButtonLocation.Bar, UIElementDrawState.Normal),
                Button("Calendar", Color.OrangeRed, NavigationPaneButtonLocation.Bar, UIElementDrawState.MouseOver),
                Button("Contacts", Color.Goldenrod, NavigationPaneButtonLocation.Bar, UIElementDrawState.Pressed),
                Button("Tasks", Color.MediumPurple, NavigationPaneButtonLocation.Bar, UIElementDrawState.Normal),
            };
            this.m_BarButtons[3].NavigationPane.Enabled = false;
            this.m_Bar.SelectedPane = this.m_BarButtons[2].NavigationPane;
            this.m_OverflowButtons = new[]
            {
                Button("Notes", Color.Gold, NavigationPaneButtonLocation.Overflow, UIElementDrawState.Normal),
                Button("Folder List", Color.Teal, NavigationPaneButtonLocation.Overflow, UIElementDrawState.MouseOver),
                Button("Shortcuts", Color.Crimson, NavigationPaneButtonLocation.Overflow, UIElementDrawState.Normal),
            };
            this.m_OverflowMenuButton.SetDrawState(UIElementDrawState.MouseOver | UIElementDrawState.MouseDown);
        }

        /// <summary>
        /// Returns a new size by size bitmap holding a circle inset one pixel, so 16 gives a 14 by
        /// 14 ellipse at (1, 1); the caller owns the bitmap.
        /// </summary>
        private static Image Picture(int size, Color color)
        {
            Bitmap picture = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(picture))
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillEllipse(brush, 1, 1, size - 2, size - 2);
            }
            return picture;
        }

        /// <summary>
        /// Each button gets its own pane, with a 24-pixel large image for the bar and a 16-pixel
        /// small image for the overflow area.
        /// </summary>
        private static NavigationPaneButton Button(string text, Color color, NavigationPaneButtonLocation location, UIElementDrawState state)
        {
            NavigationPane pane = new NavigationPane();
            pane.Text = text;
            pane.ButtonLocation = location;
            pane.LargeImage = Picture(24, color);
            pane.SmallImage = Picture(16, color);
            NavigationPaneButton button = new NavigationPaneButton(pane);
            button.SetDrawState(state);
            return button;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int buttonHeight = NavigationBarRenderer.NavigationPaneButtonHeight;
            // With the initial 280 by 560 client size the bar spans (8, 8) to (272, 552), an
            // 8-pixel margin on every side.
            this.m_Bar.Bounds = new Rectangle(8, 8, this.ClientSize.Width - 16, this.ClientSize.Height - 16);
            this.m_Renderer.DrawNavigationBarBackground(e, this.m_Bar.Bounds, this.m_Bar);
            int border = this.m_Renderer.NavigationBarBorder.GetBorderWidth();
            Rectangle inner = Rectangle.Inflate(this.m_Bar.Bounds, -border, -border);

            // The header at the top, the overflow area at the bottom, the buttons and the splitter
            // above it, and the selected pane with its panels in between
            Size header = this.m_Renderer.MeasureNavigationBarHeader(e.Graphics, this.m_Bar);
            // The header keeps its measured size at the inner top-left rather than stretching to
            // the bar's width.
            this.m_Renderer.DrawNavigationBarHeader(e, new Rectangle(inner.Location, header), this.m_Bar);
            // Layout runs upward from the inner bottom: for border width b and a 560-pixel client
            // height, overflowTop is 520 - b, the four bar buttons start at 392 - b and the
            // splitter at 385 - b.
            int overflowTop = inner.Bottom - buttonHeight;
            int buttonsTop = overflowTop - (this.m_BarButtons.Length * buttonHeight);
            int splitterTop = buttonsTop - SplitterHeight;
            Rectangle pane = Rectangle.FromLTRB(inner.Left, inner.Top + header.Height, inner.Right, splitterTop);
            this.m_Renderer.DrawNavigationPaneBackground(e, pane, this.m_Bar.SelectedPane);

            // Panels are inset 4 pixels with 4-pixel gaps; the first two are 70 high and the third
            // ends at pane.Bottom - 4, since its height pane.Bottom - y - 8 starts from y + 4.
            int y = this.DrawPanel(e, this.m_HeaderPanel, pane.Left + 4, pane.Top + 4, pane.Width - 8, 70);
            y = this.DrawPanel(e, this.m_SubHeaderPanel, pane.Left + 4, y + 4, pane.Width - 8, 70);
            this.DrawPanel(e, this.m_Panel, pane.Left + 4, y + 4, pane.Width - 8, pane.Bottom - y - 8);

            this.m_Renderer.DrawNavigationBarSplitter(e, new Rectangle(inner.Left, splitterTop, inner.Width, SplitterHeight), this.m_Bar);
            for (int i = 0; i < this.m_BarButtons.Length; i++)
            {
                // Bar buttons stack downward at the full inner width, so button 2 starts at
                // buttonsTop + 64.
                this.m_Renderer.DrawNavigationPaneButton(e, new Rectangle(inner.Left, buttonsTop + (i * buttonHeight), inner.Width, buttonHeight), this.m_BarButtons[i]);
            }
            this.m_Renderer.DrawNavigationBarOverflowArea(e, new Rectangle(inner.Left, overflowTop, inner.Width, buttonHeight), this.m_Bar);
            int width = NavigationBarRenderer.NavigationPaneButtonOverflowWidth;
            for (int i = 0; i < this.m_OverflowButtons.Length; i++)
            {
                // Overflow buttons run rightward from 4 pixels in, each 24 wide, so button 1
                // starts at inner.Left + 28.
                this.m_Renderer.DrawNavigationPaneButton(e, new Rectangle(inner.Left + 4 + (i * width), overflowTop, width, buttonHeight), this.m_OverflowButtons[i]);
            }
            this.m_Renderer.DrawNavigationBarOverflowMenuButton(e, new Rectangle(inner.Right - OverflowMenuButtonWidth, overflowTop, OverflowMenuButtonWidth, buttonHeight), this.m_OverflowMenuButton);
        }

        /// <summary>
        /// Draws a panel's background and, for a header style, its header; returns its bottom.
        /// </summary>
        private int DrawPanel(PaintEventArgs e, NavigationBarPanel panel, int x, int y, int width, int height)
        {
            panel.Bounds = new Rectangle(x, y, width, height);
            this.m_Renderer.DrawNavigationBarPanelBackground(e, panel.Bounds, panel);
            if (panel.Style != NavigationBarPanelStyle.Normal)
            {
                // A Header panel's header is inset by the bar border width and a SubHeader's sits
                // at the panel's own corner; Normal panels get only a background.
                int border = (panel.Style == NavigationBarPanelStyle.Header) ? this.m_Renderer.NavigationBarBorder.GetBorderWidth() : 0;
                Size header = this.m_Renderer.MeasureNavigationBarHeader(e.Graphics, panel);
                this.m_Renderer.DrawNavigationBarHeader(e, new Rectangle(x + border, y + border, header.Width, header.Height), panel);
            }
            return panel.Bounds.Bottom;
        }
    }
}
