using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Represents a pane of a navigation bar. A null fill or font, and an empty color, leave the renderer's default in use.
	/// </summary>
	public class NavigationPane : Control {

		// Fields
		private BackgroundFill					backgroundFill;
		private BackgroundFill					buttonBackgroundFill;
		private Color							buttonDisabledForeColor		= Color.Empty;
		private Font							buttonFont;
		private Color							buttonForeColor				= Color.Empty;
		private BackgroundFill					buttonHotBackgroundFill;
		private BackgroundFill					buttonHotPressedBackgroundFill;
		private NavigationPaneButtonLocation	buttonLocation;
		private BackgroundFill					buttonPressedBackgroundFill;
		private Image							largeImage;
		private Image							smallImage;

		public BackgroundFill BackgroundFill {
			get { return this.backgroundFill; }
			set { this.backgroundFill = value; }
		}

		public BackgroundFill ButtonBackgroundFill {
			get { return this.buttonBackgroundFill; }
			set { this.buttonBackgroundFill = value; }
		}

		public Color ButtonDisabledForeColor {
			get { return this.buttonDisabledForeColor; }
			set { this.buttonDisabledForeColor = value; }
		}

		public Font ButtonFont {
			get { return this.buttonFont; }
			set { this.buttonFont = value; }
		}

		public Color ButtonForeColor {
			get { return this.buttonForeColor; }
			set { this.buttonForeColor = value; }
		}

		public BackgroundFill ButtonHotBackgroundFill {
			get { return this.buttonHotBackgroundFill; }
			set { this.buttonHotBackgroundFill = value; }
		}

		public BackgroundFill ButtonHotPressedBackgroundFill {
			get { return this.buttonHotPressedBackgroundFill; }
			set { this.buttonHotPressedBackgroundFill = value; }
		}

		/// <summary>
		/// Gets or sets whether the pane's button is shown in the bar or in the overflow area.
		/// </summary>
		public NavigationPaneButtonLocation ButtonLocation {
			get { return this.buttonLocation; }
			set { this.buttonLocation = value; }
		}

		public BackgroundFill ButtonPressedBackgroundFill {
			get { return this.buttonPressedBackgroundFill; }
			set { this.buttonPressedBackgroundFill = value; }
		}

		/// <summary>
		/// Gets or sets the image of the pane's button in the bar.
		/// </summary>
		public Image LargeImage {
			get { return this.largeImage; }
			set { this.largeImage = value; }
		}

		/// <summary>
		/// Gets or sets the image of the pane's button in the overflow area.
		/// </summary>
		public Image SmallImage {
			get { return this.smallImage; }
			set { this.smallImage = value; }
		}

		/// <summary>
		/// Returns the image of the pane's button in the bar.
		/// </summary>
		/// <returns>The <see cref="LargeImage"/>, or <c>null</c>.</returns>
		public Image GetLargeImage() {
			return this.largeImage;
		}

		/// <summary>
		/// Returns the image of the pane's button in the overflow area.
		/// </summary>
		/// <returns>The <see cref="SmallImage"/>, or <c>null</c>.</returns>
		public Image GetSmallImage() {
			return this.smallImage;
		}
	}
}
