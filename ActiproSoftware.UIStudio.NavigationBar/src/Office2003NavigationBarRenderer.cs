using ActiproSoftware.Drawing;
using ActiproSoftware.WinUICore;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	///Represents a renderer that draws Microsoft Office 2003 style UI.
	///</summary>
	[TypeConverter(typeof(NavigationBarRendererTypeConverter))]
	public class Office2003NavigationBarRenderer : NavigationBarRenderer {

		// Fields
		private Border							navigationBarBorder;
		private BackgroundFill					navigationBarHeaderBackgroundFill;
		private Font							navigationBarHeaderFont;
		private Color							navigationBarHeaderForeColor;
		private int								navigationBarHeaderPadding;

		private BackgroundFill					navigationBarPanelBackgroundFill;

		private BackgroundFill					navigationBarSplitterBackgroundFill;
		private BackgroundFill					navigationBarSplitterDecorationBackBackgroundFill;
		private BackgroundFill					navigationBarSplitterDecorationForeBackgroundFill;

		private BackgroundFill					navigationBarSubHeaderBackgroundFill;
		private Font							navigationBarSubHeaderFont;
		private Color							navigationBarSubHeaderForeColor;
		private int								navigationBarSubHeaderPadding;

		private BackgroundFill					navigationPaneDefaultBackgroundFill;
		private BackgroundFill					navigationPaneDefaultButtonBackgroundFill;
		private Color							navigationPaneDefaultButtonDisabledForeColor;
		private Font							navigationPaneDefaultButtonFont;
		private Color							navigationPaneDefaultButtonForeColor;
		private BackgroundFill					navigationPaneDefaultButtonHotBackgroundFill;
		private BackgroundFill					navigationPaneDefaultButtonHotPressedBackgroundFill;
		private BackgroundFill					navigationPaneDefaultButtonPressedBackgroundFill;
		private WindowsColorScheme				colorScheme										= WindowsColorScheme.WindowsDefault;	// Defaults to Windows-Standard

		/// <summary>
		/// Initializes a new instance of the <see cref="Office2003NavigationBarRenderer"/> class using the default color scheme.
		/// </summary>
		public Office2003NavigationBarRenderer() : this(WindowsColorScheme.WindowsDefault) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="Office2003NavigationBarRenderer"/> class.
		/// </summary>
		/// <param name="colorSchemeType">The <see cref="WindowsColorSchemeType"/> to use as a base for the colors.</param>
		public Office2003NavigationBarRenderer(WindowsColorSchemeType colorSchemeType) : this(WindowsColorScheme.GetColorScheme(colorSchemeType)) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="Office2003NavigationBarRenderer"/> class.
		/// </summary>
		/// <param name="colorScheme">The <see cref="WindowsColorScheme"/> to use for the colors.</param>
		public Office2003NavigationBarRenderer(WindowsColorScheme colorScheme) {
			this.colorScheme = colorScheme;
			// The reset must be forced here because every field is still null. The unforced path
			// calls ShouldSerialize methods, and the font ones call Equals on the current font,
			// which would throw on null.
			ResetAll(true);
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		private void OnPropertyChanged(object sender, EventArgs e) {
			// This forwards a PropertyChanged raised by a held Border or BackgroundFill as the
			// renderer's own change notification. Editing a fill in place therefore reports the
			// same way as replacing it.
			OnPropertyChanged(e);
		}

		/// <summary>
		///	Returns the color scheme object being used for reference, which can be modified but not reassigned.
		/// </summary>
		/// <value>The <see cref="WindowsColorScheme"/> instance used for color reference.</value>
		internal WindowsColorScheme GetColorSchemeReference() {
			// This returns the live scheme instance rather than a copy, so changes made through it
			// affect every later Reset and ShouldSerialize comparison.
			return this.colorScheme;
		}
		
		/// <summary>
		///	Draws a small box with an offset background box behind it.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="x">The left.</param>
		/// <param name="y">The top.</param>
		private void DrawBoxDash(PaintEventArgs e, int x, int y) {
			// The back fill is drawn first at (+1,+1) so the fore box overlaps it and the back
			// fill shows only as a one-pixel shadow to the lower right. Swapping the two calls
			// would hide the fore box.
			navigationBarSplitterDecorationBackBackgroundFill.Draw(e.Graphics, new Rectangle(x + 1, y + 1, 2, 2));
			navigationBarSplitterDecorationForeBackgroundFill.Draw(e.Graphics, new Rectangle(x, y, 2, 2));
		}

		/// <summary>
		///	Draws two arrows above a small drop-down arrow. This is used for the overflow menu button.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		private void DrawButtonDrop(PaintEventArgs e, Rectangle bounds) {

			Pen pen = new Pen(navigationPaneDefaultButtonForeColor);
			// The previous smoothing mode is saved and restored at the end because the Graphics
			// belongs to the caller's paint pass. Anti-aliasing left on would change everything
			// drawn after this.
			SmoothingMode prevSmoothingMode = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// The glyph is 6 pixels wide: two 4-pixel chevrons, the second 3 pixels to the right
			// of the first. It is 12 pixels tall: the chevrons span y1 to y1+4 and the drop arrow
			// spans y1+9 to y1+11. In 20x30 bounds this gives x1 = Left + 7 and y1 = Top + 9.
			int x1 = bounds.Left + (bounds.Width - 6) / 2;
			int y1 = bounds.Top + (bounds.Height - 12) / 2;
			e.Graphics.DrawLines(pen, new Point[6] {
							new Point(x1, y1),
							new Point(x1 + 2, y1 + 2),
							new Point(x1, y1 + 4),
							new Point(x1 + 1, y1 + 4),
							new Point(x1 + 3, y1 + 2),
							new Point(x1 + 1, y1)});

			x1 += 3;
			e.Graphics.DrawLines(pen, new Point[6] {
							new Point(x1, y1),
							new Point(x1 + 2, y1 + 2),
							new Point(x1, y1 + 4),
							new Point(x1 + 1, y1 + 4),
							new Point(x1 + 3, y1 + 2),
							new Point(x1 + 1, y1)});

			// This moves back 2 pixels from the second chevron so the 4-pixel drop arrow sits
			// under the pair. It also moves 9 pixels down, leaving a gap below the chevrons.
			x1 -= 2;
			y1 += 9;
			e.Graphics.DrawLines(pen, new Point[5] {
							new Point(x1, y1),
							new Point(x1 + 4, y1), 
							new Point(x1 + 2, y1 + 2), 
							new Point(x1 + 1, y1 + 1), 
							new Point(x1 + 3, y1 + 1)});

			e.Graphics.SmoothingMode = prevSmoothingMode;
			pen.Dispose();
		}

		/// <summary>
		/// Gets or sets the base color scheme type upon which the rendering is based.
		/// </summary>
		/// <value>The <see cref="WindowsColorSchemeType"/>.</value>
		[Category("Appearance")]
		[DefaultValue(WindowsColorSchemeType.WindowsDefault)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The WindowsColorSchemeType to use as a base for the colors.")]
		[RefreshProperties(RefreshProperties.All)]
		public WindowsColorSchemeType BaseColorSchemeType {
			get {
				return this.colorScheme.BaseColorSchemeType;
			}
			set {
				// Setting the same scheme type returns early, so no reset or change notification
				// happens.
				if (this.colorScheme.BaseColorSchemeType == value) return;

				// A copy taken before the scheme is replaced keeps the old scheme, so it answers
				// the ShouldSerialize comparisons against the defaults the properties were set
				// under, while the resets take the new scheme's colours.
				Office2003NavigationBarRenderer previous = (Office2003NavigationBarRenderer)this.MemberwiseClone();
				this.colorScheme = WindowsColorScheme.GetColorScheme(value);
				// When the flag is true every property is reset. Otherwise only properties that
				// the copy reports as matching the old scheme's default are reset, so they follow
				// the new scheme and customized values survive.
				ResetAll(this.ResetAllPropertiesOnSystemColorChange, previous);
			}
		}

		/// <summary>
		/// Releases the unmanaged resources used by the NavigationBarRenderer and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing) {
			// Each held object's handler is removed and the field is nulled. After that, a Border
			// or fill that outlives the renderer no longer calls back into it. Fonts are not
			// unsubscribed because they are never subscribed.
			base.Dispose(disposing);

			if (disposing) {
				if (this.navigationBarBorder != null) {
					this.navigationBarBorder.PropertyChanged						-= new EventHandler(this.OnPropertyChanged);
					this.navigationBarBorder = null;
				}
				if (this.navigationBarHeaderBackgroundFill != null) {
					this.navigationBarHeaderBackgroundFill.PropertyChanged			-= new EventHandler(this.OnPropertyChanged);
					this.navigationBarHeaderBackgroundFill = null;
				}

				if (this.navigationBarPanelBackgroundFill != null) {
					this.navigationBarPanelBackgroundFill.PropertyChanged			-= new EventHandler(this.OnPropertyChanged);
					this.navigationBarPanelBackgroundFill = null;
				}

				if (this.navigationBarSplitterBackgroundFill != null) {
					this.navigationBarSplitterBackgroundFill.PropertyChanged		-= new EventHandler(this.OnPropertyChanged);
					this.navigationBarSplitterBackgroundFill = null;
				}
				if (this.navigationBarSplitterDecorationBackBackgroundFill != null) {
					this.navigationBarSplitterDecorationBackBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
					this.navigationBarSplitterDecorationBackBackgroundFill = null;
				}
				if (this.navigationBarSplitterDecorationForeBackgroundFill != null) {
					this.navigationBarSplitterDecorationForeBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
					this.navigationBarSplitterDecorationForeBackgroundFill = null;
				}

				if (this.navigationBarSubHeaderBackgroundFill != null) {
					this.navigationBarSubHeaderBackgroundFill.PropertyChanged		-= new EventHandler(this.OnPropertyChanged);
					this.navigationBarSubHeaderBackgroundFill = null;
				}

				if (this.navigationPaneDefaultBackgroundFill != null) {
					this.navigationPaneDefaultBackgroundFill.PropertyChanged		-= new EventHandler(this.OnPropertyChanged);
					this.navigationPaneDefaultBackgroundFill = null;
				}
				if (this.navigationPaneDefaultButtonBackgroundFill != null) {
					this.navigationPaneDefaultButtonBackgroundFill.PropertyChanged	-= new EventHandler(this.OnPropertyChanged);
					this.navigationPaneDefaultButtonBackgroundFill = null;
				}
				if (this.navigationPaneDefaultButtonHotBackgroundFill != null) {
					this.navigationPaneDefaultButtonHotBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
					this.navigationPaneDefaultButtonHotBackgroundFill = null;
				}
				if (this.navigationPaneDefaultButtonHotPressedBackgroundFill != null) {
					this.navigationPaneDefaultButtonHotPressedBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
					this.navigationPaneDefaultButtonHotPressedBackgroundFill = null;
				}
				if (this.navigationPaneDefaultButtonPressedBackgroundFill != null) {
					this.navigationPaneDefaultButtonPressedBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
					this.navigationPaneDefaultButtonPressedBackgroundFill = null;
				}
			}
		}

		/// <summary>
		/// Draws the background of a NavigationBar.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="navigationBar">The NavigationBar being painted.</param>
		public override void DrawNavigationBarBackground(PaintEventArgs e, Rectangle bounds, NavigationBar navigationBar) {
			
			// Draw the interior
			int borderWidth = this.navigationBarBorder.GetBorderWidth();
			// The interior is inset by the border width on every side so the fill never paints
			// under the border. With bounds 100x50 and a 1-pixel border it fills 98x48 starting at
			// (1,1). The border is drawn afterwards so it stays on top.
			e.Graphics.FillRectangle(SystemBrushes.Window, bounds.Left + borderWidth, bounds.Top + borderWidth, bounds.Width - (2 * borderWidth), bounds.Height - (2 * borderWidth));

			// Draw the border
			this.navigationBarBorder.Draw(e.Graphics, bounds);
		}

		/// <summary>
		/// Draws the header of a NavigationBar.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="navigationBar">The NavigationBar being painted.</param>
		public override void DrawNavigationBarHeader(PaintEventArgs e, Rectangle bounds, NavigationBar navigationBar) {
		
			// Check for selected pane
			if (navigationBar.SelectedPane == null) return;

			// Draw background
			this.navigationBarHeaderBackgroundFill.Draw(e.Graphics, bounds);

			// Calculate header text bounds
			StringFormat sf = DrawingHelper.GetStringFormat(StringAlignment.Near, StringAlignment.Near, StringTrimming.EllipsisCharacter, false, false);
			// The horizontal inset is 2 pixels more than the padding. With padding 3, a 200x25
			// header gives text bounds of 190x19, offset (5,3).
			bounds.Inflate(-this.navigationBarHeaderPadding - 2, -this.navigationBarHeaderPadding);

			// Draw
			DrawingHelper.DrawString(e.Graphics, navigationBar.SelectedPane.Text, this.navigationBarHeaderFont, this.navigationBarHeaderForeColor, bounds, sf);

			// Cleanup
			sf.Dispose();
		}

		/// <summary>
		/// Draws the header of a NavigationBarPanel.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="navigationBarPanel">The NavigationBarPanel being painted.</param>
		public override void DrawNavigationBarHeader(PaintEventArgs e, Rectangle bounds, NavigationBarPanel navigationBarPanel) {
		
			// Handle style
			switch (navigationBarPanel.Style) {

				case NavigationBarPanelStyle.Header:
					// Draw background
					this.navigationBarHeaderBackgroundFill.Draw(e.Graphics, bounds);

					// Calculate header text bounds
					StringFormat sf = DrawingHelper.GetStringFormat(StringAlignment.Near, StringAlignment.Center, StringTrimming.EllipsisCharacter, false, false);
					// Only the horizontal inset is applied here because the string format centres
					// the text vertically.
					bounds.Inflate(-this.navigationBarHeaderPadding - 2, 0);
					// Draw
					DrawingHelper.DrawString(e.Graphics, navigationBarPanel.Text, this.navigationBarHeaderFont, this.navigationBarHeaderForeColor, bounds, sf);
					// Cleanup
					sf.Dispose();
					break;

				case NavigationBarPanelStyle.SubHeader:
					// Draw background
					this.navigationBarSubHeaderBackgroundFill.Draw(e.Graphics, bounds);

					// Border on bottom
					this.navigationBarBorder.Draw(e.Graphics, bounds, Sides.Bottom);
					
					// Calculate header text bounds
					StringFormat sf2 = DrawingHelper.GetStringFormat(StringAlignment.Near, StringAlignment.Center, StringTrimming.EllipsisCharacter, false, false);
					// One pixel is removed for the bottom border drawn just above. Vertical
					// centring then ignores that line, which MeasureNavigationBarHeader counts
					// with its + 1.
					bounds.Height -= 1;	// Don't count that border
					// The sub-header text is inset 6 pixels beyond the padding on each side. With
					// padding 2 that is 8 pixels per side.
					bounds.Inflate(-this.navigationBarSubHeaderPadding - 6, 0);

					// Draw
					DrawingHelper.DrawString(e.Graphics, navigationBarPanel.Text, this.navigationBarSubHeaderFont, this.navigationBarSubHeaderForeColor, bounds, sf2);
					// Cleanup
					sf2.Dispose();
					break;
			}

			// If image exists, draw it
			if (navigationBarPanel.Image != null) {
				// The image is right-aligned against bounds as the chosen style branch left them.
				// For Header and SubHeader these bounds are already inset, and for any other style
				// they are the full rectangle. It is centred vertically, and a 16-pixel image in
				// 24-pixel bounds starts 4 pixels down.
				DrawingHelper.DrawImage(e.Graphics, navigationBarPanel.Image, bounds.Right - navigationBarPanel.Image.Width, bounds.Top + ((bounds.Height - navigationBarPanel.Image.Height) / 2), navigationBarPanel.Image.Width, navigationBarPanel.Image.Height, 1, RotateFlipType.RotateNoneFlipNone);
			}
		}

		/// <summary>
		/// Draws the overflow area in a NavigationBar.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="navigationBar">The NavigationBar being painted.</param>
		public override void DrawNavigationBarOverflowArea(PaintEventArgs e, Rectangle bounds, NavigationBar navigationBar) {
			
			// Draw top border
			this.navigationBarBorder.Draw(e.Graphics, bounds, Sides.Top);

			// Provide space for the border
			bounds = new Rectangle(bounds.Left, bounds.Top + 1, bounds.Width, bounds.Height - 1);

			// Draw background fill
			this.navigationPaneDefaultButtonBackgroundFill.Draw(e.Graphics, bounds);
		}

		/// <summary>
		/// Draws a NavigationBarOverflowMenuButton.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="menuButton">The NavigationBarOverflowMenuButton to draw.</param>
		public override void DrawNavigationBarOverflowMenuButton(PaintEventArgs e, Rectangle bounds, NavigationBarOverflowMenuButton menuButton) {

			// The draw state is a flag set, so each state is tested with a mask. Only the
			// combination of MouseOver and MouseDown selects the hot-pressed fill. MouseDown
			// without MouseOver falls through to the normal fill.
			UIElementDrawState drawState = menuButton.GetDrawState();

			// Provide space for the border
			bounds = new Rectangle(bounds.Left, bounds.Top + 1, bounds.Width, bounds.Height - 1);
			
			// Check the drawn state
			if ((drawState & UIElementDrawState.MouseOver) == UIElementDrawState.MouseOver) {
				// This nested test is what separates hot-pressed from plain hot. Reordering the
				// branches would show the hot fill while the button is held down.
				if ((drawState & UIElementDrawState.MouseDown) == UIElementDrawState.MouseDown) {
					this.navigationPaneDefaultButtonHotPressedBackgroundFill.Draw(e.Graphics, bounds);
				}
				else {
					this.navigationPaneDefaultButtonHotBackgroundFill.Draw(e.Graphics, bounds);
				}
			}
			else {
				this.navigationPaneDefaultButtonBackgroundFill.Draw(e.Graphics, bounds);
			}
			
			// Draw the arrow
			this.DrawButtonDrop(e, bounds);
		}
		/// <summary>
		/// Draws the background for a NavigationBarPanel.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="navigationBarPanel">The NavigationBarPanel being painted.</param>
		public override void DrawNavigationBarPanelBackground(PaintEventArgs e, Rectangle bounds, NavigationBarPanel navigationBarPanel) {

			// Draw based on style
			switch (navigationBarPanel.Style) {

				case NavigationBarPanelStyle.Header:
				case NavigationBarPanelStyle.SubHeader:
					this.navigationPaneDefaultBackgroundFill.Draw(e.Graphics, bounds);
					break;

				case NavigationBarPanelStyle.Normal:
					this.navigationBarPanelBackgroundFill.Draw(e.Graphics, bounds);
					break;
			}

			// Draw based on style
			switch (navigationBarPanel.Style) {

				case NavigationBarPanelStyle.Normal:
				case NavigationBarPanelStyle.Header:
					// Provide space for the border
					this.navigationBarBorder.Draw(e.Graphics, bounds);
					// The bounds passed in are not adjusted by this step; only the local copy is
					// offset by the border width.
					bounds.Offset(-this.navigationBarBorder.GetBorderWidth(), -this.navigationBarBorder.GetBorderWidth());
					break;
			}
		}

		/// <summary>
		/// Draws the splitter area in a NavigationBar when there are hidden/restored panels.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="navigationBar">The NavigationBar being painted.</param>
		public override void DrawNavigationBarSplitter(PaintEventArgs e, Rectangle bounds, NavigationBar navigationBar) {

			// Draw background
			this.navigationBarSplitterBackgroundFill.Draw(e.Graphics, bounds);

			// Draw a row of small boxes centered in the splitter
			int repeatCount = 9;
			int pixelWidth = 4;
			int pixelHeight = 3;
			// The row is 9 boxes on a 4-pixel pitch, minus the 1-pixel gap after the last box: 9 *
			// 4 - 1 = 35 pixels wide. In a splitter 100 pixels wide it starts (100 - 35) / 2 = 32
			// pixels in.
			int size = (repeatCount * pixelWidth) - 1;

			int x = bounds.Left + ((bounds.Width - size) / 2);
			// pixelHeight is 3 because each 2x2 box has a 2x2 shadow offset by one pixel, so each
			// box takes up 3x3. This centres that 3-pixel footprint vertically.
			int y = bounds.Top + ((bounds.Height - pixelHeight) / 2);

			for (int i = 0; i < repeatCount; i++) {
				DrawBoxDash(e, x, y);
				x += pixelWidth;
			}
		}

		/// <summary>
		/// Draws the background of a NavigationPane.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="navigationPane">The NavigationPane being painted.</param>
		public override void DrawNavigationPaneBackground(PaintEventArgs e, Rectangle bounds, NavigationPane navigationPane) {
			// A fill set on the pane overrides the renderer default. The default is used only when
			// the pane's fill is null.
			if (navigationPane.BackgroundFill != null)
				navigationPane.BackgroundFill.Draw(e.Graphics, bounds);
			else
				this.navigationPaneDefaultBackgroundFill.Draw(e.Graphics, bounds);
		}

		/// <summary>
		/// Draws a NavigationPaneButton.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		/// <param name="bounds">The Rectangle bounds.</param>
		/// <param name="button">The NavigationPaneButton to draw.</param>
		public override void DrawNavigationPaneButton(PaintEventArgs e, Rectangle bounds, NavigationPaneButton button) {

			// Draw top border
			this.navigationBarBorder.Draw(e.Graphics, bounds, Sides.Top);
			
			// Get draw state
			UIElementDrawState drawState = button.GetDrawState();

			// Provide space for the border
			bounds = new Rectangle(bounds.Left, bounds.Top + 1, bounds.Width, bounds.Height - 1);

			// Handle pressed state
			if ((drawState & UIElementDrawState.Pressed) == UIElementDrawState.Pressed) {
				// The Pressed state is tested before hover, so a pressed button keeps its pressed
				// look. It switches to the hot-pressed fill only when the mouse is also over it.
				if ((drawState & UIElementDrawState.MouseOver) == UIElementDrawState.MouseOver) {
					if (button.NavigationPane.ButtonHotPressedBackgroundFill != null)
						button.NavigationPane.ButtonHotPressedBackgroundFill.Draw(e.Graphics, bounds);
					else
						this.navigationPaneDefaultButtonHotPressedBackgroundFill.Draw(e.Graphics, bounds);
				}
				else {
					if (button.NavigationPane.ButtonPressedBackgroundFill != null)
						button.NavigationPane.ButtonPressedBackgroundFill.Draw(e.Graphics, bounds);
					else
						this.navigationPaneDefaultButtonPressedBackgroundFill.Draw(e.Graphics, bounds);
				}
			}
			
			// Handle hot state
			else if ((drawState & UIElementDrawState.MouseOver) == UIElementDrawState.MouseOver) {
				// This branch is reached only when Pressed is not set. MouseDown while hovering
				// then gives the same hot-pressed fill as a pressed, hovered button.
				if ((drawState & UIElementDrawState.MouseDown) == UIElementDrawState.MouseDown) {
					if (button.NavigationPane.ButtonHotPressedBackgroundFill != null)
						button.NavigationPane.ButtonHotPressedBackgroundFill.Draw(e.Graphics, bounds);
					else
						this.navigationPaneDefaultButtonHotPressedBackgroundFill.Draw(e.Graphics, bounds);
				}
				else {
					if (button.NavigationPane.ButtonHotBackgroundFill != null)
						button.NavigationPane.ButtonHotBackgroundFill.Draw(e.Graphics, bounds);
					else
						this.navigationPaneDefaultButtonHotBackgroundFill.Draw(e.Graphics, bounds);
				}
			}

			// Draw normal state
			else {
				if (button.NavigationPane.ButtonBackgroundFill != null)
					button.NavigationPane.ButtonBackgroundFill.Draw(e.Graphics, bounds);
				else
					this.navigationPaneDefaultButtonBackgroundFill.Draw(e.Graphics, bounds);
			}

			// Check for location
			switch (button.NavigationPane.ButtonLocation) {

				case NavigationPaneButtonLocation.Bar :
					
					// Draw the image on the left
					Image image = button.NavigationPane.GetLargeImage();
					if (image != null) {
						// In the bar layout the large image is centred in a square
						// NavigationPaneButtonHeight wide at the left edge and raised by one
						// pixel. With a height of 32 and a 24-pixel image it lands at (4,3)
						// relative to bounds.
						int x = bounds.Left + ((NavigationPaneButtonHeight - image.Width) / 2);
						int y = bounds.Top + ((NavigationPaneButtonHeight - image.Height) / 2) - 1;
						// The shadow is drawn first, 2 pixels right and down at 0.1 opacity, so
						// the image then covers it except along the lower-right edge.
						DrawingHelper.DrawImageShadow(e.Graphics, image, x + 2, y + 2, 0.1f, RotateFlipType.RotateNoneFlipNone);
						DrawingHelper.DrawImage(e.Graphics, image, x, y, image.Width, image.Height, (button.NavigationPane.Enabled) ? 1 : 0.5f, RotateFlipType.RotateNoneFlipNone);
					}

					// Draw the text at the right
					StringFormat sf = DrawingHelper.GetStringFormat(StringAlignment.Near, StringAlignment.Center, StringTrimming.EllipsisCharacter, false, false);
					// Per-pane font and colours win when set. A colour counts as unset when it
					// equals Color.Empty, and a font when it is null. Disabled panes use the
					// disabled colour, and their images are drawn at 0.5 opacity.
					DrawingHelper.DrawString(e.Graphics, button.NavigationPane.Text, ((button.NavigationPane.ButtonFont != null) ? button.NavigationPane.ButtonFont : this.navigationPaneDefaultButtonFont), (button.NavigationPane.Enabled)	? ((button.NavigationPane.ButtonForeColor != Color.Empty)			? button.NavigationPane.ButtonForeColor : this.navigationPaneDefaultButtonForeColor)
																	: ((button.NavigationPane.ButtonDisabledForeColor != Color.Empty)	? button.NavigationPane.ButtonDisabledForeColor : this.navigationPaneDefaultButtonDisabledForeColor), new Rectangle(bounds.Left + NavigationPaneButtonHeight + 3, bounds.Top, (bounds.Right - (bounds.Left + NavigationPaneButtonHeight + 4)), bounds.Height), sf);
					sf.Dispose();
					break;

				case NavigationPaneButtonLocation.Overflow :
					
					// Draw the small image
					image = button.NavigationPane.GetSmallImage();
					// In the overflow area the small image is preferred and centred at its own
					// size. The large image is used only when there is no small image.
					if (image != null) {
						int x = bounds.Left + ((bounds.Width - image.Width) / 2);
						int y = bounds.Top + ((bounds.Height - image.Height) / 2);
						DrawingHelper.DrawImage(e.Graphics, image, x, y, image.Width, image.Height, (button.NavigationPane.Enabled) ? 1 : 0.5f, RotateFlipType.RotateNoneFlipNone);
					}
					else {
						// Draw the large image
						image = button.NavigationPane.GetLargeImage();
						if (image != null) {
							// The large image is scaled into a square
							// NavigationPaneButtonOverflowWidth on each side and centred
							// vertically. It is left-aligned, not centred horizontally.
							int y = bounds.Top + ((bounds.Height - NavigationPaneButtonOverflowWidth) / 2);
							DrawingHelper.DrawImage(e.Graphics, image, bounds.Left, y, NavigationPaneButtonOverflowWidth, NavigationPaneButtonOverflowWidth, (button.NavigationPane.Enabled) ? 1 : 0.5f, RotateFlipType.RotateNoneFlipNone);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Measures the header of a NavigationBar.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="navigationBar">The NavigationBar being painted.</param>
		/// <returns>The size of the header.</returns>
		public override Size MeasureNavigationBarHeader(Graphics g, NavigationBar navigationBar) {
			
			// Get values for calculation
			int height = this.navigationBarHeaderPadding + this.navigationBarHeaderFont.Height +  this.navigationBarHeaderPadding;
			
			// Return size
			return new Size(navigationBar.Width - (this.navigationBarBorder.GetBorderWidth() * 2), height);
		}

		/// <summary>
		/// Measures the header of a NavigationBarPanel.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="navigationBarPanel">The NavigationBarPanel being painted.</param>
		/// <returns>The size of the header.</returns>
		public override Size MeasureNavigationBarHeader(Graphics g, NavigationBarPanel navigationBarPanel) {
			
			// Get the height of the image if present since that may be the dominant factor
			int height = (navigationBarPanel.Image != null) ? navigationBarPanel.Image.Height + 4 : 0;

			// Calculate based on style 
			switch (navigationBarPanel.Style) {
				case NavigationBarPanelStyle.SubHeader:
					// Sub-headers use the full panel width and add one pixel for the bottom border
					// drawn by DrawNavigationBarHeader. With padding 2 and a 13-pixel font this
					// gives 2 + 13 + 2 + 1 = 18.
					return new Size(navigationBarPanel.Width, Math.Max(height, this.navigationBarSubHeaderPadding + this.navigationBarSubHeaderFont.Height + this.navigationBarSubHeaderPadding) + 1);

				default:
					// Every style other than SubHeader is measured with the header font and
					// padding, and its width is reduced by the border on both sides.
					return new Size(navigationBarPanel.Width - (this.navigationBarBorder.GetBorderWidth() * 2), Math.Max(height, this.navigationBarHeaderPadding + this.navigationBarHeaderFont.Height + this.navigationBarHeaderPadding));
			}
		}

		/// <summary>
		/// Gets or sets the border for a navigation bar.
		/// </summary>
		/// <value>A <see cref="Border"/> instance.</value>
		[Description("The border for a navigation bar.")]
		[Category("Appearance")]
		public Border NavigationBarBorder {
			get {
				return this.navigationBarBorder;
			}
			set {
				// Null is rejected because every draw method uses the border without a null check.
				if (value == null) throw new ArgumentNullException();
				// Assigning the same instance does nothing, so no handler is added twice and no
				// change is raised.
				if (this.navigationBarBorder == value) return;

				// Remove old event handling
				if (this.navigationBarBorder != null) this.navigationBarBorder.PropertyChanged -= new EventHandler(this.OnPropertyChanged);

				// Assign field
				this.navigationBarBorder = value;

				// Handle events
				if (this.navigationBarBorder != null) this.navigationBarBorder.PropertyChanged += new EventHandler(this.OnPropertyChanged);

				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarBorder"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarBorder() {
			// The default border colour comes from the current scheme, so it changes with
			// BaseColorSchemeType.
			this.NavigationBarBorder = new SimpleBorder(SimpleBorderStyle.Solid, this.colorScheme.MenuBorder);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarBorder() {
			// This must build exactly the default that ResetNavigationBarBorder builds. If the two
			// differ, the designer will serialize an unchanged value and ResetAll will treat the
			// value as customized.
			return ((this.NavigationBarBorder == null) || (!this.NavigationBarBorder.Equals(new SimpleBorder(SimpleBorderStyle.Solid, this.colorScheme.MenuBorder))));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for the header of a NavigationBar.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Category("Appearance")]
		[Description("The BackgroundFill for the header of a NavigationBar.")]
		public BackgroundFill NavigationBarHeaderBackgroundFill {
			get {
				return this.navigationBarHeaderBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationBarHeaderBackgroundFill == value) return;
				// This is the same unhook-assign-hook order used by every fill setter. Keeping it
				// means only the current fill can raise changes on this renderer.
				if (this.navigationBarHeaderBackgroundFill != null) this.navigationBarHeaderBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationBarHeaderBackgroundFill = value;
				if (this.navigationBarHeaderBackgroundFill != null) this.navigationBarHeaderBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarHeaderBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarHeaderBackgroundFill() {
			// Equal gradient ends give a solid fill instead of a two-colour gradient. The
			// ShouldSerialize counterpart branches on the same test so that both sides build the
			// same default.
			if (this.colorScheme.NavigationBarHeaderBackGradientBegin == this.colorScheme.NavigationBarHeaderBackGradientEnd)
				this.NavigationBarHeaderBackgroundFill = new SolidColorBackgroundFill(this.colorScheme.NavigationBarHeaderBackGradientBegin);
			else
				this.NavigationBarHeaderBackgroundFill = new TwoColorLinearGradient(this.colorScheme.NavigationBarHeaderBackGradientBegin, this.colorScheme.NavigationBarHeaderBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarHeaderBackgroundFill() {
			// This must mirror ResetNavigationBarHeaderBackgroundFill branch for branch. Otherwise
			// an unchanged fill would compare as different.
			if (this.colorScheme.NavigationBarHeaderBackGradientBegin == this.colorScheme.NavigationBarHeaderBackGradientEnd)
				return ((this.NavigationBarHeaderBackgroundFill == null) || (!this.NavigationBarHeaderBackgroundFill.Equals(new SolidColorBackgroundFill(this.colorScheme.NavigationBarHeaderBackGradientBegin))));
			else
				return ((this.NavigationBarHeaderBackgroundFill == null) || (!this.NavigationBarHeaderBackgroundFill.Equals(new TwoColorLinearGradient(this.colorScheme.NavigationBarHeaderBackGradientBegin, this.colorScheme.NavigationBarHeaderBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal))));
		}

		/// <summary>
		/// Gets or sets the Font to use when drawing the headers of a NavigationBar.
		/// </summary>
		/// <value>A <see cref="Font"/> instance.</value>
		[Category("Appearance")]
		[Description("The Font to use when drawing the headers of a NavigationBar.")]
		public virtual Font NavigationBarHeaderFont {
			get {
				return this.navigationBarHeaderFont;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				// Fonts are compared by value, so assigning an equal but new Font instance raises
				// no change.
				if ((this.navigationBarHeaderFont != null) && (this.navigationBarHeaderFont.Equals(value))) return;
				this.navigationBarHeaderFont = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarHeaderFont"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarHeaderFont() {
			// The default font is built anew on every reset and compared by value in
			// ShouldSerializeNavigationBarHeaderFont, so both must use the same family, size and
			// style.
			Font defaultFont = new Font("Tahoma", 12f, System.Drawing.FontStyle.Bold);
			this.NavigationBarHeaderFont = defaultFont;
			if (this.NavigationBarHeaderFont != defaultFont) defaultFont.Dispose();
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarHeaderFont() {
			// This dereferences the current font, so it can only be called after a font has been
			// assigned.
			using (Font defaultFont = new Font("Tahoma", 12f, System.Drawing.FontStyle.Bold)) {
				return !((this.NavigationBarHeaderFont.Equals(defaultFont)));
			}
		}

		/// <summary>
		/// Gets or sets the foreground color of the header of a NavigationBar.
		/// </summary>
		/// <value>A <see cref="Color"/> instance.</value>
		[Description("The foreground color of the header of a NavigationBar.")]
		[Category("Appearance")]
		public Color NavigationBarHeaderForeColor {
			get {
				return this.navigationBarHeaderForeColor;
			}
			set {
				// Color is a value type, so this equality check compares the colours themselves,
				// and an unchanged colour raises no notification.
				if (this.navigationBarHeaderForeColor == value) return;
				this.navigationBarHeaderForeColor = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarHeaderForeColor"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarHeaderForeColor() {
			this.NavigationBarHeaderForeColor = this.colorScheme.NavigationBarHeaderText;
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarHeaderForeColor() {
			return this.NavigationBarHeaderForeColor != this.colorScheme.NavigationBarHeaderText;
		}

		/// <summary>
		/// Gets or sets the padding to use when drawing the headers of a NavigationBar.
		/// </summary>
		/// <value>An <see cref="int"/> value.</value>
		[Description("The padding to use when drawing the headers of a NavigationBar.")]
		[Category("Appearance")]
		public virtual int NavigationBarHeaderPadding {
			get {
				return this.navigationBarHeaderPadding;
			}
			set {
				if (this.navigationBarHeaderPadding == value) return;
				this.navigationBarHeaderPadding = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarHeaderPadding"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarHeaderPadding() {
			// The default padding is 3, and ShouldSerializeNavigationBarHeaderPadding compares
			// against the same value.
			this.NavigationBarHeaderPadding = 3;
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarHeaderPadding() {
			// Any value other than 3 is serialized. Zero and negative values are not rejected by
			// the setter.
			return !((this.NavigationBarHeaderPadding == 3));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a NavigationBarPanel.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Category("Appearance")]
		[Description("The BackgroundFill for a NavigationBarPanel.")]
		public BackgroundFill NavigationBarPanelBackgroundFill {
			get {
				return this.navigationBarPanelBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationBarPanelBackgroundFill == value) return;
				if (this.navigationBarPanelBackgroundFill != null) this.navigationBarPanelBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationBarPanelBackgroundFill = value;
				if (this.navigationBarPanelBackgroundFill != null) this.navigationBarPanelBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarPanelBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarPanelBackgroundFill() {
			// Panels default to a solid fill of the scheme's FormBackGradientEnd colour.
			this.NavigationBarPanelBackgroundFill = new SolidColorBackgroundFill(this.colorScheme.FormBackGradientEnd);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarPanelBackgroundFill() {
			return ((this.NavigationBarPanelBackgroundFill == null) || (!this.NavigationBarPanelBackgroundFill.Equals(new SolidColorBackgroundFill(this.colorScheme.FormBackGradientEnd))));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a navigation bar splitter.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Description("The BackgroundFill for a navigation bar splitter.")]
		[Category("Appearance")]
		public BackgroundFill NavigationBarSplitterBackgroundFill {
			get {
				return this.navigationBarSplitterBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationBarSplitterBackgroundFill == value) return;
				if (this.navigationBarSplitterBackgroundFill != null) this.navigationBarSplitterBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationBarSplitterBackgroundFill = value;
				if (this.navigationBarSplitterBackgroundFill != null) this.navigationBarSplitterBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarSplitterBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarSplitterBackgroundFill() {
			// The splitter default uses the same header gradient colours as
			// NavigationBarHeaderBackgroundFill, but as its own separate instance.
			if (this.colorScheme.NavigationBarHeaderBackGradientBegin == this.colorScheme.NavigationBarHeaderBackGradientEnd)
				this.NavigationBarSplitterBackgroundFill = new SolidColorBackgroundFill(this.colorScheme.NavigationBarHeaderBackGradientBegin);
			else
				this.NavigationBarSplitterBackgroundFill = new TwoColorLinearGradient(this.colorScheme.NavigationBarHeaderBackGradientBegin, this.colorScheme.NavigationBarHeaderBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarSplitterBackgroundFill() {
			if (this.colorScheme.NavigationBarHeaderBackGradientBegin == this.colorScheme.NavigationBarHeaderBackGradientEnd)
				return ((this.NavigationBarSplitterBackgroundFill == null) || (!this.NavigationBarSplitterBackgroundFill.Equals(new SolidColorBackgroundFill(this.colorScheme.NavigationBarHeaderBackGradientBegin))));
			else
				return ((this.NavigationBarSplitterBackgroundFill == null) || (!this.NavigationBarSplitterBackgroundFill.Equals(new TwoColorLinearGradient(this.colorScheme.NavigationBarHeaderBackGradientBegin, this.colorScheme.NavigationBarHeaderBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal))));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a background navigation bar splitter decoration.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Category("Appearance")]
		[Description("The BackgroundFill for a background navigation bar splitter decoration.")]
		public BackgroundFill NavigationBarSplitterDecorationBackBackgroundFill {
			get {
				return this.navigationBarSplitterDecorationBackBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationBarSplitterDecorationBackBackgroundFill == value) return;
				if (this.navigationBarSplitterDecorationBackBackgroundFill != null) this.navigationBarSplitterDecorationBackBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationBarSplitterDecorationBackBackgroundFill = value;
				if (this.navigationBarSplitterDecorationBackBackgroundFill != null) this.navigationBarSplitterDecorationBackBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarSplitterDecorationBackBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarSplitterDecorationBackBackgroundFill() {
			// The default shadow fill for the splitter boxes is opaque white.
			this.NavigationBarSplitterDecorationBackBackgroundFill = new SolidColorBackgroundFill(Color.FromArgb(255, 255, 255));
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarSplitterDecorationBackBackgroundFill() {
			return ((this.NavigationBarSplitterDecorationBackBackgroundFill == null) || (!this.NavigationBarSplitterDecorationBackBackgroundFill.Equals(new SolidColorBackgroundFill(Color.FromArgb(255, 255, 255)))));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a foreground navigation bar splitter decoration.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Description("The BackgroundFill for a foreground navigation bar splitter decoration.")]
		[Category("Appearance")]
		public BackgroundFill NavigationBarSplitterDecorationForeBackgroundFill {
			get {
				return this.navigationBarSplitterDecorationForeBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationBarSplitterDecorationForeBackgroundFill == value) return;
				if (this.navigationBarSplitterDecorationForeBackgroundFill != null) this.navigationBarSplitterDecorationForeBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationBarSplitterDecorationForeBackgroundFill = value;
				if (this.navigationBarSplitterDecorationForeBackgroundFill != null) this.navigationBarSplitterDecorationForeBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarSplitterDecorationForeBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarSplitterDecorationForeBackgroundFill() {
			// The default box fill is black at alpha 128, so the splitter background shows through
			// it.
			this.NavigationBarSplitterDecorationForeBackgroundFill = new SolidColorBackgroundFill(Color.FromArgb(128, 0, 0, 0));
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarSplitterDecorationForeBackgroundFill() {
			return ((this.NavigationBarSplitterDecorationForeBackgroundFill == null) || (!this.NavigationBarSplitterDecorationForeBackgroundFill.Equals(new SolidColorBackgroundFill(Color.FromArgb(128, 0, 0, 0)))));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for sub-headers of a NavigationBar.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Description("The BackgroundFill for sub-headers of a NavigationBar.")]
		[Category("Appearance")]
		public BackgroundFill NavigationBarSubHeaderBackgroundFill {
			get {
				return this.navigationBarSubHeaderBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationBarSubHeaderBackgroundFill == value) return;
				if (this.navigationBarSubHeaderBackgroundFill != null) this.navigationBarSubHeaderBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationBarSubHeaderBackgroundFill = value;
				if (this.navigationBarSubHeaderBackgroundFill != null) this.navigationBarSubHeaderBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarSubHeaderBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarSubHeaderBackgroundFill() {
			// The sub-header gradient runs from FormBackGradientEnd to FormBackGradientBegin. Its
			// ShouldSerialize counterpart must keep this same order.
			if (this.colorScheme.FormBackGradientEnd == this.colorScheme.FormBackGradientBegin)
				this.NavigationBarSubHeaderBackgroundFill = new SolidColorBackgroundFill(this.colorScheme.FormBackGradientEnd);
			else
				this.NavigationBarSubHeaderBackgroundFill = new TwoColorLinearGradient(this.colorScheme.FormBackGradientEnd, this.colorScheme.FormBackGradientBegin, 90, TwoColorLinearGradientStyle.Normal);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarSubHeaderBackgroundFill() {
			if (this.colorScheme.FormBackGradientEnd == this.colorScheme.FormBackGradientBegin)
				return ((this.NavigationBarSubHeaderBackgroundFill == null) || (!this.NavigationBarSubHeaderBackgroundFill.Equals(new SolidColorBackgroundFill(this.colorScheme.FormBackGradientEnd))));
			else
				return ((this.NavigationBarSubHeaderBackgroundFill == null) || (!this.NavigationBarSubHeaderBackgroundFill.Equals(new TwoColorLinearGradient(this.colorScheme.FormBackGradientEnd, this.colorScheme.FormBackGradientBegin, 90, TwoColorLinearGradientStyle.Normal))));
		}

		/// <summary>
		/// Gets or sets the Font to use when drawing the sub-headers of a NavigationBar.
		/// </summary>
		/// <value>A <see cref="Font"/> instance.</value>
		[Description("The Font to use when drawing the sub-headers of a NavigationBar.")]
		[Category("Appearance")]
		public virtual Font NavigationBarSubHeaderFont {
			get {
				return this.navigationBarSubHeaderFont;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if ((this.navigationBarSubHeaderFont != null) && (this.navigationBarSubHeaderFont.Equals(value))) return;
				this.navigationBarSubHeaderFont = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarSubHeaderFont"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarSubHeaderFont() {
			// The sub-header default font is Verdana 8 regular, matched by
			// ShouldSerializeNavigationBarSubHeaderFont.
			Font defaultFont = new Font("Verdana", 8f);
			this.NavigationBarSubHeaderFont = defaultFont;
			if (this.NavigationBarSubHeaderFont != defaultFont) defaultFont.Dispose();
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarSubHeaderFont() {
			using (Font defaultFont = new Font("Verdana", 8f)) {
				return !((this.NavigationBarSubHeaderFont.Equals(defaultFont)));
			}
		}

		/// <summary>
		/// Gets or sets the foreground color of the headers of a NavigationBar.
		/// </summary>
		/// <value>A <see cref="Color"/> instance.</value>
		[Category("Appearance")]
		[Description("The foreground color of the headers of a NavigationBar.")]
		public Color NavigationBarSubHeaderForeColor {
			get {
				return this.navigationBarSubHeaderForeColor;
			}
			set {
				if (this.navigationBarSubHeaderForeColor == value) return;
				this.navigationBarSubHeaderForeColor = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarSubHeaderForeColor"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarSubHeaderForeColor() {
			// The sub-header text takes the scheme's BarButtonText colour, the same default as the
			// pane button text.
			this.NavigationBarSubHeaderForeColor = this.colorScheme.BarButtonText;
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarSubHeaderForeColor() {
			return this.NavigationBarSubHeaderForeColor != this.colorScheme.BarButtonText;
		}

		/// <summary>
		/// Gets or sets the padding to use when drawing the sub-headers of a NavigationBar.
		/// </summary>
		/// <value>An <see cref="int"/> value.</value>
		[Description("The padding to use when drawing the sub-headers of a NavigationBar.")]
		[Category("Appearance")]
		public virtual int NavigationBarSubHeaderPadding {
			get {
				return this.navigationBarSubHeaderPadding;
			}
			set {
				if (this.navigationBarSubHeaderPadding == value) return;
				this.navigationBarSubHeaderPadding = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationBarSubHeaderPadding"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationBarSubHeaderPadding() {
			// The sub-header default padding is 2, matched by
			// ShouldSerializeNavigationBarSubHeaderPadding.
			this.NavigationBarSubHeaderPadding = 2;
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationBarSubHeaderPadding() {
			return !((this.NavigationBarSubHeaderPadding == 2));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a navigation pane.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Category("Appearance")]
		[Description("The BackgroundFill for a navigation pane.")]
		public BackgroundFill NavigationPaneDefaultBackgroundFill {
			get {
				return this.navigationPaneDefaultBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationPaneDefaultBackgroundFill == value) return;
				if (this.navigationPaneDefaultBackgroundFill != null) this.navigationPaneDefaultBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationPaneDefaultBackgroundFill = value;
				if (this.navigationPaneDefaultBackgroundFill != null) this.navigationPaneDefaultBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationPaneDefaultBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationPaneDefaultBackgroundFill() {
			// The default pane fill uses SystemColors.Window rather than a scheme colour, so it
			// follows the system colour and not BaseColorSchemeType.
			this.NavigationPaneDefaultBackgroundFill = new SolidColorBackgroundFill(SystemColors.Window);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationPaneDefaultBackgroundFill() {
			return ((this.NavigationPaneDefaultBackgroundFill == null) || (!this.NavigationPaneDefaultBackgroundFill.Equals(new SolidColorBackgroundFill(SystemColors.Window))));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a navigation pane button.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Description("The BackgroundFill for a navigation pane button.")]
		[Category("Appearance")]
		public BackgroundFill NavigationPaneDefaultButtonBackgroundFill {
			get {
				return this.navigationPaneDefaultButtonBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationPaneDefaultButtonBackgroundFill == value) return;
				if (this.navigationPaneDefaultButtonBackgroundFill != null) this.navigationPaneDefaultButtonBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationPaneDefaultButtonBackgroundFill = value;
				if (this.navigationPaneDefaultButtonBackgroundFill != null) this.navigationPaneDefaultButtonBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationPaneDefaultButtonBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationPaneDefaultButtonBackgroundFill() {
			// This default is also used for the overflow area and the overflow menu button in
			// their normal state.
			if (this.colorScheme.NavigationPaneButtonBackGradientBegin == this.colorScheme.NavigationPaneButtonBackGradientEnd)
				this.NavigationPaneDefaultButtonBackgroundFill = new SolidColorBackgroundFill(this.colorScheme.NavigationPaneButtonBackGradientBegin);
			else
				this.NavigationPaneDefaultButtonBackgroundFill = new TwoColorLinearGradient(this.colorScheme.NavigationPaneButtonBackGradientBegin, this.colorScheme.NavigationPaneButtonBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationPaneDefaultButtonBackgroundFill() {
			if (this.colorScheme.NavigationPaneButtonBackGradientBegin == this.colorScheme.NavigationPaneButtonBackGradientEnd)
				return ((this.NavigationPaneDefaultButtonBackgroundFill == null) || (!this.NavigationPaneDefaultButtonBackgroundFill.Equals(new SolidColorBackgroundFill(this.colorScheme.NavigationPaneButtonBackGradientBegin))));
			else
				return ((this.NavigationPaneDefaultButtonBackgroundFill == null) || (!this.NavigationPaneDefaultButtonBackgroundFill.Equals(new TwoColorLinearGradient(this.colorScheme.NavigationPaneButtonBackGradientBegin, this.colorScheme.NavigationPaneButtonBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal))));
		}

		/// <summary>
		/// Gets or sets the foreground color of a disabled navigation pane button.
		/// </summary>
		/// <value>A <see cref="Color"/> instance.</value>
		[Description("The foreground color of a disabled navigation pane button.")]
		[Category("Appearance")]
		public Color NavigationPaneDefaultButtonDisabledForeColor {
			get {
				return this.navigationPaneDefaultButtonDisabledForeColor;
			}
			set {
				if (this.navigationPaneDefaultButtonDisabledForeColor == value) return;
				this.navigationPaneDefaultButtonDisabledForeColor = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationPaneDefaultButtonDisabledForeColor"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationPaneDefaultButtonDisabledForeColor() {
			this.NavigationPaneDefaultButtonDisabledForeColor = this.colorScheme.BarButtonTextDisabled;
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationPaneDefaultButtonDisabledForeColor() {
			return this.NavigationPaneDefaultButtonDisabledForeColor != this.colorScheme.BarButtonTextDisabled;
		}

		/// <summary>
		/// Gets or sets the Font to use when drawing a NavigationPaneButton.
		/// </summary>
		/// <value>A <see cref="Font"/> instance.</value>
		[Description("The Font to use when drawing a NavigationPaneButton.")]
		[Category("Appearance")]
		public virtual Font NavigationPaneDefaultButtonFont {
			get {
				return this.navigationPaneDefaultButtonFont;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if ((this.navigationPaneDefaultButtonFont != null) && (this.navigationPaneDefaultButtonFont.Equals(value))) return;
				this.navigationPaneDefaultButtonFont = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationPaneDefaultButtonFont"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationPaneDefaultButtonFont() {
			// The default button font is Verdana 8 bold, matched by
			// ShouldSerializeNavigationPaneDefaultButtonFont.
			Font defaultFont = new Font("Verdana", 8f, System.Drawing.FontStyle.Bold);
			this.NavigationPaneDefaultButtonFont = defaultFont;
			if (this.NavigationPaneDefaultButtonFont != defaultFont) defaultFont.Dispose();
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationPaneDefaultButtonFont() {
			using (Font defaultFont = new Font("Verdana", 8f, System.Drawing.FontStyle.Bold)) {
				return !((this.NavigationPaneDefaultButtonFont.Equals(defaultFont)));
			}
		}

		/// <summary>
		/// Gets or sets the foreground color of a navigation pane button.
		/// </summary>
		/// <value>A <see cref="Color"/> instance.</value>
		[Category("Appearance")]
		[Description("The foreground color of a navigation pane button.")]
		public Color NavigationPaneDefaultButtonForeColor {
			get {
				return this.navigationPaneDefaultButtonForeColor;
			}
			set {
				if (this.navigationPaneDefaultButtonForeColor == value) return;
				this.navigationPaneDefaultButtonForeColor = value;
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationPaneDefaultButtonForeColor"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationPaneDefaultButtonForeColor() {
			// This colour is also used for the lines of the overflow drop glyph, not just for
			// button text.
			this.NavigationPaneDefaultButtonForeColor = this.colorScheme.BarButtonText;
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationPaneDefaultButtonForeColor() {
			return this.NavigationPaneDefaultButtonForeColor != this.colorScheme.BarButtonText;
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a navigation pane button in a hot state.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Category("Appearance")]
		[Description("The BackgroundFill for a navigation pane button in a hot state.")]
		public BackgroundFill NavigationPaneDefaultButtonHotBackgroundFill {
			get {
				return this.navigationPaneDefaultButtonHotBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationPaneDefaultButtonHotBackgroundFill == value) return;
				if (this.navigationPaneDefaultButtonHotBackgroundFill != null) this.navigationPaneDefaultButtonHotBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationPaneDefaultButtonHotBackgroundFill = value;
				if (this.navigationPaneDefaultButtonHotBackgroundFill != null) this.navigationPaneDefaultButtonHotBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationPaneDefaultButtonHotBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationPaneDefaultButtonHotBackgroundFill() {
			if (this.colorScheme.NavigationPaneButtonHotBackGradientBegin == this.colorScheme.NavigationPaneButtonHotBackGradientEnd)
				this.NavigationPaneDefaultButtonHotBackgroundFill = new SolidColorBackgroundFill(this.colorScheme.NavigationPaneButtonHotBackGradientBegin);
			else
				this.NavigationPaneDefaultButtonHotBackgroundFill = new TwoColorLinearGradient(this.colorScheme.NavigationPaneButtonHotBackGradientBegin, this.colorScheme.NavigationPaneButtonHotBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationPaneDefaultButtonHotBackgroundFill() {
			if (this.colorScheme.NavigationPaneButtonHotBackGradientBegin == this.colorScheme.NavigationPaneButtonHotBackGradientEnd)
				return ((this.NavigationPaneDefaultButtonHotBackgroundFill == null) || (!this.NavigationPaneDefaultButtonHotBackgroundFill.Equals(new SolidColorBackgroundFill(this.colorScheme.NavigationPaneButtonHotBackGradientBegin))));
			else
				return ((this.NavigationPaneDefaultButtonHotBackgroundFill == null) || (!this.NavigationPaneDefaultButtonHotBackgroundFill.Equals(new TwoColorLinearGradient(this.colorScheme.NavigationPaneButtonHotBackGradientBegin, this.colorScheme.NavigationPaneButtonHotBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal))));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a navigation pane button in a hot pressed state.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Category("Appearance")]
		[Description("The BackgroundFill for a navigation pane button in a hot pressed state.")]
		public BackgroundFill NavigationPaneDefaultButtonHotPressedBackgroundFill {
			get {
				return this.navigationPaneDefaultButtonHotPressedBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationPaneDefaultButtonHotPressedBackgroundFill == value) return;
				if (this.navigationPaneDefaultButtonHotPressedBackgroundFill != null) this.navigationPaneDefaultButtonHotPressedBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationPaneDefaultButtonHotPressedBackgroundFill = value;
				if (this.navigationPaneDefaultButtonHotPressedBackgroundFill != null) this.navigationPaneDefaultButtonHotPressedBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationPaneDefaultButtonHotPressedBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationPaneDefaultButtonHotPressedBackgroundFill() {
			if (this.colorScheme.NavigationPaneButtonHotPressedBackGradientBegin == this.colorScheme.NavigationPaneButtonHotPressedBackGradientEnd)
				this.NavigationPaneDefaultButtonHotPressedBackgroundFill = new SolidColorBackgroundFill(this.colorScheme.NavigationPaneButtonHotPressedBackGradientBegin);
			else
				this.NavigationPaneDefaultButtonHotPressedBackgroundFill = new TwoColorLinearGradient(this.colorScheme.NavigationPaneButtonHotPressedBackGradientBegin, this.colorScheme.NavigationPaneButtonHotPressedBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationPaneDefaultButtonHotPressedBackgroundFill() {
			if (this.colorScheme.NavigationPaneButtonHotPressedBackGradientBegin == this.colorScheme.NavigationPaneButtonHotPressedBackGradientEnd)
				return ((this.NavigationPaneDefaultButtonHotPressedBackgroundFill == null) || (!this.NavigationPaneDefaultButtonHotPressedBackgroundFill.Equals(new SolidColorBackgroundFill(this.colorScheme.NavigationPaneButtonHotPressedBackGradientBegin))));
			else
				return ((this.NavigationPaneDefaultButtonHotPressedBackgroundFill == null) || (!this.NavigationPaneDefaultButtonHotPressedBackgroundFill.Equals(new TwoColorLinearGradient(this.colorScheme.NavigationPaneButtonHotPressedBackGradientBegin, this.colorScheme.NavigationPaneButtonHotPressedBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal))));
		}

		/// <summary>
		/// Gets or sets the BackgroundFill for a navigation pane button in a pressed state.
		/// </summary>
		/// <value>A <see cref="BackgroundFill"/> instance.</value>
		[Description("The BackgroundFill for a navigation pane button in a pressed state.")]
		[Category("Appearance")]
		public BackgroundFill NavigationPaneDefaultButtonPressedBackgroundFill {
			get {
				return this.navigationPaneDefaultButtonPressedBackgroundFill;
			}
			set {
				if (value == null) throw new ArgumentNullException();
				if (this.navigationPaneDefaultButtonPressedBackgroundFill == value) return;
				if (this.navigationPaneDefaultButtonPressedBackgroundFill != null) this.navigationPaneDefaultButtonPressedBackgroundFill.PropertyChanged -= new EventHandler(this.OnPropertyChanged);
				this.navigationPaneDefaultButtonPressedBackgroundFill = value;
				if (this.navigationPaneDefaultButtonPressedBackgroundFill != null) this.navigationPaneDefaultButtonPressedBackgroundFill.PropertyChanged += new EventHandler(this.OnPropertyChanged);
				OnPropertyChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Resets the <see cref="NavigationPaneDefaultButtonPressedBackgroundFill"/> property to its default value.
		/// </summary>
		public virtual void ResetNavigationPaneDefaultButtonPressedBackgroundFill() {
			if (this.colorScheme.NavigationPaneButtonPressedBackGradientBegin == this.colorScheme.NavigationPaneButtonPressedBackGradientEnd)
				this.NavigationPaneDefaultButtonPressedBackgroundFill = new SolidColorBackgroundFill(this.colorScheme.NavigationPaneButtonPressedBackGradientBegin);
			else
				this.NavigationPaneDefaultButtonPressedBackgroundFill = new TwoColorLinearGradient(this.colorScheme.NavigationPaneButtonPressedBackGradientBegin, this.colorScheme.NavigationPaneButtonPressedBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal);
		}
		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns><c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.</returns>
		public virtual bool ShouldSerializeNavigationPaneDefaultButtonPressedBackgroundFill() {
			if (this.colorScheme.NavigationPaneButtonPressedBackGradientBegin == this.colorScheme.NavigationPaneButtonPressedBackGradientEnd)
				return ((this.NavigationPaneDefaultButtonPressedBackgroundFill == null) || (!this.NavigationPaneDefaultButtonPressedBackgroundFill.Equals(new SolidColorBackgroundFill(this.colorScheme.NavigationPaneButtonPressedBackGradientBegin))));
			else
				return ((this.NavigationPaneDefaultButtonPressedBackgroundFill == null) || (!this.NavigationPaneDefaultButtonPressedBackgroundFill.Equals(new TwoColorLinearGradient(this.colorScheme.NavigationPaneButtonPressedBackGradientBegin, this.colorScheme.NavigationPaneButtonPressedBackGradientEnd, 90, TwoColorLinearGradientStyle.Normal))));
		}

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		/// <param name="force"><c>true</c> to override checks to see if a property has been changed.</param>
		protected override void ResetAll(bool force) {
			ResetAll(force, this);
		}

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		/// <param name="force"><c>true</c> to override checks to see if a property has been changed.</param>
		/// <param name="previous">The renderer whose ShouldSerialize methods tell whether a property has been changed.</param>
		private void ResetAll(bool force, Office2003NavigationBarRenderer previous) {

			// Reset base class properties
			base.ResetAll(force);

			// When not forced, only properties whose ShouldSerialize on previous reports the
			// default are reset, so customized values survive.
			if ((force) || (!previous.ShouldSerializeNavigationBarBorder()))
				this.ResetNavigationBarBorder();
			if ((force) || (!previous.ShouldSerializeNavigationBarHeaderBackgroundFill()))
				this.ResetNavigationBarHeaderBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationBarHeaderFont()))
				this.ResetNavigationBarHeaderFont();
			if ((force) || (!previous.ShouldSerializeNavigationBarHeaderForeColor()))
				this.ResetNavigationBarHeaderForeColor();
			if ((force) || (!previous.ShouldSerializeNavigationBarHeaderPadding()))
				this.ResetNavigationBarHeaderPadding();
			if ((force) || (!previous.ShouldSerializeNavigationBarPanelBackgroundFill()))
				this.ResetNavigationBarPanelBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationBarSplitterBackgroundFill()))
				this.ResetNavigationBarSplitterBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationBarSplitterDecorationBackBackgroundFill()))
				this.ResetNavigationBarSplitterDecorationBackBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationBarSplitterDecorationForeBackgroundFill()))
				this.ResetNavigationBarSplitterDecorationForeBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationBarSubHeaderBackgroundFill()))
				this.ResetNavigationBarSubHeaderBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationBarSubHeaderFont()))
				this.ResetNavigationBarSubHeaderFont();
			if ((force) || (!previous.ShouldSerializeNavigationBarSubHeaderForeColor()))
				this.ResetNavigationBarSubHeaderForeColor();
			if ((force) || (!previous.ShouldSerializeNavigationBarSubHeaderPadding()))
				this.ResetNavigationBarSubHeaderPadding();
			if ((force) || (!previous.ShouldSerializeNavigationPaneDefaultBackgroundFill()))
				this.ResetNavigationPaneDefaultBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationPaneDefaultButtonBackgroundFill()))
				this.ResetNavigationPaneDefaultButtonBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationPaneDefaultButtonDisabledForeColor()))
				this.ResetNavigationPaneDefaultButtonDisabledForeColor();
			if ((force) || (!previous.ShouldSerializeNavigationPaneDefaultButtonFont()))
				this.ResetNavigationPaneDefaultButtonFont();
			if ((force) || (!previous.ShouldSerializeNavigationPaneDefaultButtonForeColor()))
				this.ResetNavigationPaneDefaultButtonForeColor();
			if ((force) || (!previous.ShouldSerializeNavigationPaneDefaultButtonHotBackgroundFill()))
				this.ResetNavigationPaneDefaultButtonHotBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationPaneDefaultButtonHotPressedBackgroundFill()))
				this.ResetNavigationPaneDefaultButtonHotPressedBackgroundFill();
			if ((force) || (!previous.ShouldSerializeNavigationPaneDefaultButtonPressedBackgroundFill()))
				this.ResetNavigationPaneDefaultButtonPressedBackgroundFill();
		}

		/// <summary>
		///	Resets the <see cref="ResetAllPropertiesOnSystemColorChange"/> property to its default status.
		/// </summary>
		public override void ResetResetAllPropertiesOnSystemColorChange() {
			// This flag defaults to true, and ShouldSerializeResetAllPropertiesOnSystemColorChange
			// compares against the same value.
			this.ResetAllPropertiesOnSystemColorChange = true;
		}

		/// <summary>
		/// Determines if the property has changed from its default value and needs to be serialized.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the property has changed from its default value and needs to be serialized; otherwise <c>false</c>.
		/// </returns>
		public override bool ShouldSerializeResetAllPropertiesOnSystemColorChange() {

			// Flag defaults to true
			return !this.ResetAllPropertiesOnSystemColorChange;
		}
	}
}
