using System.ComponentModel;

namespace ActiproSoftware.UIStudio.NavigationBar {
	/// <summary>
	/// Converts a <see cref="NavigationBarRenderer"/> so that a property grid expands its properties.
	/// </summary>
	public class NavigationBarRendererTypeConverter : ExpandableObjectConverter {}
}
