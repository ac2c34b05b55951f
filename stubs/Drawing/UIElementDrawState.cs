// Stand-in for the outside UI core library that the navigation bar renderer uses (not available
// here): the draw state flags of a UI element.
using System;

namespace ActiproSoftware.WinUICore {
	/// <summary>
	/// Specifies the state in which a UI element is drawn; the flags combine.
	/// </summary>
	[Flags]
	public enum UIElementDrawState {
		Normal		= 0,
		MouseOver	= 1,
		MouseDown	= 2,
		Pressed		= 4
	}
}
