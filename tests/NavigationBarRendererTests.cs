/*
 * Tests Office2003NavigationBarRenderer in four groups. The first paints elements into bitmaps and
 * reads single pixels. The second measures header sizes against the font heights. The third counts
 * PropertyChanged raises and checks the designer's ShouldSerialize and Reset pairs. The fourth
 * switches the base color scheme and inspects what stays customised. Each group creates its own
 * renderer, so settings in one group never reach another.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.Drawing;
using ActiproSoftware.UIStudio.NavigationBar;
using ActiproSoftware.WinUICore;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The constructor gives the four default button fills solid colors, so a sampled pixel shows
    /// which fill the renderer picked for a state.
    /// </summary>
    public class NavigationBarRendererDrawingTests
    {
        /// <summary>
        /// The background every bitmap is cleared to; it differs from every fill, so a pixel still
        /// this color was never painted.
        /// </summary>
        private static readonly Color Untouched = Color.FromArgb(1, 2, 3);
        /// <summary>
        /// FromArgb(r, g, b) gives opaque colors, and each differs in red, green or blue, so no two
        /// states can be confused. The field names are what Fill looks up.
        /// </summary>
        private static readonly Color Normal = Color.FromArgb(10, 0, 0), Hot = Color.FromArgb(0, 20, 0), Pressed = Color.FromArgb(0, 0, 30), HotPressed = Color.FromArgb(40, 40, 0);
        private readonly Office2003NavigationBarRenderer m_Renderer = new Office2003NavigationBarRenderer();

        public NavigationBarRendererDrawingTests()
        {
            this.m_Renderer.NavigationPaneDefaultButtonBackgroundFill = new SolidColorBackgroundFill(Normal);
            this.m_Renderer.NavigationPaneDefaultButtonHotBackgroundFill = new SolidColorBackgroundFill(Hot);
            this.m_Renderer.NavigationPaneDefaultButtonPressedBackgroundFill = new SolidColorBackgroundFill(Pressed);
            this.m_Renderer.NavigationPaneDefaultButtonHotPressedBackgroundFill = new SolidColorBackgroundFill(HotPressed);
        }

        /// <summary>
        /// The same rectangle is both the paint clip and the drawing bounds, so the renderer may
        /// paint the whole bitmap.
        /// </summary>
        internal static Bitmap Draw(int width, int height, Action<PaintEventArgs, Rectangle> draw)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Untouched);
                draw(new PaintEventArgs(g, new Rectangle(0, 0, width, height)), new Rectangle(0, 0, width, height));
            }
            return bitmap;
        }

        /// <summary>
        /// Reads the private static Color field named by the InlineData string. If a field is
        /// renamed, GetField returns null and GetValue throws, so the strings must track the field
        /// names.
        /// </summary>
        private static Color Fill(string name)
        {
            return (Color)typeof(NavigationBarRendererDrawingTests).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void TheBarBackgroundHasTheBorderColorOnItsEdgeAndTheWindowColorInside()
        {
            // A 100 by 50 bar is expected to be framed by a one-pixel border in the default
            // scheme's MenuBorder, with opposite corners (0,0) and (99,49) sampled. Pixels (1,1)
            // and the center must show the system Window color.
            Bitmap bitmap = Draw(100, 50, (e, bounds) => this.m_Renderer.DrawNavigationBarBackground(e, bounds, new NavigationBar()));
            Color border = WindowsColorScheme.WindowsDefault.MenuBorder;
            Assert.Equal(border.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
            Assert.Equal(border.ToArgb(), bitmap.GetPixel(99, 49).ToArgb());
            Assert.Equal(SystemColors.Window.ToArgb(), bitmap.GetPixel(1, 1).ToArgb());
            Assert.Equal(SystemColors.Window.ToArgb(), bitmap.GetPixel(50, 25).ToArgb());
        }

        /// <summary>
        /// Pressed with MouseOver and MouseOver with MouseDown both take the hot-pressed fill;
        /// Pressed alone takes the pressed fill and MouseOver alone the hot fill.
        /// </summary>
        [Theory]
        [InlineData(UIElementDrawState.Pressed | UIElementDrawState.MouseOver, "HotPressed")]
        [InlineData(UIElementDrawState.MouseOver | UIElementDrawState.MouseDown, "HotPressed")]
        [InlineData(UIElementDrawState.Pressed, "Pressed")]
        [InlineData(UIElementDrawState.MouseOver, "Hot")]
        [InlineData(UIElementDrawState.Normal, "Normal")]
        public void APaneButtonTakesTheFillOfItsState(UIElementDrawState state, string fill)
        {
            NavigationPaneButton button = new NavigationPaneButton(new NavigationPane());
            button.SetDrawState(state);
            Bitmap bitmap = Draw(100, 32, (e, bounds) => this.m_Renderer.DrawNavigationPaneButton(e, bounds, button));
            // Pixel (5,10) lies well inside the 100 by 32 button, away from any edge, so it shows
            // only the background fill.
            Assert.Equal(Fill(fill).ToArgb(), bitmap.GetPixel(5, 10).ToArgb());
        }

        [Fact]
        public void AFillSetOnThePaneWinsOverTheRenderersDefault()
        {
            NavigationPane pane = new NavigationPane();
            // This fill is set on the pane itself. Only the hot state is overridden, and the test
            // expects the button to paint with it instead of the renderer's Hot fill.
            pane.ButtonHotBackgroundFill = new SolidColorBackgroundFill(Color.FromArgb(50, 60, 70));
            NavigationPaneButton button = new NavigationPaneButton(pane);
            button.SetDrawState(UIElementDrawState.MouseOver);
            Bitmap bitmap = Draw(100, 32, (e, bounds) => this.m_Renderer.DrawNavigationPaneButton(e, bounds, button));
            Assert.Equal(Color.FromArgb(50, 60, 70).ToArgb(), bitmap.GetPixel(5, 10).ToArgb());
        }

        [Fact]
        public void TheBarHeaderDrawsNothingWithoutASelectedPane()
        {
            // A new NavigationBar has no selected pane, and both sampled pixels must still be
            // Untouched after drawing.
            Bitmap bitmap = Draw(100, 25, (e, bounds) => this.m_Renderer.DrawNavigationBarHeader(e, bounds, new NavigationBar()));
            Assert.Equal(Untouched.ToArgb(), bitmap.GetPixel(1, 1).ToArgb());
            Assert.Equal(Untouched.ToArgb(), bitmap.GetPixel(50, 12).ToArgb());
        }

        [Theory]
        [InlineData(UIElementDrawState.MouseOver | UIElementDrawState.MouseDown, "HotPressed")]
        [InlineData(UIElementDrawState.MouseOver, "Hot")]
        [InlineData(UIElementDrawState.MouseDown, "Normal")]
        public void TheOverflowMenuButtonsFillFollowsItsState(UIElementDrawState state, string fill)
        {
            NavigationBarOverflowMenuButton button = new NavigationBarOverflowMenuButton();
            button.SetDrawState(state);
            Bitmap bitmap = Draw(20, 30, (e, bounds) => this.m_Renderer.DrawNavigationBarOverflowMenuButton(e, bounds, button));
            Assert.Equal(Fill(fill).ToArgb(), bitmap.GetPixel(2, 5).ToArgb());
        }
    }

    public class NavigationBarRendererMeasuringTests
    {
        private readonly Office2003NavigationBarRenderer m_Renderer = new Office2003NavigationBarRenderer();

        [Fact]
        public void TheBarHeaderIsPaddingFontAndPaddingHighAndTheBarLessBothBordersWide()
        {
            NavigationBar bar = new NavigationBar();
            bar.Width = 200;
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                Size size = this.m_Renderer.MeasureNavigationBarHeader(g, bar);
                // Width is the bar's 200 less a one-pixel border on each side, giving 198. Height
                // is 3 above and 3 below the header font's height, so a 15-pixel font would give
                // 21.
                Assert.Equal(new Size(198, 3 + this.m_Renderer.NavigationBarHeaderFont.Height + 3), size);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(40)]
        public void ASubHeadersHeightCountsItsImageOrItsFontPlusTheBorder(int imageHeight)
        {
            NavigationBarPanel panel = new NavigationBarPanel();
            panel.Style = NavigationBarPanelStyle.SubHeader;
            panel.Width = 150;
            if (imageHeight > 0)
                panel.Image = new Bitmap(16, imageHeight);
            // With a 40-pixel image the height is 40 + 4 + 1 = 45. Without an image it is 2 + font
            // height + 2 + 1. The width stays the panel's 150, with no border taken off.
            int expected = (imageHeight > 0) ? imageHeight + 4 + 1 : 2 + this.m_Renderer.NavigationBarSubHeaderFont.Height + 2 + 1;
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
                Assert.Equal(new Size(150, expected), this.m_Renderer.MeasureNavigationBarHeader(g, panel));
        }
    }

    public class NavigationBarRendererPropertyTests
    {
        private readonly Office2003NavigationBarRenderer m_Renderer = new Office2003NavigationBarRenderer();
        private int m_Changes;

        public NavigationBarRendererPropertyTests()
        {
            // Every PropertyChanged raise adds one to m_Changes, which each test compares with the
            // count it expects.
            this.m_Renderer.PropertyChanged += (sender, e) => this.m_Changes++;
        }

        [Fact]
        public void ANullFillOrFontIsRefused()
        {
            Assert.Throws<ArgumentNullException>(() => this.m_Renderer.NavigationBarHeaderBackgroundFill = null);
            Assert.Throws<ArgumentNullException>(() => this.m_Renderer.NavigationBarBorder = null);
            Assert.Throws<ArgumentNullException>(() => this.m_Renderer.NavigationBarHeaderFont = null);
        }

        [Fact]
        public void SettingAnEqualValueRaisesNothing()
        {
            this.m_Renderer.NavigationBarHeaderBackgroundFill = this.m_Renderer.NavigationBarHeaderBackgroundFill;
            // The Font built here is a new object with the same family, size and style. Font
            // equality compares those values, so the setter must treat it as equal and not raise.
            this.m_Renderer.NavigationBarHeaderFont = new Font(this.m_Renderer.NavigationBarHeaderFont, this.m_Renderer.NavigationBarHeaderFont.Style);
            this.m_Renderer.NavigationBarHeaderForeColor = this.m_Renderer.NavigationBarHeaderForeColor;
            this.m_Renderer.NavigationBarHeaderPadding = this.m_Renderer.NavigationBarHeaderPadding;
            Assert.Equal(0, this.m_Changes);
        }

        [Fact]
        public void ANewFillRaisesAndSoDoesChangingItInPlaceButNotOnceItIsReplaced()
        {
            SolidColorBackgroundFill fill = new SolidColorBackgroundFill(Color.Red);
            this.m_Renderer.NavigationBarPanelBackgroundFill = fill;
            Assert.Equal(1, this.m_Changes);
            // The renderer is expected to listen to the fill it holds, so an in-place color change
            // raises a second time.
            fill.Color = Color.Blue;
            Assert.Equal(2, this.m_Changes);
            this.m_Renderer.NavigationBarPanelBackgroundFill = new SolidColorBackgroundFill(Color.Green);
            Assert.Equal(3, this.m_Changes);
            // Once the fill has been replaced, the renderer must have stopped listening to the old
            // one, so the count stays at 3.
            fill.Color = Color.Yellow;
            Assert.Equal(3, this.m_Changes);
        }

        [Fact]
        public void ShouldSerializeIsFalseAfterResetAndTrueAfterAChange()
        {
            this.m_Renderer.NavigationBarSubHeaderFont = new Font(FontFamily.GenericSerif, 20f);
            this.m_Renderer.NavigationBarBorder = new SimpleBorder(SimpleBorderStyle.Solid, Color.Red);
            // After a non-default value is set, ShouldSerialize must report true. Reset must
            // restore the default so that it reports false again.
            Assert.True(this.m_Renderer.ShouldSerializeNavigationBarSubHeaderFont());
            Assert.True(this.m_Renderer.ShouldSerializeNavigationBarBorder());
            this.m_Renderer.ResetNavigationBarSubHeaderFont();
            this.m_Renderer.ResetNavigationBarBorder();
            Assert.False(this.m_Renderer.ShouldSerializeNavigationBarSubHeaderFont());
            Assert.False(this.m_Renderer.ShouldSerializeNavigationBarBorder());
        }

        [Fact]
        public void AfterDisposeChangingAFillTheRendererHeldRaisesNothing()
        {
            // The cast assumes this default fill is a TwoColorLinearGradient. After Dispose, the
            // renderer must no longer react when a fill it held changes.
            TwoColorLinearGradient fill = (TwoColorLinearGradient)this.m_Renderer.NavigationPaneDefaultButtonBackgroundFill;
            this.m_Renderer.Dispose();
            fill.BeginColor = Color.Red;
            Assert.Equal(0, this.m_Changes);
        }
    }

    public class NavigationBarRendererColorSchemeTests
    {
        private readonly Office2003NavigationBarRenderer m_Renderer = new Office2003NavigationBarRenderer();
        private readonly WindowsColorScheme m_Blue = WindowsColorScheme.GetColorScheme(WindowsColorSchemeType.WindowsXPBlue);

        private string[] Customised()
        {
            // Collects the names of every property whose public ShouldSerialize method returns
            // true. Invoke passes no arguments, so each such method must be parameterless.
            return typeof(Office2003NavigationBarRenderer).GetMethods()
                .Where(method => method.Name.StartsWith("ShouldSerialize") && (bool)method.Invoke(this.m_Renderer, null))
                .Select(method => method.Name.Substring("ShouldSerialize".Length)).ToArray();
        }

        [Fact]
        public void WithResetAllTrueEveryPropertyTakesTheNewSchemesDefault()
        {
            this.m_Renderer.NavigationBarHeaderForeColor = Color.Red;
            this.m_Renderer.NavigationBarHeaderPadding = 9;
            // ResetAllPropertiesOnSystemColorChange is left at its default here. Switching the
            // scheme is expected to reset both customised values, so nothing stays customised and
            // the fore color is the blue scheme's header text.
            this.m_Renderer.BaseColorSchemeType = WindowsColorSchemeType.WindowsXPBlue;
            Assert.Empty(this.Customised());
            Assert.Equal(this.m_Blue.NavigationBarHeaderText, this.m_Renderer.NavigationBarHeaderForeColor);
        }

        [Fact]
        public void WithResetAllFalseACustomisedPropertyStaysAndOneAtItsDefaultFollowsTheNewScheme()
        {
            this.m_Renderer.ResetAllPropertiesOnSystemColorChange = false;
            this.m_Renderer.NavigationBarHeaderForeColor = Color.Red;
            this.m_Renderer.BaseColorSchemeType = WindowsColorSchemeType.WindowsXPBlue;
            // The flag itself appears as customised, which shows its default is true. The border
            // was never set, so it follows the blue scheme's MenuBorder while the red fore color
            // is kept.
            Assert.Equal(new[] { "NavigationBarHeaderForeColor", "ResetAllPropertiesOnSystemColorChange" }, this.Customised().OrderBy(name => name));
            Assert.Equal(Color.Red, this.m_Renderer.NavigationBarHeaderForeColor);
            Assert.Equal(new SimpleBorder(SimpleBorderStyle.Solid, this.m_Blue.MenuBorder), this.m_Renderer.NavigationBarBorder);
        }
    }
}
