namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Specifies how a <see cref="NavigationBarPanel"/> is drawn.
	/// </summary>
	public enum NavigationBarPanelStyle {
		Normal,
		Header,
		SubHeader
	}
}
