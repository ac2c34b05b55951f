// Stand-in for the outside drawing library that the navigation bar renderer uses (not available
// here): the color schemes the renderer takes its default colors from.
using System;
using System.Drawing;

namespace ActiproSoftware.Drawing {
	/// <summary>
	/// Specifies a color scheme.
	/// </summary>
	public enum WindowsColorSchemeType {
		/// <summary>Colors derived from the system colors.</summary>
		WindowsDefault,
		/// <summary>The blue Office 2003 colors.</summary>
		WindowsXPBlue
	}

	/// <summary>
	/// Represents a set of colors for drawing UI; its colors can be changed.
	/// </summary>
	public class WindowsColorScheme {
		private WindowsColorSchemeType baseColorSchemeType;

		private WindowsColorScheme(WindowsColorSchemeType baseColorSchemeType) {
			this.baseColorSchemeType = baseColorSchemeType;
			switch (baseColorSchemeType) {
				case WindowsColorSchemeType.WindowsXPBlue:
					this.BarButtonText = Color.FromArgb(0, 0, 0);
					this.BarButtonTextDisabled = Color.FromArgb(141, 141, 141);
					this.FormBackGradientBegin = Color.FromArgb(196, 218, 250);
					this.FormBackGradientEnd = Color.FromArgb(227, 239, 255);
					this.MenuBorder = Color.FromArgb(0, 45, 150);
					this.NavigationBarHeaderBackGradientBegin = Color.FromArgb(89, 135, 214);
					this.NavigationBarHeaderBackGradientEnd = Color.FromArgb(0, 45, 150);
					this.NavigationBarHeaderText = Color.FromArgb(255, 255, 255);
					this.NavigationPaneButtonBackGradientBegin = Color.FromArgb(203, 225, 252);
					this.NavigationPaneButtonBackGradientEnd = Color.FromArgb(125, 166, 223);
					this.NavigationPaneButtonHotBackGradientBegin = Color.FromArgb(255, 255, 220);
					this.NavigationPaneButtonHotBackGradientEnd = Color.FromArgb(247, 192, 91);
					this.NavigationPaneButtonPressedBackGradientBegin = Color.FromArgb(251, 230, 148);
					this.NavigationPaneButtonPressedBackGradientEnd = Color.FromArgb(238, 149, 21);
					this.NavigationPaneButtonHotPressedBackGradientBegin = Color.FromArgb(232, 127, 8);
					this.NavigationPaneButtonHotPressedBackGradientEnd = Color.FromArgb(247, 218, 124);
					break;

				default:
					this.BarButtonText = SystemColors.ControlText;
					this.BarButtonTextDisabled = SystemColors.GrayText;
					this.FormBackGradientBegin = SystemColors.Control;
					this.FormBackGradientEnd = SystemColors.ControlLightLight;
					this.MenuBorder = SystemColors.ControlDark;
					this.NavigationBarHeaderBackGradientBegin = SystemColors.ControlDark;
					this.NavigationBarHeaderBackGradientEnd = SystemColors.ControlDark;
					this.NavigationBarHeaderText = SystemColors.HighlightText;
					this.NavigationPaneButtonBackGradientBegin = SystemColors.ControlLightLight;
					this.NavigationPaneButtonBackGradientEnd = SystemColors.Control;
					this.NavigationPaneButtonHotBackGradientBegin = Blend(SystemColors.Highlight, SystemColors.Window, 30);
					this.NavigationPaneButtonHotBackGradientEnd = this.NavigationPaneButtonHotBackGradientBegin;
					this.NavigationPaneButtonPressedBackGradientBegin = Blend(SystemColors.Highlight, SystemColors.Window, 50);
					this.NavigationPaneButtonPressedBackGradientEnd = this.NavigationPaneButtonPressedBackGradientBegin;
					this.NavigationPaneButtonHotPressedBackGradientBegin = Blend(SystemColors.Highlight, SystemColors.Window, 70);
					this.NavigationPaneButtonHotPressedBackGradientEnd = this.NavigationPaneButtonHotPressedBackGradientBegin;
					break;
			}
		}

		/// <summary>
		/// Returns a new color scheme of the type given.
		/// </summary>
		public static WindowsColorScheme GetColorScheme(WindowsColorSchemeType colorSchemeType) {
			return new WindowsColorScheme(colorSchemeType);
		}

		/// <summary>
		/// Gets a new color scheme derived from the system colors.
		/// </summary>
		public static WindowsColorScheme WindowsDefault {
			get {
				return new WindowsColorScheme(WindowsColorSchemeType.WindowsDefault);
			}
		}

		/// <summary>
		/// Mixes two colors, taking the percentage given of the first.
		/// </summary>
		private static Color Blend(Color first, Color second, int percent) {
			return Color.FromArgb(
				(first.R * percent + second.R * (100 - percent)) / 100,
				(first.G * percent + second.G * (100 - percent)) / 100,
				(first.B * percent + second.B * (100 - percent)) / 100);
		}

		/// <summary>
		/// Gets the color scheme type this scheme was made from.
		/// </summary>
		public WindowsColorSchemeType BaseColorSchemeType {
			get {
				return this.baseColorSchemeType;
			}
		}

		public Color BarButtonText { get; set; }
		public Color BarButtonTextDisabled { get; set; }
		public Color FormBackGradientBegin { get; set; }
		public Color FormBackGradientEnd { get; set; }
		public Color MenuBorder { get; set; }
		public Color NavigationBarHeaderBackGradientBegin { get; set; }
		public Color NavigationBarHeaderBackGradientEnd { get; set; }
		public Color NavigationBarHeaderText { get; set; }
		public Color NavigationPaneButtonBackGradientBegin { get; set; }
		public Color NavigationPaneButtonBackGradientEnd { get; set; }
		public Color NavigationPaneButtonHotBackGradientBegin { get; set; }
		public Color NavigationPaneButtonHotBackGradientEnd { get; set; }
		public Color NavigationPaneButtonHotPressedBackGradientBegin { get; set; }
		public Color NavigationPaneButtonHotPressedBackGradientEnd { get; set; }
		public Color NavigationPaneButtonPressedBackGradientBegin { get; set; }
		public Color NavigationPaneButtonPressedBackGradientEnd { get; set; }
	}
}
