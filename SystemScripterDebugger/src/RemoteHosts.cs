namespace SystemScripterDebugger
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RemoteHostsClass.
    /// </summary>
    [ComImport, Guid("C9114407-4B88-43C6-BC46-94A894D0403D"), CoClass(typeof(RemoteHostsClass))]
    public interface RemoteHosts : IRemoteHosts
    {
    }
}
