namespace SystemScripterDebugger
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed events for ISystemScripterDebuggerEvents. ComEventInterface names the provider that
    /// the runtime creates for the COM object when a handler is first added.
    /// </summary>
    [ComEventInterface(typeof(ISystemScripterDebuggerEvents), typeof(ISystemScripterDebuggerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISystemScripterDebuggerEvents_Event
    {
        event ISystemScripterDebuggerEvents_BreakpointEventHandler Breakpoint;
        event ISystemScripterDebuggerEvents_ErrorEventHandler Error;
        event ISystemScripterDebuggerEvents_CloseEventHandler Close;
        event ISystemScripterDebuggerEvents_OutputEventHandler Output;
        event ISystemScripterDebuggerEvents_ExecuteAsyncCompleteEventHandler ExecuteAsyncComplete;
    }
}
