namespace SystemScripterDebugger
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of VariablesClass.
    /// </summary>
    [ComImport, Guid("E30DA899-58B3-4804-B448-645D34719508"), CoClass(typeof(VariablesClass))]
    public interface Variables : IVariables
    {
    }
}
