/*
 * Declares a late-bound collection interface: GetItem returns one element by integer index as a
 * raw IDispatch object, and Free is a separate dispatch call.
 */
namespace SystemScripterDebugger
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E30DA899-58B3-4804-B448-645D34719508"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVariables
    {
        /// <summary>
        /// The element arrives as an object wrapping IDispatch; callers cast it to the interface
        /// they expect. How an out-of-range Index is handled is up to the COM implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetItem(int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Free();
    }
}
