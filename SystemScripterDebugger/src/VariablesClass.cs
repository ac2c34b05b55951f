/*
 * Declares the creatable COM coclass behind IVariables, with GetItem and Free at the same DispIds.
 */
namespace SystemScripterDebugger
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("63776362-8B06-4933-86FE-5865F2967887"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class VariablesClass : IVariables, Variables
    {
        /// <summary>
        /// Returns one element as an untyped IDispatch object for the given Index, leaving the cast
        /// to the caller.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetItem(int Index);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Free();
    }
}
