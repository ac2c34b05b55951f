namespace SystemScripterDebugger
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of CallStackClass.
    /// </summary>
    [ComImport, Guid("7D70BF6B-60EF-4276-9F87-CCCE61B8863C"), CoClass(typeof(CallStackClass))]
    public interface CallStack : ICallStack
    {
    }
}
