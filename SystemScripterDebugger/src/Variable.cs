namespace SystemScripterDebugger
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of VariableClass.
    /// </summary>
    [ComImport, Guid("1EFD437F-A706-41FC-8C94-A56D1E71597E"), CoClass(typeof(VariableClass))]
    public interface Variable : IVariable
    {
    }
}
