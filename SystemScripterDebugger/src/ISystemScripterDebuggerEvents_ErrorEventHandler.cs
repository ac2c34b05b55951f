/*
 * Handler signature for the parameterless Error notification, hidden from COM.
 */
namespace SystemScripterDebugger
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISystemScripterDebuggerEvents_ErrorEventHandler();
}
