/*
 * Declares the late-bound view of one variable object. Name, type and stack description come back
 * as VARIANTs, and child variables come back as a separate IDispatch object.
 */
namespace SystemScripterDebugger
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIDispatch makes every call go through IDispatch::Invoke using each member's
    /// DispId, so those IDs must match the COM side.
    /// </summary>
    [Guid("1EFD437F-A706-41FC-8C94-A56D1E71597E"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVariable
    {
        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT, so the managed object may be a
        /// string, a number or null, depending on what the COM object returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetName();
        /// <summary>
        /// Through an IVariable reference, this call reaches DispId 3 rather than
        /// System.Object.GetType.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetType();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetSubVariables();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void Free();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetStackDescription();
    }
}
