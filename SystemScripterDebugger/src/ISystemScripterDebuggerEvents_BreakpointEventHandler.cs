/*
 * Handler signature for the parameterless Breakpoint notification, hidden from COM.
 */
namespace SystemScripterDebugger
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISystemScripterDebuggerEvents_BreakpointEventHandler();
}
