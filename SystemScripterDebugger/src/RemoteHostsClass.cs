/*
 * Declares a creatable COM coclass for remote hosts, addressed by integer index. It returns names
 * and descriptions as VARIANTs and ids as ints, and offers AttachTo and Detach calls. Every member
 * is extern, and the runtime forwards each call to the COM object by its DispId.
 */
namespace SystemScripterDebugger
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with FCanCreate lets new RemoteHostsClass() create the COM object registered under
    /// this Guid. ClassInterfaceType.None generates no class interface, so callers go through
    /// IRemoteHosts.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("3E5A6637-E1F8-46F3-A861-00DDDCAB25BB")]
    public class RemoteHostsClass : IRemoteHosts, RemoteHosts
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetName(int Index);
        /// <summary>
        /// PreserveSig hands the int back exactly as the COM method returns it instead of turning
        /// it into an exception, so callers must inspect it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int AttachTo(int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int Detach();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetThreadDescription(int Index);
        /// <summary>
        /// Returned as a VARIANT, so the object may be a string or null depending on the COM side.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetThreadStateDescription(int Index);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetSystemThreadId(int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern int GetPID(int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void Free();
    }
}
