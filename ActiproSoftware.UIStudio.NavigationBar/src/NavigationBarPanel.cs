using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Represents a panel within a navigation pane, drawn as a header, a sub-header or a plain panel.
	/// </summary>
	public class NavigationBarPanel : Control {

		// Fields
		private Image					image;
		private NavigationBarPanelStyle	style;

		/// <summary>
		/// Gets or sets the image drawn at the right of the header.
		/// </summary>
		public Image Image {
			get {
				return this.image;
			}
			set {
				this.image = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets how the panel is drawn.
		/// </summary>
		public NavigationBarPanelStyle Style {
			get {
				return this.style;
			}
			set {
				this.style = value;
				this.Invalidate();
			}
		}
	}
}
