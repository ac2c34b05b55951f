namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Specifies where the button of a <see cref="NavigationPane"/> is shown.
	/// </summary>
	public enum NavigationPaneButtonLocation {
		Bar,
		Overflow
	}
}
