using ActiproSoftware.WinUICore;

namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Represents the button of a <see cref="NavigationPane"/>, in the bar or in the overflow area.
	/// </summary>
	public class NavigationPaneButton {

		// Fields
		private UIElementDrawState	drawState;
		private NavigationPane		navigationPane;

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigationPaneButton"/> class.
		/// </summary>
		/// <param name="navigationPane">The <see cref="NavigationPane"/> the button is made for.</param>
		public NavigationPaneButton(NavigationPane navigationPane) {
			this.navigationPane = navigationPane;
		}

		/// <summary>
		/// Gets the <see cref="NavigationPane"/> the button is made for.
		/// </summary>
		public NavigationPane NavigationPane {
			get {
				return this.navigationPane;
			}
		}

		/// <summary>
		/// Returns the state the button is drawn in.
		/// </summary>
		public UIElementDrawState GetDrawState() {
			return this.drawState;
		}

		/// <summary>
		/// Sets the state the button is drawn in, as the mouse moves and presses over it.
		/// </summary>
		public void SetDrawState(UIElementDrawState drawState) {
			this.drawState = drawState;
		}
	}
}
