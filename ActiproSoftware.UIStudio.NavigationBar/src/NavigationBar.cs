using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Represents a navigation bar that shows one of its panes at a time.
	/// </summary>
	public class NavigationBar : Control {

		// Fields
		private NavigationPane selectedPane;

		/// <summary>
		/// Gets or sets the selected pane, whose text the header shows.
		/// </summary>
		/// <value>The selected <see cref="NavigationPane"/>, or <c>null</c> when none is selected.</value>
		public NavigationPane SelectedPane {
			get {
				return this.selectedPane;
			}
			set {
				this.selectedPane = value;
				this.Invalidate();
			}
		}
	}
}
