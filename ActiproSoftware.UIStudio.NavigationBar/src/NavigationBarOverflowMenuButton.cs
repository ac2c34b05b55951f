using ActiproSoftware.WinUICore;

namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Represents the button at the right of the overflow area that opens the overflow menu.
	/// </summary>
	public class NavigationBarOverflowMenuButton {

		// Fields
		private UIElementDrawState	drawState;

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
