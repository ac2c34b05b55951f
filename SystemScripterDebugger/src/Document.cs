namespace SystemScripterDebugger
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of DocumentClass, so new Document() creates the component and its events can be subscribed.
    /// </summary>
    [ComImport, Guid("1D72D115-B40D-11D5-B76E-00D0B7107077"), CoClass(typeof(DocumentClass))]
    public interface Document : ISystemScripterDebugger, ISystemScripterDebuggerEvents_Event
    {
    }
}
