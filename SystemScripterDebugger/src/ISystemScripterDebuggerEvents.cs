/*
 * Declares a COM-imported dispatch interface of five notifications: breakpoint, error, close,
 * output and async completion. Each has a matching delegate type in this namespace with the same
 * signature.
 */
namespace SystemScripterDebugger
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4DEE75A6-B429-11D5-B76E-00D0B7107077"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation)]
    public interface ISystemScripterDebuggerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Breakpoint();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Error();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Output();
        /// <summary>
        /// Result is passed by reference as a BSTR, so a value a handler assigns to it is
        /// marshalled back to the COM caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExecuteAsyncComplete([MarshalAs(UnmanagedType.BStr)] ref string Result);
    }
}
