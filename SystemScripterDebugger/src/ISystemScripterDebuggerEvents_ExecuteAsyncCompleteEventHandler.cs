/*
 * Handler signature for ExecuteAsyncComplete, hidden from COM; Result is a by-reference BSTR that
 * handlers may reassign.
 */
namespace SystemScripterDebugger
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISystemScripterDebuggerEvents_ExecuteAsyncCompleteEventHandler([MarshalAs(UnmanagedType.BStr)] ref string Result);
}
